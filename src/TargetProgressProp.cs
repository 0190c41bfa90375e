using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One goal row shared by the achievement, daily task and seven-day lists: what to do, how far
/// along it is, the reward, and its claim state (claimed, not reached, or ready to claim).
/// </summary>
public class TargetProgressProp : UICustomProp
{
    public UILabel descriptionLabel;
    public UILabel progressLabel;
    public UISlider progressSlider;
    public GeneralItem[] rewardGeneralItems = new GeneralItem[0];
    public GameObject claimRewardBtn;
    public GameObject notAchievedBtn;
    public GameObject claimedMark;

    Action onClaimAction;
    bool waitingForServerConfirmed;

    public void ApplyInfo(string description, double currentNum, double maxNum, List<C_Item> rewardList, bool rewardGotten, Action inputOnClaim)
    {
        onClaimAction = inputOnClaim;
        waitingForServerConfirmed = false;
        descriptionLabel.text = description;
        progressLabel.text = HelperTools.TranslateDoubleToGString(Math.Min(currentNum, maxNum)) + "/" + HelperTools.TranslateDoubleToGString(maxNum);
        progressSlider.value = maxNum > 0 ? (float)Math.Min(1.0, currentNum / maxNum) : 1f;
        for (int i = 0; i < rewardGeneralItems.Length; i++)
        {
            if (i < rewardList.Count)
            {
                rewardGeneralItems[i].ApplyInfo(rewardList[i]);
            }
            else
            {
                rewardGeneralItems[i].Hide();
            }
        }
        bool reached = currentNum >= maxNum;
        claimedMark.SetActive(rewardGotten);
        claimRewardBtn.SetActive(!rewardGotten && reached);
        notAchievedBtn.SetActive(!rewardGotten && !reached);
    }

    public void OnClaimRewardBtnClicked()
    {
        if (onClaimAction == null)
        {
            return;
        }
        waitingForServerConfirmed = true;
        onClaimAction();
    }

    /// <summary>
    /// Every row hears the confirmation; only the one that asked switches to claimed.
    /// </summary>
    public bool OnServerConfirmed()
    {
        if (!waitingForServerConfirmed)
        {
            return false;
        }
        waitingForServerConfirmed = false;
        claimRewardBtn.SetActive(false);
        notAchievedBtn.SetActive(false);
        claimedMark.SetActive(true);
        return true;
    }
}
