using UnityEngine;

/// <summary>
/// One mail in the mailbox list: title, sender, time, whether it is read and whether it carries
/// an attachment still to claim.
/// </summary>
public class MailBoxMailProp : UICustomProp
{
    public UILabel titleLabel;
    public UILabel senderLabel;
    public UILabel timeLabel;
    public GameObject unreadMark;
    public GameObject readMark;
    public GameObject attachmentMark;

    C_Mail mailCache;

    public void ApplyInfo(C_Mail inputMail)
    {
        mailCache = inputMail;
        titleLabel.text = inputMail.title;
        senderLabel.text = inputMail.senderName;
        timeLabel.text = HelperTools.GetTimeString(inputMail.sendTime);
        unreadMark.SetActive(inputMail.status == (int)MAIL_STATUS_TYPE.Unread);
        readMark.SetActive(inputMail.status != (int)MAIL_STATUS_TYPE.Unread);
        attachmentMark.SetActive(inputMail.rewardItemList.Count > 0 && inputMail.status != (int)MAIL_STATUS_TYPE.Gotten);
    }

    public void OnClick()
    {
        UIMain.Instance.theMailBoxPanel.OnMailPropClicked(mailCache);
    }
}
