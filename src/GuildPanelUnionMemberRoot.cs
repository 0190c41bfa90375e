/*
 * Shows the guild's members from the guild detail cached in GameData, and a detail box for one
 * member once the server sends that player. ApplyInfo hides the box and rebuilds one
 * GuildMemberProp per member. PopUpMemberDetail caches the player so the add-friend button knows
 * which id to send.
 */
using UnityEngine;

/// <summary>
/// The guild's member list, and a member's details when the server sends them.
/// </summary>
public class GuildPanelUnionMemberRoot : UICustomPropRoot
{
    public GameObject memberDetailRoot;
    public UILabel detailNameLabel;
    public UILabel detailLevelLabel;
    public UILabel detailBattlePowerLabel;
    public UILabel detailContributionLabel;

    C_PlayerDetail detailCache;

    public void ApplyInfo()
    {
        memberDetailRoot.SetActive(false);
        C_UnionDetail detail = GameData.Instance.unionDetailCache;
        CreateProp(detail.memberList.Count);
        for (int i = 0; i < detail.memberList.Count; i++)
        {
            customPropList[i].GetComponent<GuildMemberProp>().ApplyInfo(detail.memberList[i], false);
        }
    }

    public void PopUpMemberDetail(C_PlayerDetailResponse response)
    {
        detailCache = response.player;
        memberDetailRoot.SetActive(true);
        detailNameLabel.text = detailCache.name;
        detailLevelLabel.text = detailCache.level.ToString();
        detailBattlePowerLabel.text = HelperTools.TranslateDoubleToGString(detailCache.battlePower);
        // The format takes today's contribution as its first value and the total as its second.
        detailContributionLabel.text = string.Format(LSCManager.GetLS(LSInfo.贡献_进度_), detailCache.todayContribution, detailCache.totalContribution);
    }

    public void OnDetailAddFriendBtnClicked()
    {
        // Until a detail has arrived there is no player to ask about, so the click does nothing;
        // the id is sent as a string.
        if (detailCache == null)
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(detailCache.id.ToString());
    }

    public void OnDetailCloseBtnClicked()
    {
        memberDetailRoot.SetActive(false);
    }
}
