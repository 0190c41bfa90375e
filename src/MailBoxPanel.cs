using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mailbox: the list of mails with their read and claimed state, and the buttons to claim
/// every attachment at once or to delete every read mail.
/// </summary>
public class MailBoxPanel : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public GameObject emptyMark;

    C_MailList mailListCache;

    public void ApplyInfo(C_MailList inputMailList)
    {
        mailListCache = inputMailList;
        theScrollView.ResetPosition();
        Refresh();
    }

    void Refresh()
    {
        List<C_Mail> mailList = mailListCache.mailList;
        thePropRoot.CreateProp(mailList.Count);
        for (int i = 0; i < mailList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<MailBoxMailProp>().ApplyInfo(mailList[i]);
        }
        emptyMark.SetActive(mailList.Count == 0);
    }

    public void OnMailPropClicked(C_Mail inputMail)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_INFO(inputMail.typeGroup, inputMail.mailId);
    }

    public void OnOneBtnClaimRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_OPEN_ALL(mailListCache.typeGroup);
    }

    public void OnDeleteAllReadMailBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_MAIL_REMOVE_ALL_READED(mailListCache.typeGroup);
    }

    /// <summary>
    /// Every mail with an attachment has been claimed, and so also read.
    /// </summary>
    public void OnOneBtnClaimRewardServerConfirmed()
    {
        for (int i = 0; i < mailListCache.mailList.Count; i++)
        {
            C_Mail mail = mailListCache.mailList[i];
            if (mail.rewardItemList.Count > 0)
            {
                mail.status = (int)MAIL_STATUS_TYPE.Gotten;
            }
            else if (mail.status == (int)MAIL_STATUS_TYPE.Unread)
            {
                mail.status = (int)MAIL_STATUS_TYPE.Readed;
            }
        }
        Refresh();
    }

    /// <summary>
    /// Read mails go, except those whose attachment is still waiting to be claimed.
    /// </summary>
    public void OnDeleteAllReadMailBtnServerConfirmed()
    {
        mailListCache.mailList.RemoveAll(IsDeletedWithReadMails);
        Refresh();
    }

    static bool IsDeletedWithReadMails(C_Mail mail)
    {
        if (mail.status == (int)MAIL_STATUS_TYPE.Unread)
        {
            return false;
        }
        return mail.rewardItemList.Count == 0 || mail.status == (int)MAIL_STATUS_TYPE.Gotten;
    }

    public void UpdateMailPropStatusAfterClaimReward(C_MailGottenResult result)
    {
        if (result.result != 0 || mailListCache == null)
        {
            return;
        }
        for (int i = 0; i < mailListCache.mailList.Count; i++)
        {
            if (mailListCache.mailList[i].mailId == result.mailId)
            {
                mailListCache.mailList[i].status = (int)MAIL_STATUS_TYPE.Gotten;
            }
        }
        Refresh();
    }

    /// <summary>
    /// Opening a mail marks it read in the list.
    /// </summary>
    public void MarkMailRead(long mailId)
    {
        if (mailListCache == null)
        {
            return;
        }
        for (int i = 0; i < mailListCache.mailList.Count; i++)
        {
            if (mailListCache.mailList[i].mailId == mailId && mailListCache.mailList[i].status == (int)MAIL_STATUS_TYPE.Unread)
            {
                mailListCache.mailList[i].status = (int)MAIL_STATUS_TYPE.Readed;
            }
        }
        Refresh();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
