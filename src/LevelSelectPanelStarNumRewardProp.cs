/*
 * Shows one star-threshold reward row with up to two items and one of three claim widgets, and
 * claims that row's reward. ApplyInfo stores the items and the rank and big-stage IDs. The claim
 * handler sends those IDs with the row's rewardNo and raises a waiting flag. OnServerConfirmed
 * opens the item popup only while that flag is set, so a confirmation reaching a row that did not
 * send the request does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelectPanelStarNumRewardProp : MonoBehaviour
{
    public GeneralItem rewardGeneralItem1;
    public GeneralItem rewardGeneralItem2;
    public UILabel starNumThresholdLabel;
    public GameObject claimRewardBtn;
    public GameObject notAchievedBtn;
    public GameObject claimedMark;

    int rankIDCache;
    int bigStageIDCache;

    /// <summary>
    /// Public and not set by ApplyInfo, so it must already hold this row's reward number before a
    /// claim.
    /// </summary>
    public int rewardNo;
    C_Item rewardItem1Cache;
    C_Item rewardItem2Cache;

    bool waitingForServerConfirm = false;

    public void ApplyInfo(C_Item rewardItem1, C_Item rewardItem2, int starNumThreshold, bool isClaimed, int recentStarNum, int inputRankID, int inputBigStageID)
    {
        this.rewardItem1Cache = rewardItem1;
        this.rewardItem2Cache = rewardItem2;

        this.rankIDCache = inputRankID;
        this.bigStageIDCache = inputBigStageID;

        // A null reward hides its slot instead of filling it.
        if (rewardItem1 != null)
        {
            rewardGeneralItem1.ApplyInfo(rewardItem1);
        }
        else
        {
            rewardGeneralItem1.Hide();
        }

        if (rewardItem2 != null)
        {
            rewardGeneralItem2.ApplyInfo(rewardItem2);
        }
        else
        {
            rewardGeneralItem2.Hide();
        }

        starNumThresholdLabel.text = starNumThreshold.ToString();

        // Only one widget is shown. Example with threshold 10: 12 stars unclaimed shows the claim
        // button, 8 stars shows the not-achieved button, and a claimed row shows only the mark
        // whatever the star count.
        claimRewardBtn.SetActive(!isClaimed && recentStarNum >= starNumThreshold);
        notAchievedBtn.SetActive(!isClaimed && recentStarNum < starNumThreshold);
        claimedMark.SetActive(isClaimed);
    }

    public void OnClaimRewardBtnClicked()
    {
        waitingForServerConfirm = true;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendAchievementBossGetReward(rankIDCache, bigStageIDCache, rewardNo);
    }

    public void OnServerConfirmed(C_BossAchievementGetRewardResponse response)
    {

        if (waitingForServerConfirm == true)
        {
            // Cleared before the popup, so a repeated confirmation shows the items once.
            waitingForServerConfirm = false;
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(new List<C_Item> { rewardItem1Cache, rewardItem2Cache });
        }
    }
}
