/*
 * Renders one row of the peak target list and runs its claim flow. ApplyInfo caches the type and
 * item, fills the title, progress and reward slots, and picks which claim widgets show. A click
 * sends a claim request, and the reply is applied in OnClaimRewardServerResponse. A row whose peak
 * is held by another player shows only that player's name.
 */
using UnityEngine;

public class AgePanelEpicTargetProp : UICustomProp
{
    public UILabel titleLabel;

    public UILabel progressLabel;
    public GameObject notYetAchievedRoot;

    public GeneralItem[] rewardItems;

    public GameObject cannotClaimRewardMark;
    public GameObject claimRewardBtn;
    public GameObject alreadyClaimedMark;
    public UILabel achieveInfoLabel;

    /// <summary>
    /// Kept from ApplyInfo so the claim button can later send the type and item id.
    /// </summary>
    int typeCache;
    C_TimesTargetItem infoCache;

    public GameObject[] claimdMark;
    public void ApplyInfo(int inputType, C_TimesTargetItem inputInfo)
    {
        this.typeCache = inputType;
        this.infoCache = inputInfo;

        this.titleLabel.text = inputInfo.description;

        this.progressLabel.text = HelperTools.TranslateDoubleToGString(inputInfo.currentNum) + "/" + HelperTools.TranslateDoubleToGString(inputInfo.maxNum);

        // Slots past the item's reward count are hidden, e.g. three slots and two rewards hide
        // slot 2.
        for(int i = 0; i < rewardItems.Length; ++i)
        {
            if(i < inputInfo.rewardItem.Items.Count)
            {
                rewardItems[i].ApplyInfo(inputInfo.rewardItem.Items[i]);
            }
            else
            {
                rewardItems[i].Hide();
            }
        }

        // The claim widgets apply when no one holds the peak (empty peakName) or the current
        // player holds it; otherwise the else branch hides them all.
        if(inputInfo.peakName == string.Empty || inputInfo.peakID == GameData.Instance.playerInfo.ID)
        {
            notYetAchievedRoot.SetActive(true);
            // Achieved and gotten shows the claimed marks, achieved but not gotten shows the claim
            // button, and not achieved shows the cannot-claim mark.
            if (inputInfo.achieved)
            {
                if (inputInfo.gotten)
                {
                    this.cannotClaimRewardMark.SetActive(false);
                    this.claimRewardBtn.SetActive(false);
                    this.alreadyClaimedMark.SetActive(false);

                    for(int i = 0; i < claimdMark.Length; ++i)
                    {
                        claimdMark[i].SetActive(true);
                    }
                }
                else
                {
                    this.cannotClaimRewardMark.SetActive(false);
                    this.claimRewardBtn.SetActive(true);
                    this.alreadyClaimedMark.SetActive(false);
                    for (int i = 0; i < claimdMark.Length; ++i)
                    {
                        claimdMark[i].SetActive(false);
                    }
                }
            }
            else
            {
                this.cannotClaimRewardMark.SetActive(true);
                this.claimRewardBtn.SetActive(false);
                this.alreadyClaimedMark.SetActive(false);
                for (int i = 0; i < claimdMark.Length; ++i)
                {
                    claimdMark[i].SetActive(false);
                }
            }
            achieveInfoLabel.text = string.Empty;
        }
        else
        {
            notYetAchievedRoot.SetActive(true);
            cannotClaimRewardMark.SetActive(false);
            claimRewardBtn.SetActive(false);
            alreadyClaimedMark.SetActive(false);
            for (int i = 0; i < claimdMark.Length; ++i)
            {
                claimdMark[i].SetActive(false);
            }
            // Puts the holder's name inside NGUI colour tags [FFFF00]...[-] and blanks the
            // progress text set above.
            achieveInfoLabel.text = string.Format("已被[FFFF00]{0}[-]领取", inputInfo.peakName);
            progressLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Set only by this row's click, so the root can pass a reply to every row and only the row
    /// that asked reacts.
    /// </summary>
    bool waitingForServerConfirmed;
    public void OnClaimRewardBtnClicked()
    {
        this.waitingForServerConfirmed = true;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_TimesTarget_GetReward(typeCache, infoCache.id);
    }

    public void OnClaimRewardServerResponse(C_TimesGetReward response)
    {
        // The flag is cleared on any reply; a nonzero result leaves the row unchanged.
        if(waitingForServerConfirmed)
        {
            waitingForServerConfirmed = false;

            if(response.result == 0)
            {
                // On success the cached item is marked gotten and the row takes its claimed look
                // without another ApplyInfo, then the granted items pop up.
                infoCache.gotten = true;
                this.cannotClaimRewardMark.SetActive(false);
                this.claimRewardBtn.SetActive(false);
                this.alreadyClaimedMark.SetActive(false);
                for (int i = 0; i < claimdMark.Length; ++i)
                {
                    claimdMark[i].SetActive(true);
                }

                UIMain.Instance.PopUpSelfDisappearPopUpPanel(response.reward.Items);
            }
        }
    }
}
