/*
 * Shows one mail from a C_Mail, marks it read in the mailbox panel, and claims its attachment.
 * mailCache links ApplyInfo, the claim click and the server reply. The reply updates the cached
 * mail's status, opens the item popup and redraws the buttons.
 */
using UnityEngine;

/// <summary>
/// One opened mail: its text and attachment, with the button to claim the attachment.
/// </summary>
public class MailDetailPanel : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel senderLabel;
    public UILabel timeLabel;
    public UILabel contentLabel;
    public GeneralItemPropRoot rewardPropRoot;
    public GameObject rewardRoot;
    public GameObject claimBtn;
    public GameObject claimedMark;

    C_Mail mailCache;

    public void ApplyInfo(C_Mail inputMail)
    {
        mailCache = inputMail;
        titleLabel.text = inputMail.title;
        senderLabel.text = inputMail.senderName;
        timeLabel.text = HelperTools.GetTimeString(inputMail.sendTime);
        contentLabel.text = inputMail.content;

        bool hasReward = inputMail.rewardItemList.Count > 0;
        rewardRoot.SetActive(hasReward);
        if (hasReward)
        {
            rewardPropRoot.ApplyInfo(inputMail.rewardItemList);
        }
        ApplyClaimState();

        // The mail is marked read every time it is opened here, whatever its status.
        UIMain.Instance.theMailBoxPanel.MarkMailRead(inputMail.mailId);
    }

    void ApplyClaimState()
    {
        bool hasReward = mailCache.rewardItemList.Count > 0;
        // A mail without attachments shows neither the button nor the mark, whatever its status.
        bool claimed = mailCache.status == (int)MAIL_STATUS_TYPE.Gotten;
        claimBtn.SetActive(hasReward && !claimed);
        claimedMark.SetActive(hasReward && claimed);
    }

    public void OnClaimBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_GOTTEN(mailCache.typeGroup, mailCache.mailId);
    }

    public void OnServerConfirmedMailGotten(C_MailGottenResult result)
    {
        // A nonzero result goes to the error handler, and the cached mail is left as it was.
        if (result.result != 0)
        {
            HelperTools.HandleErrorMessge(result.result);
            return;
        }
        // A reply for another mail, or one that arrives before any mail was shown, changes nothing
        // here.
        if (mailCache == null || mailCache.mailId != result.mailId)
        {
            return;
        }
        // Writing the status into the cached object lets ApplyClaimState swap the button for the
        // claimed mark.
        mailCache.status = (int)MAIL_STATUS_TYPE.Gotten;
        UIMain.Instance.PopUpGetItemPanel(mailCache.rewardItemList);
        ApplyClaimState();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
