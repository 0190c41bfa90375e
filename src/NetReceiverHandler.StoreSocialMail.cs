/*
 * Applies decoded server messages to the client for the store, friends, mail, items, daily
 * sign-in, notices, daily tasks, the seven-day target, achievements, mining, smelting, hang-up
 * rewards and function unlocks. Most request-response handlers first call
 * GameMain.instance.LeaveWaitServerPanel, so the waiting panel closes on success and on failure
 * alike. They then treat a result of 0 as success and pass any other code to
 * HelperTools.HandleErrorMessge. Push notifications write the new values into GameData.Instance or
 * its playerInfo first, then refresh a UIMain panel only when that panel exists or the current
 * scene or UI state matches. Because the panels are refreshed after the data is written, a panel
 * that reads GameData sees the new values.
 */
using System;
/// <summary>
/// 网络处理函数
/// </summary>
using System.Collections.Generic;
using UnityEngine;
using DarkTonic.MasterAudio;
using lanmetia;
using UnityEngine.Windows;

public partial class NetReceiverHandler
{
    /// <summary>
    /// 通知商店状态
    /// </summary>
    public void Handle_STORE_ITEM(C_Store store)
    {
    }
    public void Handle_STORE_CARDBAG_DRAWED(C_BuyCardBagResult cardDrawed)
    {
    }
    public void Handle_STORE_EXCHANGE(int result)
    {
    }
    public void Handle_STORE_REFRESH(C_StoreProductRefresh result)
    {
        Debug.LogWarning("Handle_STORE_REFRESH called not implemented");
    }
    public void Handle_MYSTERY_INFO(C_MysteryStore store)
    {
        GameMain.instance.LeaveWaitServerPanel();
    }
    public void Handle_MYSTERY_BUY_RESULT(C_MysteryStoreBuyResult buyResult)
    {

    }
    public void Handle_MYSTERY_REFRESH_RESULT(C_MysteryStoreRefreshResult refreshResult)
    {

    }

