/*
 * Shows the guild altar's progress, whether today's donation is done, and the reward boxes, and
 * sends the donate and claim requests. The state lives in four fields. ApplyInfo,
 * OnDonateServerConfirmed and OnDonateClaimRewardServerConfirmed overwrite them from server
 * replies, and each then calls Refresh, which redraws every widget from those fields. The click
 * handlers only check the cached state to decide whether to show a popup before sending anything,
 * so the view changes only when a reply comes back.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild altar: one donation a day moves the guild's progress on, and reward boxes open at
/// progress stages for each member to claim.
/// </summary>
public class GuildPanelAltarRoot : MonoBehaviour
{
    public UILabel processLabel;
    public GameObject[] donateBtns = new GameObject[0];
    public GameObject donatedMark;
    /// <summary>
    /// Box n stands for reward id n + 1.
    /// </summary>
    public GameObject[] rewardBoxReachedMarks = new GameObject[0];
    /// <summary>
    /// Read with the same index as rewardBoxReachedMarks, so it must be at least as long.
    /// </summary>
    public GameObject[] rewardBoxClaimedMarks = new GameObject[0];

    int process;
    bool hasDonated;
    /// <summary>
    /// Each reply replaces these lists rather than merging into them.
    /// </summary>
    List<int> reachedRewardList = new List<int>();
    List<int> gottenRewardList = new List<int>();

    public void ApplyInfo(C_UnionDonateInfoResponse response)
    {
        process = response.process;
        hasDonated = response.hasDonated;
        reachedRewardList = response.reachedRewardList;
        gottenRewardList = response.gottenRewardList;
        Refresh();
    }

    void Refresh()
    {
        processLabel.text = string.Format(LSCManager.GetLS(LSInfo.获得捐献进度_), process);
        for (int i = 0; i < donateBtns.Length; i++)
        {
            // All donate buttons hide together once any donation is made.
            donateBtns[i].SetActive(!hasDonated);
        }
        donatedMark.SetActive(hasDonated);
        for (int i = 0; i < rewardBoxReachedMarks.Length; i++)
        {
            int rewardID = i + 1;
            bool claimed = gottenRewardList.Contains(rewardID);
            // A box shows as reached only while it is unclaimed; for example with reached {1,2}
            // and gotten {1}, box 0 shows the claimed mark and box 1 shows the reached mark.
            rewardBoxReachedMarks[i].SetActive(reachedRewardList.Contains(rewardID) && !claimed);
            rewardBoxClaimedMarks[i].SetActive(claimed);
        }
    }

    public void OnDonate1BtnClicked() { Donate(1); }
    public void OnDonate2BtnClicked() { Donate(2); }
    public void OnDonate3BtnClicked() { Donate(3); }

    void Donate(int donateType)
    {
        // The check uses the cached flag from the last reply; while it is set, no request is sent.
        if (hasDonated)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.今日已领取));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_DONATE(donateType);
    }

    public void OnDonateServerConfirmed(C_UnionDonateResponse response)
    {
        process = response.process;
        // The flag is set to true whenever this reply arrives; it is not read from the response.
        hasDonated = true;
        reachedRewardList = response.reachedRewardList;
        gottenRewardList = response.gottenRewardList;
        Refresh();
    }

    public void OnClaimReward1BtnClicked() { ClaimReward(1); }
    public void OnClaimReward2BtnClicked() { ClaimReward(2); }
    public void OnClaimReward3BtnClicked() { ClaimReward(3); }
    public void OnClaimReward4BtnClicked() { ClaimReward(4); }
    public void OnClaimReward5BtnClicked() { ClaimReward(5); }

    void ClaimReward(int rewardID)
    {
        // A claim is sent only for a reward that is reached and not yet claimed; for example
        // reward 3 with reached {1,2} shows the popup instead.
        if (!reachedRewardList.Contains(rewardID) || gottenRewardList.Contains(rewardID))
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.没可领取的奖励));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_DONATE_GETREWARD(rewardID);
    }

    public void OnDonateClaimRewardServerConfirmed(C_UnionDonateGetRewardResponse response)
    {
        // Only the claimed list changes; progress and the reached list keep their cached values.
        gottenRewardList = response.gottenRewardList;
        Refresh();
    }
}
