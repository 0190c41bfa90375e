using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Achievement list. Rewards ready to claim come first, claimed ones last.
/// </summary>
public class AchievementPanel : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;

    C_AchievementInfo infoCache;
    C_AchievementItem claimingItem;

    public void ApplyInfo(C_AchievementInfo inputInfo)
    {
        infoCache = inputInfo;
        theScrollView.ResetPosition();
        Refresh();
    }

    void Refresh()
    {
        List<C_AchievementItem> itemList = new List<C_AchievementItem>(infoCache.achievementList);
        itemList.Sort(CompareAchievement);
        thePropRoot.CreateProp(itemList.Count);
        for (int i = 0; i < itemList.Count; i++)
        {
            C_AchievementItem item = itemList[i];
            thePropRoot.customPropList[i].GetComponent<TargetProgressProp>().ApplyInfo(item.description, item.currentNum, item.maxNum, item.reward, item.rewardGotten, delegate { ClaimReward(item); });
        }
    }

    void ClaimReward(C_AchievementItem item)
    {
        claimingItem = item;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACHIEVEMENT_GET_REWARD(item.id);
    }

    /// <summary>
    /// The claimed achievement is marked in the cache and the list is sorted again, so it moves
    /// down among the claimed ones.
    /// </summary>
    public void RefreshAfterServerConfirmClaimReward()
    {
        if (claimingItem != null)
        {
            claimingItem.rewardGotten = true;
            claimingItem = null;
            if (GameData.Instance.availableAchievement > 0)
            {
                GameData.Instance.availableAchievement--;
            }
        }
        Refresh();
    }

    static int CompareAchievement(C_AchievementItem a, C_AchievementItem b)
    {
        int rankA = AchievementOrder(a);
        int rankB = AchievementOrder(b);
        if (rankA != rankB)
        {
            return rankA.CompareTo(rankB);
        }
        return a.id.CompareTo(b.id);
    }

    /// <summary>
    /// 0 ready to claim, 1 in progress, 2 claimed.
    /// </summary>
    static int AchievementOrder(C_AchievementItem item)
    {
        if (item.rewardGotten)
        {
            return 2;
        }
        return item.currentNum >= item.maxNum ? 0 : 1;
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
