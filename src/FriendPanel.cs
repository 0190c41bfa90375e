/*
 * Drives the friends screen: a tab choice sets recentState, and Refresh redraws that tab's list
 * into pooled row props. Friend and request rows come from GameData.Instance.Relation, and add-tab
 * rows come from recommendListCache, which only ReceiveFriendRecommendList replaces. Button
 * handlers show the wait panel and send a request; the matching Receive methods hide it, report
 * any nonzero result and redraw. detailCache holds the last player detail so the side view's
 * equipment and retinue buttons can open it, and Close drops it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Friends screen with three tabs: the friend list, the requests received, and players to add
/// (recommended or searched by name or ID). A friend's details open in a side view.
/// </summary>
public class FriendPanel : MonoBehaviour
{
    public enum FriendPanelState
    {
        FriendList,
        RequestList,
        AddFriend,
    }

    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public GameObject[] tabSelectedMarks = new GameObject[0];
    public UILabel friendNumLabel;
    public UIInput searchInput;
    public GameObject addFriendRoot;
    public GameObject emptyMark;

    public GameObject friendDetailRoot;
    public UILabel detailNameLabel;
    public UILabel detailLevelLabel;
    public UILabel detailRebornTimesLabel;
    public UILabel detailVIPLabel;
    public UILabel detailBattlePowerLabel;

    /// <summary>
    /// Read by Refresh and passed to each row to pick its buttons; only ShowState sets it.
    /// </summary>
    FriendPanelState recentState = FriendPanelState.FriendList;
    List<C_BriefPlayer> recommendListCache = new List<C_BriefPlayer>();
    /// <summary>
    /// Null until a detail arrives and again after Close; the detail buttons do nothing while it is
    /// null.
    /// </summary>
    C_PlayerDetail detailCache;

    public FriendPanelState RecentState
    {
        get
        {
            return recentState;
        }
    }

    public void Init()
    {
        // Every Init hides the side view and goes back to the friend tab.
        friendDetailRoot.SetActive(false);
        ShowState(FriendPanelState.FriendList);
    }

    public void Close()
    {
        friendDetailRoot.SetActive(false);
        detailCache = null;
    }

    void ShowState(FriendPanelState targetState)
    {
        // Set before Refresh, which reads it to choose the list.
        recentState = targetState;
        for (int i = 0; i < tabSelectedMarks.Length; i++)
        {
            // Tab marks are indexed in enum order: 0 is the friend list, 1 the requests and 2 the
            // add-friend tab.
            tabSelectedMarks[i].SetActive(i == (int)targetState);
        }
        addFriendRoot.SetActive(targetState == FriendPanelState.AddFriend);
        theScrollView.ResetPosition();
        Refresh();
    }

    /// <summary>
    /// Redraws the open tab from GameData (friends, requests) or the last recommendation.
    /// </summary>
    void Refresh()
    {
        C_Relation relation = GameData.Instance.Relation;
        // Shows friends against the limit on every tab; for example, 12 friends with a limit of 50
        // reads "12/50".
        friendNumLabel.text = relation.friends.players.Count + "/" + relation.friendNumLimit;
        List<C_BriefPlayer> players;
        if (recentState == FriendPanelState.FriendList)
        {
            players = relation.friends.players;
        }
        else if (recentState == FriendPanelState.RequestList)
        {
            players = relation.beFriendRequests.players;
        }
        else
        {
            players = recommendListCache;
        }
        // Makes one row prop per player, and each row gets the current tab so it shows that tab's
        // buttons.
        thePropRoot.CreateProp(players.Count);
        for (int i = 0; i < players.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<FriendPlayerProp>().ApplyInfo(players[i], recentState);
        }
        // The empty mark shows when the chosen list has no players, as on the add tab before any
        // recommendation has arrived.
        emptyMark.SetActive(players.Count == 0);
    }

    public void OnFriendListTabClicked()
    {
        ShowState(FriendPanelState.FriendList);
    }

    public void OnRequestListTabClicked()
    {
        ShowState(FriendPanelState.RequestList);
    }

    public void OnAddFriendTabClicked()
    {
        // The tab is first drawn from the cached recommendation, which is empty on first open, and
        // is drawn again when the new list arrives.
        ShowState(FriendPanelState.AddFriend);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_RECOMMEND_LIST();
    }

    public void OnSearchBtnClicked()
    {
        // The input is trimmed, so text of only spaces counts as empty.
        string target = searchInput.value.Trim();
        if (target.Length == 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.请输入玩家ID或者玩家名));
            return;
        }
        // The trimmed text is sent as typed, whether it is an ID or a name.
        SendFriendRequest(target);
    }

    public void SendFriendRequest(string playerID)
    {
        C_Relation relation = GameData.Instance.Relation;
        // Checked before sending: with 50 friends and a limit of 50, no request goes out.
        if (relation.friends.players.Count >= relation.friendNumLimit)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.好友数量已达上线_不能添加));
            return;
        }
        if (playerID == GameData.Instance.playerInfo.ID.ToString())
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.你不能向自己申请好友));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(playerID);
    }

    public void OnViewPlayerDetail(int playerID)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_OTHER_PLAYER_DETAIL(playerID);
    }

    public void OnAcceptRequest(int playerID)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_ACCEPT(playerID);
    }

    public void OnRejectRequest(int playerID)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_REJECT(playerID);
    }

    public void OnRemoveFriend(int playerID)
    {
        // The request is sent only when the player confirms; cancelling does nothing.
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您确定要与他断交吗), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_SOCIAL_FRIEND_REMOVE(playerID);
        }, null);
    }

    public void ApplyFriendInfo(C_PlayerDetail inputDetail)
    {
        // Kept for the equipment and retinue buttons, which pass the whole detail to their popups.
        detailCache = inputDetail;
        friendDetailRoot.SetActive(true);
        detailNameLabel.text = inputDetail.name;
        detailLevelLabel.text = inputDetail.level.ToString();
        detailRebornTimesLabel.text = inputDetail.reborns.ToString();
        detailVIPLabel.text = inputDetail.vipLevel.ToString();
        // Battle power goes through TranslateDoubleToGString; the other fields print as plain
        // numbers.
        detailBattlePowerLabel.text = HelperTools.TranslateDoubleToGString(inputDetail.battlePower);
    }

    public void OnDetailEquipmentBtnClicked()
    {
        if (detailCache != null)
        {
            UIMain.Instance.PopUpFriendInfoForEquipment(detailCache);
        }
    }

    public void OnDetailRetinueBtnClicked()
    {
        if (detailCache != null)
        {
            UIMain.Instance.PopUpFriendInfoForRetinue(detailCache);
        }
    }

    public void OnDetailCloseBtnClicked()
    {
        // Hides the side view but keeps detailCache, unlike Close.
        friendDetailRoot.SetActive(false);
    }

    /// <summary>
    /// Requests sent from elsewhere (the guild screen) are confirmed there; this panel confirms
    /// only its own, while it is shown.
    /// </summary>
    public void ReceiveFriendApplyReq(int result)
    {
        // 0 means success; any other value is passed to HandleErrorMessge.
        if (result == 0)
        {
            if (gameObject.activeInHierarchy)
            {
                UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.邀请已发送));
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void ReceiveFriendAccept(int playerID, int result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result != 0)
        {
            HelperTools.HandleErrorMessge(result);
        }
        // Redraws even after a failure, from whatever GameData.Instance.Relation holds.
        Refresh();
    }

    public void ReceiveFriendReject(int playerID, int result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result != 0)
        {
            HelperTools.HandleErrorMessge(result);
        }
        Refresh();
    }

    public void ReceiveFriendRemove(int playerID, int result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result != 0)
        {
            HelperTools.HandleErrorMessge(result);
        }
        Refresh();
    }

    public void ReceiveFriendAdd()
    {
        // Only redraws; unlike the replies above, these do not touch the wait panel.
        Refresh();
    }

    public void ReceiveFriendDelete()
    {
        Refresh();
    }

    public void ReceiveFriendGetReq()
    {
        Refresh();
    }

    public void ReceiveFriendRecommendList(C_BriefPlayers players)
    {
        GameMain.instance.LeaveWaitServerPanel();
        // The cache is replaced even when another tab is open, and the add tab shows it when next
        // opened.
        recommendListCache = players.players;
        if (recentState == FriendPanelState.AddFriend)
        {
            Refresh();
        }
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
