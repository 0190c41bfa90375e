/*
 * Holds one player row for FriendPanel. ApplyInfo draws the row and caches the player, and each
 * button hands the cached ID back to UIMain.Instance.theFriendPanel, which does the checks and the
 * server calls.
 */
using UnityEngine;

/// <summary>
/// One player in the friends screen. Which buttons show depends on the tab: a friend can be viewed
/// or removed, a request accepted or rejected, a recommended player asked to be a friend.
/// </summary>
public class FriendPlayerProp : UICustomProp
{
    public UISprite portraitSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel onlineLabel;
    public GameObject viewBtn;
    public GameObject removeBtn;
    public GameObject acceptBtn;
    public GameObject rejectBtn;
    public GameObject addBtn;

    C_BriefPlayer playerCache;

    public void ApplyInfo(C_BriefPlayer inputPlayer, FriendPanel.FriendPanelState inputState)
    {
        playerCache = inputPlayer;
        // The portrait depends only on the isMale flag and is one of two fixed sprite names.
        portraitSprite.spriteName = inputPlayer.isMale ? "MalePortrait" : "FemalePortrait";
        nameLabel.text = inputPlayer.name;
        levelLabel.text = inputPlayer.level.ToString();
        onlineLabel.text = inputPlayer.inGame ? LSCManager.GetLS(LSInfo.在线) : LSCManager.GetLS(LSInfo.离线);

        viewBtn.SetActive(inputState == FriendPanel.FriendPanelState.FriendList);
        removeBtn.SetActive(inputState == FriendPanel.FriendPanelState.FriendList);
        acceptBtn.SetActive(inputState == FriendPanel.FriendPanelState.RequestList);
        rejectBtn.SetActive(inputState == FriendPanel.FriendPanelState.RequestList);
        // On the add tab, players already marked isFriend get no add button; the other tabs never
        // show it.
        addBtn.SetActive(inputState == FriendPanel.FriendPanelState.AddFriend && !inputPlayer.isFriend);
    }

    public void OnViewBtnClicked()
    {
        UIMain.Instance.theFriendPanel.OnViewPlayerDetail(playerCache.id);
    }

    public void OnRemoveBtnClicked()
    {
        UIMain.Instance.theFriendPanel.OnRemoveFriend(playerCache.id);
    }

    public void OnAcceptBtnClicked()
    {
        UIMain.Instance.theFriendPanel.OnAcceptRequest(playerCache.id);
    }

    public void OnRejectBtnClicked()
    {
        UIMain.Instance.theFriendPanel.OnRejectRequest(playerCache.id);
    }

    public void OnAddBtnClicked()
    {
        // The ID goes as text because SendFriendRequest also serves the search box, so the same
        // limit and self checks apply.
        UIMain.Instance.theFriendPanel.SendFriendRequest(playerCache.id.ToString());
    }
}