    #region social
    /// <summary>
    /// 社交关系改变
    /// </summary>
    public void Handle_SOCIAL_RELATION()
    {

    }
    /// <summary>
    /// 通知查看玩家详细信息
    /// </summary>
    /// <param name="opponentInfo"></param>
    public void Handle_SocialPlayerDetail(C_PlayerDetailResponse opponentInfo)
    {
        // Runs before the result check, so the waiting panel closes whichever branch follows.
        GameMain.instance.LeaveWaitServerPanel();
        // On success the reply is routed by the current UI state: the friend panel gets only the
        // player record, and the guild member view gets the whole response. In any other state
        // nothing is shown.
        if (opponentInfo.result== 0)
        {
            if (UIMain.Instance.RecentUISTate == UIState.FriendState)
            {
                UIMain.Instance.theFriendPanel.ApplyFriendInfo(opponentInfo.player);
            }
            else if (UIMain.Instance.RecentUISTate == UIState.GuildState)
            {
                UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.unionMemberRoot.PopUpMemberDetail(opponentInfo);
            }
        }
        else
        {
            // A non-zero code is shown through the shared error handler instead of any panel.
            HelperTools.HandleErrorMessge(opponentInfo.result);
        }
    }
    /// <summary>
    /// 发送好友请求结果
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_FRIEND_SEND_REQ(int result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        // The send result must reach a FriendPanel even if the friend screen has never been
        // opened.
        FriendPanel friendPanel = UIMain.Instance.theFriendPanel;
        if (friendPanel == null)
        {
            // When no panel exists yet, the FriendState object is obtained through GetHelp and its
            // FriendPanel component is taken. The object is deactivated straight away, so
            // delivering the result does not bring the friend screen up.
            friendPanel = UIMain.Instance.GetHelp(UIState.FriendState, friendPanel).GetComponent<FriendPanel>();
            friendPanel.gameObject.SetActive(false);
        }
        // The result is handed over without a check, so the panel decides how to react to success
        // or an error code.
        friendPanel.ReceiveFriendApplyReq(result);

        // In the guild view a single-button box with the localized prompt and invite texts is also
        // shown. This happens after the panel update above and whatever the result code is.
        if (UIMain.Instance.RecentUISTate == UIState.GuildState)
        {
            string str = LSCManager.GetLS(LSInfo.邀请已发送);
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), str);
        }
    }
    /// <summary>
    /// 自己的好友请求被通过
    /// </summary>
    public void Handle_SOCIAL_FRIEND_ACCEPT(int playerID, int result)
    {
        // Only a successful accept changes the stored friend data. The panel and the badge below
        // are updated for every result, so they can also react to a failure code.
        if (result == 0)
        {
            GameData.Instance.Handle_SocialFriendAccept(playerID);
        }

        if (UIMain.Instance.theFriendPanel != null)
        {
            UIMain.Instance.theFriendPanel.ReceiveFriendAccept(playerID, result);
        }
        // The pending-request count on the main UI is recomputed for every result, including when
        // the friend panel is closed.
        UIMain.Instance.ApplyFriendApplyNum();
    }
    /// <summary>
    /// 自己的好友请求被拒绝
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_FRIEND_REJECT(int playerID, int result)
    {
        // Mirrors the accept handler: GameData changes only on result 0, while the panel and the
        // badge are updated for every result.
        if (result == 0)
        {
            GameData.Instance.Handle_SocialFriendReject(playerID);
        }

        if (UIMain.Instance.theFriendPanel != null)
        {
            UIMain.Instance.theFriendPanel.ReceiveFriendReject(playerID, result);
        }
        UIMain.Instance.ApplyFriendApplyNum();
    }
    /// <summary>
    /// 通知好友增加
    /// </summary>
    /// <param name="player"></param>
    public void Handle_SOCIAL_FRIEND_ADDED(C_BriefPlayer player)
    {
        // The new friend is stored before the panel is told. ReceiveFriendAdd gets no arguments,
        // so this order matters if the panel rebuilds from GameData.
        GameData.Instance.Handle_SocialFriendAdd(player);

        if (UIMain.Instance.theFriendPanel != null)
        {
            UIMain.Instance.theFriendPanel.ReceiveFriendAdd();
        }
    }
    /// <summary>
    /// 通知好友被删除
    /// </summary>
    public void Handle_SOCIAL_FRIEND_DELETE(int playerID)
    {
        // The deletion is applied to GameData before the panel is notified, for the same reason as
        // the add notification.
        GameData.Instance.Handle_SocialFriendDelete(playerID);

        if (UIMain.Instance.theFriendPanel != null)
        {
            UIMain.Instance.theFriendPanel.ReceiveFriendDelete();
        }
    }
    /// <summary>
    /// 移除好友结果
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_FRIEND_REMOVE(int playerID, int result)
    {
        // Unlike the accept and reject handlers, GameData is not touched here. Only an open friend
        // panel receives the player id and the result code.
        if (UIMain.Instance.theFriendPanel != null)
        {
            UIMain.Instance.theFriendPanel.ReceiveFriendRemove(playerID, result);
        }
    }
    /// <summary>
    /// 好友进在线
    /// </summary>
    /// <param name="friendId"></param>
    public void Handle_SOCIAL_FRIEND_ENTERED(int friendId)
    {

    }
    /// <summary>
    /// 好友离线
    /// </summary>
    /// <param name="friendId"></param>
    public void Handle_SOCIAL_FRIEND_LEFT(int friendId)
    {

    }
    /// <summary>
    /// 好友等级改变
    /// </summary>
    /// <param name="friendId"></param>
    /// <param name="level"></param>
    public void Handle_SOCIAL_FRIEND_LEVEL_CHANGE(int friendId, int level)
    {

    }

    /// <summary>
    /// 无好友查看推荐好友列表
    /// </summary>
    public void Handle_SSOCIAL_FRIEND_RECOMMEND_LIST(C_BriefPlayers players)
    {
        // Unlike the other friend handlers, this one uses the panel without a null check, so it
        // relies on theFriendPanel already existing when the list arrives.
        UIMain.Instance.theFriendPanel.ReceiveFriendRecommendList(players);
    }

    #region comrade
    /// <summary>
    /// 好友请求通知
    /// </summary>
    public void Handle_SOCIAL_FRIEND_GET_REQ(C_BriefPlayer player)
    {
        // The incoming request is recorded first, so the badge count computed below includes it.
        GameData.Instance.Handle_SocialFriendGetReq(player);

        // This notice can be handled while UIMain.Instance is null. In that case only GameData is
        // updated and the UI picks the request up later from there.
        if (UIMain.Instance != null)
        {
            UIMain.Instance.ApplyFriendApplyNum();
            if (UIMain.Instance.theFriendPanel != null)
            {
                UIMain.Instance.theFriendPanel.ReceiveFriendGetReq();
            }
        }
    }
    /// <summary>
    /// 发送战友请求结果
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_COMRADE_SEND_REQ(int result)
    {

    }
    /// <summary>
    /// 对方战友请求被通过
    /// </summary>
    public void Handle_SOCIAL_COMRADE_ACCEPT(int requestId, int result)
    {

    }
    /// <summary>
    /// 对方战友请求被拒绝
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_COMRADE_REJECT(int requestId, int result)
    {

    }
    /// <summary>
    /// 移除战友请求结果
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_COMRADE_REMOVE(int removeId, int result)
    {

    }
    /// <summary>
    /// 战友进在线
    /// </summary>
    /// <param name="comradeId"></param>
    public void Handle_SOCIAL_COMRADE_ENTERED(int comradeId)
    {

    }
    /// <summary>
    /// 战友离线
    /// </summary>
    /// <param name="comradeId"></param>
    public void Handle_SOCIAL_COMRADE_LEFT(int comradeId)
    {

    }
    /// <summary>
    /// 战友改变等级
    /// </summary>
    /// <param name="comradeId"></param>
    /// <param name="level"></param>
    public void Handle_SOCIAL_COMRADE_LEVEL_CHANGE(int comradeId, int level)
    {

    }
    /// <summary>
    /// 全部拒绝
    /// </summary>
    /// <param name="result"></param>
    public void Handle_SOCIAL_COMRADE_REJECT_ALL(int result)
    {

    }
    public void Handle_SOCIAL_COMRADE_RESET_EVENT_INFO(int availableComradeDeleteTimes)
    {

    }
    #endregion
    #endregion

    #region mail

    public void Handle_MAIL_NUM_CHANGE(C_MailNum mailNum)
    {
        // Only the unread system-mail count from the message is stored. The main-UI badge is
        // refreshed only when the main UI exists.
        GameData.Instance.unreadMailNum = mailNum.UnreadSystemMailNum;
        if (UIMain.Instance != null)
        {
            UIMain.Instance.ApplyUnreadMailNum();
        }
    }
    public void Handle_MAIL_LIST(C_MailList mailList)
    {
        GameMain.instance.LeaveWaitServerPanel();
        // The mailbox state is entered before the list is applied, so ApplyInfo fills the panel
        // that is being shown.
        UIMain.Instance.FadeToUIState(UIState.MailBoxState);
        UIMain.Instance.theMailBoxPanel.ApplyInfo(mailList);
    }
    public void Handle_MAIL_INFO(C_Mail mail)
    {
        GameMain.instance.LeaveWaitServerPanel();
        // Same order as the mail list: switch to the detail state, then fill the detail panel with
        // the single mail.
        UIMain.Instance.FadeToUIState(UIState.MailDetailState);
        UIMain.Instance.theMailDetailPanel.ApplyInfo(mail);
    }
    public void Handle_MAIL_GOTTEN(C_MailGottenResult mailGottenResult)
    {
        GameMain.instance.LeaveWaitServerPanel();
        // The same claim result goes to both the detail panel and the mailbox list, so the
        // attachment status matches in both views.
        UIMain.Instance.theMailDetailPanel.OnServerConfirmedMailGotten(mailGottenResult);
        UIMain.Instance.theMailBoxPanel.UpdateMailPropStatusAfterClaimReward(mailGottenResult);
    }
    public void Handle_MAIL_REMOVE(int typeGroup, long mailId)
    {

    }
    public void Handle_MAIL_SEND(int result)
    {

    }

    /// <summary>
    /// 批量打开邮件结果
    /// </summary>
    public void Handle_Mail_Open_All(OneKeyOpenMaisProto oneKeyOpenMailsProto)
    {
        GameMain.instance.LeaveWaitServerPanel();

        // On success every reward is converted with ClientClass.S2C_Build_Item into a client
        // C_Item. All of them are shown in one self-closing popup, and then the mailbox is told
        // the one-button claim was confirmed. With an empty rewards list the popup gets an empty
        // list.
        if (oneKeyOpenMailsProto.result == 0)
        {
            //弹出显示所获道具的界面
            List<C_Item> totalObtainedItem = new List<C_Item>();
            for (int i = 0; i < oneKeyOpenMailsProto.rewards.Count; i++)
            {
                totalObtainedItem.Add(ClientClass.S2C_Build_Item(oneKeyOpenMailsProto.rewards[i]));
            }
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(totalObtainedItem);
            UIMain.Instance.theMailBoxPanel.OnOneBtnClaimRewardServerConfirmed();
        }
        else
        {
            HelperTools.HandleErrorMessge(oneKeyOpenMailsProto.result);
        }
    }

    /// <summary>
    /// 批量删除已读成功返回结果
    /// </summary>
    /// <param name="typeGroup"></param>
    /// <param name="result"></param>
    public void Handle_MAIL_REMOVE_ALL_READED(int typeGroup, int result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0)
        {
            // Only on success does the mailbox drop its read mails. A failure shows the error and
            // leaves the list as it is.
            UIMain.Instance.theMailBoxPanel.OnDeleteAllReadMailBtnServerConfirmed();
        }
        else
        {
            HelperTools.HandleErrorMessge(result);
        }
    }
    #endregion

    #region item
    /// <summary>
    /// 通知道具数量改变
    /// </summary>
    /// <param name="itemID"></param>
    /// <param name="num"></param>
    public void Handle_ITEM_NUM_CHANGE(int itemID, int num)
    {
        // The stored count is updated first, because each check below reads the player's current
        // items.
        GameData.Instance.Handle_ITEM_NUM_CHANGE(itemID, num);
        // In a stage scene the battle HUD's newly-gained item display is refreshed as well.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {
            BattleManager.Instance.theFastImprovementHUD.RefreshNewlyGetItem();
        }
        // A tutorial step advances only when the message carries item 58201 with num exactly 1.
        // Any other id or num leaves the tutorial alone.
        if (itemID == 58201 && num == 1)
        {
            TutorialManager.Instance.OnTutorialStep();
        }
        // All four sasayaki checks run on every item change, whatever the scene. The weapon,
        // retinue, equipment and compose marks are all re-evaluated from the updated data.
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        GameData.Instance.theSasayakiSystem.CheckEquipmentToEquipAndToCompose();
        GameData.Instance.theSasayakiSystem.CheckRetinueToEquipAndToCompose();


        // Account info and alerts exist only on the main scene's UI, so they are refreshed only
        // there.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            UIMain.Instance.SetAccountInfo();
            UIMain.Instance.UpdateAlerts();
        }
    }

    /// <summary>
    /// 道具使用结果
    /// </summary>
    /// <param name="result"></param>
    public void Handle_ITEM_USE(C_ItemUseResult result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        // The branches below are tried in order, and only the first match runs. Item types 16 and
        // 28 are checked before item id 200002, so an item of either type never reaches the id
        // branch.
        if (result.Result == 0)
        {
            Debug.LogError("result.UseInfo itemID = " + result.UseInfo.Value1 + " num = " + result.UseInfo.Value2);
            Debug.LogError("result.getItemList.Count = " + result.getItemList.Count);
            // UseInfo.Value1 is the item that was used, and UseInfo.Value2 is the count logged
            // above. The item's config decides which feedback is shown.
            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(result.UseInfo.Value1);
            if (itemConfig.itemType == 16)
            {
                string str = LSCManager.GetLS(LSInfo.回复体力);
                // The amount comes from the text after the first ':' in gemAttributeBonus. For
                // example, "x:30" splits to ["x","30"], and the formatted message uses "30".
                // Without a ':' there is only one part, and the generic localized text is kept.
                string[] strArr = itemConfig.gemAttributeBonus.Split(':');
                if (strArr.Length >= 2)
                {
                    str = string.Format(LSCManager.GetLS(LSInfo.回复_点体力), strArr[1]);
                }
                // In the main scene a popup is shown and the quick-buy stamina panel is confirmed.
                // In a stage scene only the battle scene's quick-buy panel is confirmed, with no
                // popup.
                if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
                {
                    UIMain.Instance.PopUpSelfDisappearPopUpPanel(str);
                    UIMain.Instance.theQuickBuyStaminaPopUpPanel.OnUsePotionBtnServerConfirmed();
                }
                else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
                {
                    BattleManager.Instance.theQuickBuyStaminaPopUpPanel.OnUsePotionBtnServerConfirmed();
                }
            }
            else if (itemConfig.itemType == 28)
            {
                // This starts from the formatted text with an empty amount. It is replaced with
                // the amount after ':' when gemAttributeBonus has one, using the same split as the
                // type 16 branch.
                string str = string.Format(LSCManager.GetLS(LSInfo.获得_点VIP经验), string.Empty);
                string[] strArr = itemConfig.gemAttributeBonus.Split(':');
                if (strArr.Length >= 2)
                {
                    str = string.Format(LSCManager.GetLS(LSInfo.获得_点VIP经验), strArr[1]);
                }
                UIMain.Instance.PopUpSelfDisappearPopUpPanel(str);
            }
            else if (result.UseInfo.Value1 == 200002)
            {
                UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.今日挖矿次数重置));
            }
            else if (result.getItemList.Count > 0)
            {
                // The gift-selection panel closes before the received items pop up, so both are
                // not on screen together.
                UIMain.Instance.theSelectItemGiftPanel.PlayCloseAnimation();

                AttributeChangeManager.PopUpItems(result.getItemList);
            }
            else
            {
                Debug.LogError("NotExpected");
            }

            // The package view is refreshed only when it is the current UI state. Other screens
            // see the new counts the next time they apply info.
            if (UIMain.Instance.RecentUISTate == UIState.PackageState)
            {
                bool shouldRefreshAll = false;
                for (int i = 0; i < result.getItemList.Count; i++)
                {
                    // This compares each received stack with the count GetItemNum now reports for
                    // that id. For example, receiving 3 of an item while GetItemNum returns 3
                    // counts as a match, and any match forces a full refresh.
                    if (result.getItemList[i].Num == GameData.Instance.playerInfo.GetItemNum(result.getItemList[i].ItemID))
                    {
                        //道具被使用完了
                        shouldRefreshAll = true;
                    }
                }

                //如果刷新的道具无法直接以品质排序为条件在panel里查找到的话，就强制刷新全部
                if (shouldRefreshAll) { UIMain.Instance.thePackagePanel.skipNextApplyInfoFromUseItem = false; }

                // skipNextApplyInfoFromUseItem is cleared here in both branches, so it covers a
                // single use result. While it is set, only the used item id and each received item
                // id are refreshed in place.
                if (UIMain.Instance.thePackagePanel.skipNextApplyInfoFromUseItem)
                {
                    UIMain.Instance.thePackagePanel.skipNextApplyInfoFromUseItem = false;

                    UIMain.Instance.thePackagePanel.SimplyRefreshItemOfTargetID(result.UseInfo.Value1);
                    for (int i = 0; i < result.getItemList.Count; i++)
                    {
                        UIMain.Instance.thePackagePanel.SimplyRefreshItemOfTargetID(result.getItemList[i].ItemID);
                    }

                }
                else
                {
                    // The full rebuild passes every held item to the package panel with false as
                    // the second argument.
                    UIMain.Instance.thePackagePanel.ApplyInfo(GameData.Instance.playerInfo.Items.Items, false);
                }
                // The item detail panel is refreshed after either path, so it shows the updated
                // counts.
                UIMain.Instance.theTipsPanel.theDetailInfoPanel.Refresh();

            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.Result);
        }
    }

    /// <summary>
    /// 出售结果
    /// </summary> 
    public void Handle_ITEM_SOLD(C_ItemSoldResult result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The success box shows the two raw soldInfo values as text.
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.卖了), "value1 = " + result.soldInfo.Value1 + " value2 = " + result.soldInfo.Value2);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }
    #endregion

    #region contsign
    /// <summary>
    /// 收到签到信息
    /// </summary>
    /// <param name="result"></param>
    public void Handle_CONTSIGN(C_ContSign result)
    {
        Debug.LogError("NetReceiverHandle Handle_CONTSIGN called");
        // The whole sign-in record is replaced by the server's copy. Later reset messages edit
        // this object in place.
        GameData.Instance.playerInfo.ContSign = result;
    }

    /// <summary>
    /// 签到结果
    /// </summary>
    /// <param name="result"></param>
    public void Handle_ContSign_Sign(C_ContSignResponse result)
    {
        Debug.LogError("Handle_ContSign_Sign called");
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The sign-in panel is confirmed first, then the activity alert is recomputed, so the
            // alert reflects the new sign-in state.
            UIMain.Instance.theActivityPanel.theSignInPanel.OnServerConfirm(result);
            UIMain.Instance.theActivityPanel.theActivityPropRoot.UpdateAlert();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// 通知签到被重置
    /// </summary>
    /// <param name="signMonth"></param>
    /// <param name="signTimes"></param>
    public void Handle_ContSign_Reset(int signMonth, int signTimes)
    {
        Debug.LogError(" SingMonth = " + GameData.Instance.playerInfo.ContSign.signMonth + " SignNum = " + GameData.Instance.playerInfo.ContSign.signNum);
        Debug.LogError("Handle_ContSign_Reset called ");
        // This relies on ContSign having been set earlier by Handle_CONTSIGN. Month and count are
        // overwritten in place, and the logs before and after show the change.
        GameData.Instance.playerInfo.ContSign.signMonth = signMonth;
        GameData.Instance.playerInfo.ContSign.signNum = signTimes;
        Debug.LogError(" SingMonth = " + GameData.Instance.playerInfo.ContSign.signMonth + " SignNum = " + GameData.Instance.playerInfo.ContSign.signNum);
        // Every day's isGottenState is reset to 0, so none of the entries counts as claimed after
        // the reset.
        for (int i = 0; i < GameData.Instance.playerInfo.ContSign.contSignDetailList.Count; i++)
        {
            GameData.Instance.playerInfo.ContSign.contSignDetailList[i].isGottenState = 0;
        }
        // If the activity view is open, it is left for the main state, so the sign-in screen is
        // not shown with pre-reset data.
        if (UIMain.Instance.RecentUISTate == UIState.AcvitiyState)
        {
            UIMain.Instance.FadeToUIState(UIState.MainState);
        }
    }
    #endregion

    #region invitation
    /// <summary>
    /// 收到邀请奖励
    /// </summary>
    /// <param name="reward"></param>
    public void Handle_INVITATION_REWARD(C_Reward reward)
    {

    }

    /// <summary>
    /// 通知可领的邀请奖励该变
    /// </summary>
    /// <param name="rewardNum"></param>
    public void Handle_INVITATION_NUM_CHANGE(int rewardNum)
    {

    }
    #endregion

    #region prizeCode
    /// <summary>
    /// 通知兑换奖励码奖励
    /// </summary>
    public void Handle_COUPON_REWARD(C_CouponReward couponReward)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (couponReward.Result == 0)
        {
            // Success is forwarded only when the coupon activity panel exists. Otherwise the reply
            // has no visible effect beyond closing the waiting panel.
            if (UIMain.Instance.theActivityPanel.theCouponActivity != null)
            {
                UIMain.Instance.theActivityPanel.theCouponActivity.OnServerConfirmed(couponReward);
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(couponReward.Result);
        }
    }
    #endregion

    #region recharge
    /// <summary>
    /// 收到首充礼包和赔率信息
    /// </summary>
    /// <param name="rechargeStaticInfo"></param>
    public void Handle_RECHARGE_STATIC(C_RechargeStaticInfo rechargeStaticInfo)
    {

    }
    /// <summary>
    /// 充值奖励信息
    /// </summary>
    /// <param name="rechargeReward"></param>
    public void Handle_RECHARGE_REWARD(C_RechargeReward rechargeReward)
    {

    }
    /// <summary>
    /// 累计充值增加
    /// </summary>
    /// <param name="newValue"></param>
    public void Handle_RECHARGE_TOTALCHARGE_CHANGE(int newValue)
    {

    }
    #endregion

    #region notice
    /// <summary>
    /// 公告
    /// </summary>
    /// <param name="msg"></param>
    public void Handle_NOTICE(string msg)
    {
        GameMain.instance.LeaveWaitServerPanel();
        NoticePanel noticePanel = UIMain.Instance.theNoticePanel;
        // Two-character "\\n" sequences in the text become real line breaks. For example, "a\\nb"
        // is shown on two lines.
        noticePanel.EnterPanel(msg.Replace("\\n", "\n"));
    }
    /// <summary>
    /// 收到最新公告
    /// </summary>
    public void Handle_NOTICE_ADD(C_Notice notice)
    {

    }

    /// <summary>
    /// 广播
    /// </summary>
    /// <param name="worldBroadcast"></param>
    // 全部广播,弹出来的;登陆游戏时发;【区别于跑马灯形式】
    public void Handle_BROADCAST(C_WorldBroadcast worldBroadcast)
    {
        // Broadcast data is kept in GameData only. This handler does not touch the UI.
        GameData.Instance.ReceiveBroadCastInfo(worldBroadcast);
    }

    /// <summary>
    /// 收到最新广播
    /// </summary>
    public void Handle_BROADCAST_ADD(C_Broadcast broadcast)
    {
        GameData.Instance.Handle_Broadcast_Add(broadcast);
    }

    /// <summary>
    /// 收到广播删除
    /// </summary>
    /// <param name="broadcastId"></param>
    public void Handle_BROADCAST_REMOVE(int broadcastId)
    {
        GameData.Instance.Handle_Broadcast_Remove(broadcastId);
    }
    #endregion

    #region vitality
    /// <summary>
    /// 每日任务信息
    /// </summary>
    /// <param name="vitalityInfo"></param>
    public void Handle_VITALITY_INFO(C_VitalityInfo vitalityInfo)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (vitalityInfo.result == 0)
        {
            // When the task list is not yet showing, the normal fade is used. When it is already
            // showing, the variant named WithOutPushToUIStateStack is used, so a refresh re-enters
            // the state instead of fading to it again the normal way.
            if (UIMain.Instance.RecentUISTate != UIState.DailyTaskListState)
            {
                UIMain.Instance.FadeToUIState(UIState.DailyTaskListState);
            }
            else
            {
                UIMain.Instance.FadeToUIStateWithOutPushToUIStateStack(UIState.DailyTaskListState);
            }
            // Applied after the state change, so the list panel that is being shown gets the data.
            UIMain.Instance.theDailyTaskListPanel.ApplyInfo(vitalityInfo);
        }
        else
        {
            HelperTools.HandleErrorMessge(vitalityInfo.result);
        }
    }
    /// <summary>
    /// 能领的活力奖励
    /// </summary>
    /// <param name="vitalityReward"></param>
    public void Handle_VITALITY_REWARD(C_VitalityGetReward vitalityReward)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (vitalityReward.result == 0)
        {
            // The reward popup is shown first, then the task list is told the claim succeeded.
            UIMain.Instance.PopUpGetItemPanel(vitalityReward.reward);
            UIMain.Instance.theDailyTaskListPanel.OnClaimRewardServerConfirm();
        }
        else
        {
            HelperTools.HandleErrorMessge(vitalityReward.result);
        }
    }
    /// <summary>
    /// 提示活力可用数量
    /// </summary>
    /// <param name="alertNum"></param>
    public void Handle_VITALITY_ALERT_NUM(int alertNum)
    {
        // Only the count is stored. No UI is refreshed from this message.
        GameData.Instance.availableDailyTaskNum = alertNum;
    }
    /// <summary>
    /// 通知活力改变
    /// </summary>
    /// <param name="change"></param>
    public void Handle_VITALITY_CHANGE(C_VitalityChange change)
    {

    }
    #endregion

    #region sevenDayTarget
    /// <summary>
    /// 收到七日活动最近天数
    /// </summary>
    public void Handle_SevenDayTarget_Day(int recentSevenDayTargetDay, int finishDay, int rewardDay)
    {
        // finishDay is stored in sevenDayTargetTargetDay.
        GameData.Instance.sevenDayTargetRecentDay = recentSevenDayTargetDay;
        GameData.Instance.sevenDayTargetTargetDay = finishDay;

        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            // In the main scene an open seven-day target view is closed to the main state, and
            // then the related buttons are updated from the new days.
            if (UIMain.Instance.RecentUISTate == UIState.SevenDayTargetState)
            {
                UIMain.Instance.FadeToUIState(UIState.MainState);
            }
            UIMain.Instance.UpdateSevenDayTargetAndAgeBtnState();
        }
    }
    #endregion

    #region achievement
    /// <summary>
    /// 成就信息
    /// </summary>
    /// <param name="achievementInfo"></param>
    public void Handle_Achievement_Info(C_AchievementInfo achievementInfo)
    {
        GameMain.instance.LeaveWaitServerPanel();

        // The achievement view is entered and filled before the tutorial step advances.
        UIMain.Instance.FadeToUIState(UIState.AchievementState);
        UIMain.Instance.theAchievementPanel.ApplyInfo(achievementInfo);
        TutorialManager.Instance.OnTutorialStep();
    }

    /// <summary>
    /// 成就达成
    /// </summary>
    /// <param name="achievementReach"></param>
    public void Handle_Achievement_Reach(C_AchievementReach achievementReach)
    {

    }
    #endregion

    #region mining
    public void Handle_Mine_Response(C_MineResponse mineResponse)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (mineResponse.result == 0)
        {
            Debug.Log("mineResponse.mineTimes :" + mineResponse.mineTimes);
            // accumulatedTimes is stored as todayMineTimes and mineTimes is stored as mineTimes.
            // Level and counts are written before the mining panel confirms, so OnServerConfirm
            // sees the new values.
            GameData.Instance.playerInfo.mineInfo.todayMineTimes = mineResponse.accumulatedTimes;
            GameData.Instance.playerInfo.mineInfo.level = mineResponse.level;
            GameData.Instance.playerInfo.mineInfo.mineTimes = mineResponse.mineTimes;

            UIMain.Instance.theMiningPanel.OnServerConfirm(mineResponse);
            TutorialManager.Instance.OnTutorialStep();
        }
        else
        {
            HelperTools.HandleErrorMessge(mineResponse.result);
        }
    }

    public void Handle_Mine_ManulRest(C_ResetMinerResponse response)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0)
        {
            Debug.Log("response.battleTimes :" + response.battleTimes);
            Debug.Log("GameData.Instance.playerInfo.mineInfo.todayMineTimes :" + GameData.Instance.playerInfo.mineInfo.todayMineTimes);
            Debug.Log("GameData.Instance.playerInfo.mineChallengeInfo.ID :" + GameData.Instance.playerInfo.mineChallengeInfo.ID);
            Debug.Log("GameData.Instance.playerInfo.mineChallengeInfo.totalTimes :" + GameData.Instance.playerInfo.mineChallengeInfo.totalTimes);

            // The battle count comes from the server, while todayMineTimes is zeroed locally.
            // ApplyInfo takes no arguments, so it runs last to redraw from the updated data.
            GameData.Instance.playerInfo.mineChallengeInfo.battleTimes = response.battleTimes;
            GameData.Instance.playerInfo.mineInfo.todayMineTimes = 0;

            UIMain.Instance.theMiningPanel.ApplyInfo();
        }
        else
        {
            HelperTools.HandleErrorMessge(response.result);
        }
    }
    #endregion

    #region smith
    /// <summary>
    /// 全部熔炼返回结果
    /// </summary>
    public void Handle_BlackSmith_Melt(C_MeltResponse response)
    {
        Debug.LogError("Handle_BlackSmith_Melt");
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0)
        {
            // The melt rewards are passed to the smelt panel as-is. This handler does not change
            // any player data.
            UIMain.Instance.theSmeltPanel.ApplyMeltReward(response);
        }
        else
        {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    /// <summary>
    /// 全部重生返回结果
    /// </summary>
    public void Handle_BlackSmith_Rebirth(C_RebirthResponse rebirthResponse)
    {
        Debug.LogError("NetReceiver Handle_BlackSmith_Rebirth called");
        GameMain.instance.LeaveWaitServerPanel();
        if (rebirthResponse.result == 0)
        {
            //刷新重生道具属性
            if (rebirthResponse.rebirthItemList[0].rebirthType == 1)
            {
                for (int j = 0; j < GameData.Instance.playerInfo.notEquipppedWeaponList.Count; j++)
                {
                    // The loop does not stop at the first match, so every unequipped weapon whose
                    // ItemID equals the reborn id is reset.
                    if (GameData.Instance.playerInfo.notEquipppedWeaponList[j].ItemID == rebirthResponse.rebirthItemList[0].id)
                    {
                        EquipmentConfigManger.EquipmentConfig itemConfig = EquipmentConfigManger.GetEquipmentConfig(GameData.Instance.playerInfo.notEquipppedWeaponList[j].ItemID);

                        for (int k = 0; k < GameData.Instance.playerInfo.notEquipppedWeaponList[j].gemSlotList.Count; k++)
                        {
                            // Every gem slot and both mystery stone ids become -1. The weapon goes
                            // back to level 1 and rank 1 with its config's startRaise, and its
                            // alchemy attributes are cleared.
                            GameData.Instance.playerInfo.notEquipppedWeaponList[j].gemSlotList[k] = -1;
                        }
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].mysteryStoneID1 = -1;
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].mysteryStoneID2 = -1;
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].gemAbility = new C_WeaponAbility();
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].LV = 1;
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].raise = itemConfig.startRaise;
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].rank = 1;
                        GameData.Instance.playerInfo.notEquipppedWeaponList[j].alchemyAttribute.Clear();

                        // The sasayaki mark is re-checked for each weapon right after it is reset.
                        GameData.Instance.theSasayakiSystem.CheckSingleCWeaponSasayakiMark(GameData.Instance.playerInfo.notEquipppedWeaponList[j]);
                    }
                }
            }
            else
            {
                for (int j = 0; j < GameData.Instance.playerInfo.retinueList.Count; j++)
                {

                    // Only retinues with relatedFormationID -1 are reset. A matching id on a
                    // retinue with any other relatedFormationID is left unchanged.
                    if (GameData.Instance.playerInfo.retinueList[j].relatedFormationID == -1 && GameData.Instance.playerInfo.retinueList[j].ItemID == rebirthResponse.rebirthItemList[0].id)
                    {
                        RetinueConfigManger.RetinueConfig itemConfig = RetinueConfigManger.GetRetinueConfig(GameData.Instance.playerInfo.retinueList[j].ItemID);

                        for (int k = 0; k < GameData.Instance.playerInfo.retinueList[j].runeInSlotList.Count; k++)
                        {

                            GameData.Instance.playerInfo.retinueList[j].runeInSlotList[k] = -1;
                        }
                        GameData.Instance.playerInfo.retinueList[j].runeAbility = new C_WeaponAbility();
                        // Level and raise come from the retinue config's startLevel and
                        // startRaise, not fixed values.
                        GameData.Instance.playerInfo.retinueList[j].LV = itemConfig.startLevel;
                        GameData.Instance.playerInfo.retinueList[j].raise = itemConfig.startRaise;
                        GameData.Instance.playerInfo.retinueList[j].rank = 1;
                        GameData.Instance.playerInfo.retinueList[j].specialWeaponID = -1;

                        //清除特殊武器的状态信息
                        int effectiveSpecialRetinueID = GameData.Instance.playerInfo.retinueList[j].specialRetinueID;
                        // Special pairing is cleared on both sides. For example, if this retinue's
                        // specialRetinueID is 7, it is set to -1, and so is specialRetinueID on
                        // every retinue whose ItemID is 7. Values of 0 or less leave the pairing
                        // as it is.
                        if (effectiveSpecialRetinueID > 0)
                        {
                            GameData.Instance.playerInfo.retinueList[j].specialRetinueID = -1;
                            for (int k = 0; k < GameData.Instance.playerInfo.retinueList.Count; k++)
                            {
                                if (GameData.Instance.playerInfo.retinueList[k].ItemID == effectiveSpecialRetinueID)
                                {
                                    GameData.Instance.playerInfo.retinueList[k].specialRetinueID = -1;
                                }
                            }
                        }
                        GameData.Instance.theSasayakiSystem.CheckSingleRetinueSasayakiMark(GameData.Instance.playerInfo.retinueList[j]);
                    }
                }
            }

            UIMain.Instance.theSmeltPanel.ApplyRebornReward(rebirthResponse);
        }
        else
        {
            HelperTools.HandleErrorMessge(rebirthResponse.result);
        }

        // Battle stats and the attribute landmark are recalculated after the result check, so they
        // run even when the server reports an error.
        GameData.Instance.playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
    }
    #endregion

    #region runeEnergyChange
    public void Handle_RuneEnergyChange(double newValue)
    {
        // The rune energy is replaced by the server's value, not added to it.
        GameData.Instance.playerInfo.runeMana = newValue;
    }
    #endregion

    #region onhook
    public void Handle_HangUpBegin(int result, long startTime)
    {

        if (result == 0)
        {
            // The start time is stored only when both playerInfo and hangUpInfo exist. PostProcess
            // runs after the time is set, so it works on the new value.
            if (GameData.Instance.playerInfo != null && GameData.Instance.playerInfo.hangUpInfo != null)
            {
                GameData.Instance.playerInfo.hangUpInfo.currentHangUpTime = startTime;
                GameData.Instance.playerInfo.hangUpInfo.PostProcess();
            }
        }
    }
    public void Handle_HangUpEnd(int result, long currentHangUpTime, long endTime)
    {
        if (result == 0)
        {
            // Unlike the begin handler, this one has no null guards and relies on hangUpInfo
            // existing. The server's current hang-up time is stored, then processed.
            GameData.Instance.playerInfo.hangUpInfo.currentHangUpTime = currentHangUpTime;
            GameData.Instance.playerInfo.hangUpInfo.PostProcess();
        }
    }
    public void Handle_HangUpBagReveive(C_HangUpBagReceive result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        Debug.LogError("Handle_HangUpBagReveive called");
        if (result.result == 0)
        {
            List<C_Item> totalObtainedItem = new List<C_Item>();

            // The received items are gathered into a new list for the on-hook panel before the
            // local hang-up bag is cleared.
            totalObtainedItem.AddRange(result.itemList);

            GameData.Instance.playerInfo.hangUpPackageItemList.Clear();

            // All accumulated gold, exp, kill and chest counters are zeroed, because the server
            // has paid them out.
            GameData.Instance.playerInfo.hangUpGold = 0;
            GameData.Instance.playerInfo.hangUpExp = 0;
            GameData.Instance.playerInfo.hangUpKilledMonsterNum = 0;
            GameData.Instance.playerInfo.hangUpItemNormalChestLevelNum = 0;
            GameData.Instance.playerInfo.hangUpItemRareChestLevelNum = 0;

            // lastCalculationTime is set to the local time in milliseconds and currentHangUpTime
            // to 0.
            GameData.Instance.playerInfo.hangUpInfo.lastCalculationTime = GameTimeManager.instance.Local_MS;
            GameData.Instance.playerInfo.hangUpInfo.currentHangUpTime = 0;


            if (UIMain.Instance.RecentUISTate == UIState.OnHookState)
            {
                UIMain.Instance.theOnHookPanel.OnTakeAllBtnServerConfirmed(totalObtainedItem);
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }
    public void Handle_HangUpItemNumChange(C_HangUpItemNumChange itemNumChange)
    {

        // Each server entry carries an absolute count, which is turned into a change against the
        // stored bag. For example, a stored 3 and an incoming 5 give affectedNum 2, and the entry
        // becomes 5. An id not yet in the bag is added with its whole count.
        for (int i = 0; i < itemNumChange.itemList.Count; i++)
        {
            C_Item tempItem = new C_Item();
            tempItem.ItemID = itemNumChange.itemList[i].ItemID;
            tempItem.Num = itemNumChange.itemList[i].Num;
            // The item's type and chestBoxLevel come from its config, looked up by id.
            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(tempItem.ItemID);
            tempItem.type = itemConfig.itemType;
            int chestBoxLevel = itemConfig.chestBoxLevel;

            bool bFoundItemInList = false;
            double affectedNum = 0;

            for (int k = 0; k < GameData.Instance.playerInfo.hangUpPackageItemList.Count; k++)
            {
                if (GameData.Instance.playerInfo.hangUpPackageItemList[k].ItemID == tempItem.ItemID)
                {
                    affectedNum = tempItem.Num - GameData.Instance.playerInfo.hangUpPackageItemList[k].Num;
                    GameData.Instance.playerInfo.hangUpPackageItemList[k].Num = tempItem.Num;
                    bFoundItemInList = true;
                    // The search stops at the first entry with the same id, so only that entry is
                    // updated.
                    break;
                }
            }
            if (!bFoundItemInList)
            {
                affectedNum = tempItem.Num;
                GameData.Instance.playerInfo.hangUpPackageItemList.Add(tempItem);
            }



            // A chestBoxLevel of 3 adds to the rare chest counter, and any other level adds to the
            // normal one. A lower incoming count gives a negative change and reduces the counter.
            if (chestBoxLevel == 3)
            {
                GameData.Instance.playerInfo.hangUpItemRareChestLevelNum += affectedNum;
            }
            else
            {
                GameData.Instance.playerInfo.hangUpItemNormalChestLevelNum += affectedNum;
            }




        }

        // The on-hook panel is refreshed only in the main scene while that panel's state is
        // active.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            if (UIMain.Instance.RecentUISTate == UIState.OnHookState)
            {
                UIMain.Instance.theOnHookPanel.UpdateInfo();
                UIMain.Instance.theOnHookPanel.UpdateItemNum();
            }
        }


    }
    public void Handle_HangUpGoldChange(double newGoldValue)
    {
        // The hang-up gold is replaced by the server's total. The on-hook panel redraws only if it
        // is the current UI state and UIMain exists.
        GameData.Instance.playerInfo.hangUpGold = newGoldValue;
        if (UIMain.Instance != null)
        {
            if (UIMain.Instance.RecentUISTate == UIState.OnHookState)
            {
                UIMain.Instance.theOnHookPanel.UpdateInfo();
            }
        }
    }
    public void Handle_HangUpExpChange(double newExpValue)
    {
        // Same as the gold handler, for accumulated hang-up exp.
        GameData.Instance.playerInfo.hangUpExp = newExpValue;
        if (UIMain.Instance != null)
        {
            if (UIMain.Instance.RecentUISTate == UIState.OnHookState)
            {
                UIMain.Instance.theOnHookPanel.UpdateInfo();
            }
        }
    }

    public void Handle_HangUpMonsterNumChange(int monsterNum)
    {
        // Same as the gold handler, for the killed-monster count.
        GameData.Instance.playerInfo.hangUpKilledMonsterNum = monsterNum;
        if (UIMain.Instance != null)
        {
            if (UIMain.Instance.RecentUISTate == UIState.OnHookState)
            {
                UIMain.Instance.theOnHookPanel.UpdateInfo();
            }
        }
    }
    #endregion

    /// <summary>
    /// 功能解锁相关
    /// </summary>
    /// <param name="inputFunctionUnlock"></param>
    public void Handle_FunctionLock(C_FunctionUnlock inputFunctionUnlock)
    {
        // This merges incoming unlock flags into the stored list by functionID. Each incoming
        // entry overwrites isUnlocked on every stored entry with the same id, because the inner
        // loop does not stop. Ids not present yet are appended. Stored entries absent from the
        // message keep their value, and an empty message changes nothing.
        for (int i = 0; i < inputFunctionUnlock.functionUnlockItemList.Count; i++)
        {
            bool b_found = false;
            for (int j = 0; j < GameData.Instance.functionUnlock.functionUnlockItemList.Count; j++)
            {
                if (GameData.Instance.functionUnlock.functionUnlockItemList[j].functionID == inputFunctionUnlock.functionUnlockItemList[i].functionID)
                {
                    GameData.Instance.functionUnlock.functionUnlockItemList[j].isUnlocked = inputFunctionUnlock.functionUnlockItemList[i].isUnlocked;
                    b_found = true;
                }
            }

            if (!b_found)
            {
                GameData.Instance.functionUnlock.functionUnlockItemList.Add(new C_FunctionUnlockItem(inputFunctionUnlock.functionUnlockItemList[i].functionID, inputFunctionUnlock.functionUnlockItemList[i].isUnlocked));
            }
        }
    }
}
