/*
 * Draws the affairs page from GameData.Instance.unionDetailCache and sends the viewer's edits and
 * member actions to the server. ApplyInfo sets which controls show from the viewer's post, redraws
 * the member list, and for managers also the applicant list. Each member action asks for
 * confirmation, shows the wait panel and sends. The On...Response methods either leave the guild
 * screen or redraw with ApplyInfo. GuildMemberProp rows call KickMember and the other member
 * actions with a member ID.
 */
using UnityEngine;

/// <summary>
/// Guild affairs: members and applicants, the notice and call for members, and leaving or
/// dissolving the guild. What a member may do depends on the post: 0 master, 1 vice master,
/// higher numbers plain members.
/// </summary>
public class GuildPanelAffairRoot : MonoBehaviour
{
    public GuildPanelUnionMemberRoot unionMemberRoot;
    public GuildPanelUnionApplicantRoot unionApplicantRoot;
    public UIInput noticeInput;
    public UIInput recruitmentInput;
    public GameObject dissolveBtn;
    public GameObject quitBtn;
    public GameObject editRoot;

    /// <summary>
    /// Worked out from the cache on every read and never stored.
    /// </summary>
    public int MyPosition
    {
        get
        {
            return GameData.Instance.unionDetailCache.GetTargetPlayerPosition(GameData.Instance.playerInfo.ID);
        }
    }

    public void ApplyInfo()
    {
        C_UnionDetail detail = GameData.Instance.unionDetailCache;
        noticeInput.value = detail.notice;
        recruitmentInput.value = detail.recruitment;
        int position = MyPosition;
        bool isManager = position == 0 || position == 1;
        // The master can dissolve but not quit, and everyone else can quit but not dissolve.
        dissolveBtn.SetActive(position == 0);
        quitBtn.SetActive(position != 0);
        editRoot.SetActive(isManager);
        unionApplicantRoot.gameObject.SetActive(isManager);
        unionMemberRoot.ApplyInfo();
        // The applicant list is filled only for managers; for others it stays hidden and unfilled.
        if (isManager)
        {
            unionApplicantRoot.ApplyInfo();
        }
    }

    public void OnSaveNoticeBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        // The first argument picks the field: 0 for the notice, 1 for the call for members.
        NetSender.instance.SEND_UNION_INFO_CHANGE(0, noticeInput.value);
    }

    public void OnSaveRecruitmentBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_INFO_CHANGE(1, recruitmentInput.value);
    }

    public void OnUnionInfoChangeServerConfirmed(C_UnionInfoChange response)
    {
        // Redraws from the cache and does not read the response.
        ApplyInfo();
    }

    public void OnDissolveBtnClicked()
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您确定要解散本公会吗), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_RETIRE();
        }, null);
    }

    public void OnQuitBtnClicked()
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您确定要退出公会吗_退出后24小时内您将不能再加入任一公会哦), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_MEMBER_QUIT();
        }, null);
    }

    public void OnImpeachBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        // Unlike the other actions, this is sent at once with no confirmation.
        NetSender.instance.SEND_UNION_IMPEACH_CHAIREMEN();
    }

    /// <summary>
    /// The guild is gone: back to the screen the guild was opened from.
    /// </summary>
    public void OnRetireServerResponse()
    {
        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.已解散公会));
        // Dissolving and quitting both end with this return, after their message box.
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnQuitServerResponse()
    {
        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.已退出公会_24小时内不能加入新的公会));
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnKickMemberServerResponse(int memberID)
    {
        // Redraws from the cache and does not read the kicked member's ID.
        ApplyInfo();
    }

    /// <summary>
    /// Action 0 appointed the vice master, any other action dismissed one.
    /// </summary>
    public void OnAppointViceMasterResponse(C_UnionViceChairmenResponse response)
    {
        C_UnionDetail detail = GameData.Instance.unionDetailCache;
        for (int i = 0; i < detail.memberList.Count; i++)
        {
            if (detail.memberList[i].id == response.ID)
            {
                // Sets the matching member's post to 1 when appointed or to 3, a plain member
                // post, when dismissed. The redraw below then hides the appoint buttons, since a
                // vice master now exists.
                detail.memberList[i].type = response.action == 0 ? 1 : 3;
            }
        }
        UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(response.action == 0 ? LSInfo.任命成功 : LSInfo.罢免成功));
        ApplyInfo();
    }

    public void KickMember(int memberID)
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.确定要踢掉他吗), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_KICK_MEMBER(memberID);
        }, null);
    }

    public void AppointViceMaster(int memberID)
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您要将其任命为副会长吗), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            // Appoint and dismiss share one request: 0 appoints and 1 dismisses, matching how the
            // response's action is read.
            NetSender.instance.SEND_UNION_APOINT_VICECHAIREMEN(memberID, 0);
        }, null);
    }

    public void DismissViceMaster(int memberID)
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.确定要罢免他吗), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_APOINT_VICECHAIREMEN(memberID, 1);
        }, null);
    }

    public void HandOverMaster(int memberID)
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您要将其任命为会长吗), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_CHAIREMEN_DEMISE(memberID);
        }, null);
    }

    public void ViewMember(int memberID)
    {
        GameMain.instance.EnterWaitServerPanel();
        // Uses the same player detail request as the friends screen.
        NetSender.instance.SEND_SOCIAL_OTHER_PLAYER_DETAIL(memberID);
    }
}
