/*
 * Renders one row of the personal or server target list and runs the same claim flow as the peak
 * row, without the peak-holder case. ApplyInfo caches the type and item and sets the widgets. A
 * click sends a claim request, and OnClaimRewardServerResponse applies the reply.
 */
using UnityEngine;

public class AgePanelTargetProp : UICustomProp
{
    public UILabel titleLabel;

    public UILabel progressLabel;

    public GeneralItem[] rewardItems;

    public GameObject cannotClaimRewardMark;
    public GameObject claimRewardBtn;
    public GameObject alreadyClaimedMark;

    public GameObject[] claimedMarks;

    int typeCache;
    C_TimesTargetItem infoCache;
    public void ApplyInfo(int inputType, C_TimesTargetItem inputInfo)
    {
        this.typeCache = inputType;
        this.infoCache = inputInfo;

        this.titleLabel.text = inputInfo.description;

        this.progressLabel.text = HelperTools.TranslateDoubleToGString(inputInfo.currentNum) + "/" + HelperTools.TranslateDoubleToGString(inputInfo.maxNum);

        // Slots past the item's reward count are hidden.
        for (int i = 0; i < rewardItems.Length; ++i)
        {
            if (i < inputInfo.rewardItem.Items.Count)
            {
                rewardItems[i].ApplyInfo(inputInfo.rewardItem.Items[i]);
            }
            else
            {
                rewardItems[i].Hide();
            }
        }

        // Achieved and gotten shows alreadyClaimedMark and the claimed marks, achieved but not
        // gotten shows only the claim button, and not achieved shows the cannot-claim mark.
        if (inputInfo.achieved)
        {
            if (inputInfo.gotten)
            {
                this.cannotClaimRewardMark.SetActive(false);
                this.claimRewardBtn.SetActive(false);
                this.alreadyClaimedMark.SetActive(true);

                for (int i = 0; i < claimedMarks.Length; ++ i)
                {
                    claimedMarks[i].SetActive(true);
                }
            }
            else
            {
                this.cannotClaimRewardMark.SetActive(false);
                this.claimRewardBtn.SetActive(true);
                this.alreadyClaimedMark.SetActive(false);
                for (int i = 0; i < claimedMarks.Length; ++i)
                {
                    claimedMarks[i].SetActive(false);
                }
            }
        }
        else
        {
            this.cannotClaimRewardMark.SetActive(true);
            this.claimRewardBtn.SetActive(false);
            this.alreadyClaimedMark.SetActive(false);
            for (int i = 0; i < claimedMarks.Length; ++i)
            {
                claimedMarks[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Marks this row as the one awaiting a claim reply, since the root passes each reply to all
    /// rows.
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
        // Cleared on any reply; only result 0 changes the row, marking the cached item gotten,
        // showing the claimed look and popping up the rewarded items.
        if (waitingForServerConfirmed)
        {
            waitingForServerConfirmed = false;

            if (response.result == 0)
            {
                infoCache.gotten = true;

                this.cannotClaimRewardMark.SetActive(false);
                this.claimRewardBtn.SetActive(false);
                this.alreadyClaimedMark.SetActive(true);

                for(int i = 0; i < claimedMarks.Length; ++ i)
                {
                    claimedMarks[i].SetActive(true);
                }

                UIMain.Instance.PopUpSelfDisappearPopUpPanel(response.reward.Items);
            }
        }
    }
}
