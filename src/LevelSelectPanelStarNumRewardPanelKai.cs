/*
 * Shows a popup for one star-count reward box, with its two reward items and a claim control that
 * matches the box's state. ApplyInfo must run first: it fills the items and stores the box's
 * reward number. OnClaimRewardBtnClicked sends the claim using that stored number and the rank and
 * big-stage IDs held by the star reward panel, then hides the popup. When the server replies,
 * OnServerConfirmed shows the two items that ApplyInfo gave the GeneralItem slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelectPanelStarNumRewardPanelKai : UIBasePopUpPanel
{
    /// <summary>
    /// Reward number of the box last passed to ApplyInfo; the claim request sends it, so a claim
    /// before any ApplyInfo sends 0.
    /// </summary>
    int boxRewardNoCache = 0;

    public UILabel titleLabel;
    public GeneralItem rewardItem1;
    public GeneralItem rewardItem2;
    public GameObject claimRewardBtn_Gray;
    public GameObject claimRewardBtn;
    public GameObject claimedMark;
    

    public void ApplyInfo(int targetStarNum, C_Item inputRewardItem1, C_Item inputRewardItem2, SmallLevelSelectStarNumRewardPanelBox box)
    {
        gameObject.SetActive(true);

        PlayPopUpAnimation();

        titleLabel.text = string.Format(LSCManager.GetLS(LSInfo._星奖励), targetStarNum.ToString());
        rewardItem1.ApplyInfo(inputRewardItem1);
        rewardItem2.ApplyInfo(inputRewardItem2);

        boxRewardNoCache = box.rewardNo;

        // The box state picks which one of the three widgets is visible: gray button while closed,
        // live claim button when ready, claimed mark once open.
        if (box.recentState == SmallLevelSelectStarNumRewardPanelBox.BoxState.Close)
        {
            claimRewardBtn_Gray.SetActive(true);
            claimRewardBtn.SetActive(false);
            claimedMark.SetActive(false);
        }
        else if (box.recentState == SmallLevelSelectStarNumRewardPanelBox.BoxState.ReadyToClaim)
        {
            claimRewardBtn_Gray.SetActive(false);
            claimRewardBtn.SetActive(true);
            claimedMark.SetActive(false);
        }
        else if (box.recentState == SmallLevelSelectStarNumRewardPanelBox.BoxState.Open)
        {
            claimRewardBtn_Gray.SetActive(false);
            claimRewardBtn.SetActive(false);
            claimedMark.SetActive(true);
        }
    }

    public void OnCloseBtnClicked()
    {
        gameObject.SetActive(false);
    }

    public void OnClaimRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendAchievementBossGetReward(UIMain.Instance.theSmallLevelSelectPanel.theStarRewardPanel.infoCache.rankID, UIMain.Instance.theSmallLevelSelectPanel.theStarRewardPanel.infoCache.bigStageID, boxRewardNoCache);

        // The popup closes at once; the result comes back later through OnServerConfirmed.
        gameObject.SetActive(false);
    }

    public void OnServerConfirmed()
    {
        List<C_Item> inputGetItemList = new List<C_Item>();
        // These are the items the slots received in the last ApplyInfo, not values from the server
        // response.
        inputGetItemList.Add(rewardItem1.OperatingItemCache);
        inputGetItemList.Add(rewardItem2.OperatingItemCache);
        UIMain.Instance.PopUpSelfDisappearPopUpPanel(inputGetItemList);
    }
}
