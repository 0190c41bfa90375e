/*
 * Draws one member or applicant row and picks its buttons by comparing the row's post with the
 * viewer's own post, both read from GameData.Instance.unionDetailCache. Post 0 is master, 1 is
 * vice master and any higher number is a plain member. Every button forwards the member ID to the
 * affair root, which is looked up through UIMain on each click.
 */
using UnityEngine;

/// <summary>
/// One guild member or applicant: name, level, reborns, post and last time online, with the
/// buttons the viewer's own post allows.
/// </summary>
public class GuildMemberProp : UICustomProp
{
    public UISprite portraitSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel rebornTimesLabel;
    public UILabel positionLabel;
    public UILabel lastOnlineLabel;
    public GameObject viewBtn;
    public GameObject kickBtn;
    public GameObject appointBtn;
    public GameObject dismissBtn;
    public GameObject handOverBtn;
    public GameObject acceptBtn;
    public GameObject rejectBtn;

    C_UnionMemeber memberCache;

    public void ApplyInfo(C_UnionMemeber inputMember, bool isApplicant)
    {
        memberCache = inputMember;
        portraitSprite.spriteName = inputMember.isMale ? "MalePortrait" : "FemalePortrait";
        nameLabel.text = inputMember.name;
        levelLabel.text = inputMember.lv.ToString();
        rebornTimesLabel.text = inputMember.reborns.ToString();
        positionLabel.text = PositionName(inputMember.type);
        lastOnlineLabel.text = HelperTools.GetTimeString(inputMember.lastOnlineTime);

        // Read fresh on each ApplyInfo, so rows redrawn after a post change get the new buttons.
        int myPosition = GameData.Instance.unionDetailCache.GetTargetPlayerPosition(GameData.Instance.playerInfo.ID);
        bool isSelf = inputMember.id == GameData.Instance.playerInfo.ID;
        bool iAmMaster = myPosition == 0;
        // The master counts as a manager too.
        bool iAmManager = myPosition == 0 || myPosition == 1;

        acceptBtn.SetActive(isApplicant && iAmManager);
        rejectBtn.SetActive(isApplicant && iAmManager);
        viewBtn.SetActive(!isApplicant && !isSelf);
        // Managers may remove those below them.
        kickBtn.SetActive(!isApplicant && !isSelf && iAmManager && inputMember.type > myPosition);
        // Appointing needs the master, a plain member (post above 1) and no vice master yet, so
        // this button cannot add a second vice master.
        appointBtn.SetActive(!isApplicant && iAmMaster && !isSelf && inputMember.type > 1 && !GameData.Instance.unionDetailCache.AlreadyHaveViceMaster());
        // Dismiss needs no self check, since the master is post 0 and never 1.
        dismissBtn.SetActive(!isApplicant && iAmMaster && inputMember.type == 1);
        // Hand over is offered for every other member, the vice master included.
        handOverBtn.SetActive(!isApplicant && iAmMaster && !isSelf);
    }

    /// <summary>
    /// Any post other than 0 or 1 gets the plain member label.
    /// </summary>
    static string PositionName(int type)
    {
        if (type == 0)
        {
            return LSCManager.GetLS(LSInfo.会长);
        }
        if (type == 1)
        {
            return LSCManager.GetLS(LSInfo.副会长);
        }
        return LSCManager.GetLS(LSInfo.会员);
    }

    GuildPanelAffairRoot AffairRoot
    {
        get
        {
            return UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot;
        }
    }

    public void OnViewBtnClicked()
    {
        AffairRoot.ViewMember(memberCache.id);
    }

    public void OnKickBtnClicked()
    {
        AffairRoot.KickMember(memberCache.id);
    }

    public void OnAppointBtnClicked()
    {
        AffairRoot.AppointViceMaster(memberCache.id);
    }

    public void OnDismissBtnClicked()
    {
        AffairRoot.DismissViceMaster(memberCache.id);
    }

    public void OnHandOverBtnClicked()
    {
        AffairRoot.HandOverMaster(memberCache.id);
    }

    public void OnAcceptBtnClicked()
    {
        // In ProcessApplicant's call, 0 accepts and 1 rejects.
        AffairRoot.unionApplicantRoot.ProcessApplicant(memberCache.id, 0);
    }

    public void OnRejectBtnClicked()
    {
        AffairRoot.unionApplicantRoot.ProcessApplicant(memberCache.id, 1);
    }
}
