/*
 * Fills the shared personal/server target list: ApplyInfo sorts the items, sets one prop per item
 * and resets the scroll view, and HandleTimesTargetGetReward passes a claim reply to every prop.
 */
using System.Collections.Generic;

public class AgePanelTargetPropRoot : UICustomPropRoot
{
    public UIScrollView theScrollView;
    public void ApplyInfo(int inputType, List<C_TimesTargetItem> inputTargetItemList)
    {
        inputTargetItemList.Sort(SortTimesTargetItem);
        CreateProp(inputTargetItemList.Count);
        // Indexes customPropList by item position, so CreateProp must leave at least as many props
        // as items.
        for (int i = 0; i < inputTargetItemList.Count; ++i)
        {
            customPropList[i].GetComponent<AgePanelTargetProp>().ApplyInfo(inputType, inputTargetItemList[i]);
        }

        theScrollView.ResetPosition();
    }

    /// <summary>
    /// Scores achieved as 2, plus 1 if not gotten, and sorts by descending score:
    /// achieved-unclaimed 3, claimed 2, unachieved 1, then 0, with ties by ascending id.
    /// </summary>
    public static int SortTimesTargetItem(C_TimesTargetItem a, C_TimesTargetItem b)
    {
        int resultForA = (a.achieved ? 2 : 0) + (a.gotten ? 0 : 1);
        int resultForB = (b.achieved ? 2 : 0) + (b.gotten ? 0 : 1);

        if(resultForA != resultForB)
        {
            return -resultForA.CompareTo(resultForB);
        }

        //按照顺序排序
        return a.id.CompareTo(b.id);
    }

    public void HandleTimesTargetGetReward(C_TimesGetReward response)
    {
        for(int i = 0; i < customPropList.Count; ++i)
        {
            customPropList[i].GetComponent<AgePanelTargetProp>().OnClaimRewardServerResponse(response);
        }
    }
}
