/*
 * Fills the peak target list: ApplyInfo sorts the items, creates props and hands each prop its
 * item, and HandleTimesTargetGetReward passes a claim reply to every prop.
 */
using System.Collections.Generic;

public class AgePanelEpicTargetPropRoot : UICustomPropRoot
{
    public void ApplyInfo(int inputType, List<C_TimesTargetItem> inputTargetItemList)
    {
        // Sorts the caller's list in place.
        inputTargetItemList.Sort(SortTimesTargetItem);
        CreateProp(inputTargetItemList.Count);
        for (int i = 0; i < customPropList.Count; ++i)
        {
            customPropList[i].GetComponent<AgePanelEpicTargetProp>().ApplyInfo(inputType, inputTargetItemList[i]);
        }
    }

    /// <summary>
    /// Lower score sorts first: the player's own peak subtracts 100, achieved 2 and not yet gotten
    /// 1. So achieved-unclaimed (-3) comes before claimed (-2), unachieved (-1) and
    /// unachieved-gotten (0), with ties by ascending id.
    /// </summary>
    public static int SortTimesTargetItem(C_TimesTargetItem a, C_TimesTargetItem b)
    {
        int resultForA = 0;
        int resultForB = 0;

        resultForA -= a.peakID != GameData.Instance.playerInfo.ID ? 0 : 100;
        resultForB -= b.peakID != GameData.Instance.playerInfo.ID ? 0 : 100;

        resultForA -= (a.achieved ? 2 : 0) + (a.gotten ? 0 : 1);
        resultForB -= (b.achieved ? 2 : 0) + (b.gotten ? 0 : 1);

        if (resultForA != resultForB)
        {
            return resultForA.CompareTo(resultForB);
        }

        //按照顺序排序
        return a.id.CompareTo(b.id);
    }

    public void HandleTimesTargetGetReward(C_TimesGetReward response)
    {
        for(int i = 0; i < customPropList.Count; ++i)
        {
            customPropList[i].GetComponent<AgePanelEpicTargetProp>().OnClaimRewardServerResponse(response);
        }
    }
}
