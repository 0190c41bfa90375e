/*
 * Receives decoded server replies for gift activities, guild (union) features, weapon enchanting,
 * order creation and chat, and turns each into client state changes and UI calls. Most handlers
 * first call GameMain.instance.LeaveWaitServerPanel, then branch on a result code where 0 means
 * success: success writes into GameData.Instance (player union info, the unionDetailCache, weapon
 * enchant lists) and then notifies the matching UIMain or BattleManager view, while a non-zero
 * code usually goes to HelperTools.HandleErrorMessge. Handlers that take no result code, such as
 * member, applicant, exp and chat updates, do not touch the wait panel and only patch cached
 * state. The unionDetailCache filled by HandleUnionDetail is the shared guild snapshot that later
 * handlers edit in place.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class NetReceiverHandler {

    /// <summary>
    /// Nothing is stored in GameData here; on success the whole response goes to the VIP weekly
    /// reward activity, which applies the claim itself.
    /// </summary>
    public void HandleWeeklyGiftClaimRewardResponse(C_WeeklyGiftResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.theActivityPanel.theVIPWeeklyRewardActivity.OnServerConfirmed(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    /// <summary>
    /// No result code is checked; the daily gift info is handed straight to the activity panel,
    /// which opens the VIP daily gift view with it.
    /// </summary>
    public void HandleDailyGiftInfo(C_DailyGift response) {
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theActivityPanel.EnterVIPDailyGiftActivityPanel(response);
    }

    /// <summary>
    /// Same shape as the weekly claim handler, but routed to the VIP daily reward activity.
    /// </summary>
    public void HanldeDailyGiftClaimRewardResponse(C_DailyGiftResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.theActivityPanel.theVIPDailyRewardActivity.OnServerConfirmed(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    /// <summary>
    /// Like the daily gift info handler, no result code is checked before the once-gift view is
    /// opened.
    /// </summary>
    public void HandleOnceGiftInfo(C_OnceGift response) {
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theActivityPanel.EnterVIPOnceGiftActivityPanel(response);
    }

    /// <summary>
    /// Stores the boss info in GameData first and only then starts loading the fixed "Stage001_2"
    /// battle scene, so the stored info is already in place when loading begins.
    /// </summary>
    public void HandleGuildBossBegin(C_GuildBossBegin response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            GameData.Instance.unionBossInfo = response.bossInfo;
            LoadingManager.Instance.StartLoadBattleSceneForGuildBoss("Stage001_2");
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleGuildBossEnd(C_GuildBossEnd result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            Debug.LogError("HandleGuildBossEnd result.challengeTimes = " + result.challengeTimes);
            // The server's remaining challenge count overwrites the local value rather than being
            // decremented here.
            GameData.Instance.playerInfo.unionInfo.bossChallengeTimes = result.challengeTimes;
            string battleResult = LSCManager.GetLS(LSInfo.战斗结果);
            string msg = LSCManager.GetLS(LSInfo.公会boss战结束信息_0_1_2);
            // The localized message is formatted with {0} = new damage passed through
            // TranslateDoubleToGString, {1} = contribution points and {2} = union gold. The
            // main-scene load is passed to the box, not called here, so leaving the battle scene
            // is left to the box.
            BattleManager.Instance.PopUpSingelBtnMessageBox(
                battleResult,
                string.Format(msg, HelperTools.TranslateDoubleToGString(result.newDamage), result.contributionPoints, result.unionGold),
                LoadingManager.Instance.StartLoadMainSceneFadeToGuildBoss);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleGuildBossRewardInfo(C_GuildBossRewardInfo response) {
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.OnUnionBossRewardServerResponse(response);
    }

    public void HandleGuildBossGetReward(C_GuildBossGetRewardResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            List<C_Item> itemList = new List<C_Item>();
            // Union gold is shown as a C_Item built on the spot with type and ItemID 24 and Num
            // equal to the gold; it is added only when positive, so a reply with 0 gold shows no
            // gold entry.
            if (response.unionGold > 0) {
                C_Item unionGoldItem = new C_Item();
                unionGoldItem.type = 24;
                unionGoldItem.ItemID = 24;
                unionGoldItem.Num = response.unionGold;
                itemList.Add(unionGoldItem);
            }
            // The reward item is included only when its ID is above 0; with 0 gold and ID 0 the
            // list stays empty but is still passed to the popup.
            if (response.rewardItem.ID > 0) {
                itemList.Add(response.rewardItem.item);
            }
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(itemList);
            // The claimed flags come from the same response: the box flag depends on boxID alone,
            // not on whether rewardItem was shown, and the gold flag mirrors the gold check above.
            if (response.boxID > 0) {
                GameData.Instance.playerInfo.unionInfo.bossBoxClaimed = true;
            }
            if (response.unionGold > 0) {
                GameData.Instance.playerInfo.unionInfo.bossUnionGoldClaimed = true;
            }
            // The reward root is told after GameData flags are set, so it sees the claimed state.
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.rewardRoot.OnClaimUnionRewardServerConfirmed(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    /// <summary>
    /// Only the one enchant slot whose ID matches the response is rewritten; type and value are
    /// copied into the existing entry and the list itself keeps its order and length.
    /// </summary>
    public void HandleWeaponEnchantRefresh(C_WeaponEnchantRefresh response) {
        Debug.LogError("HandleWeaponEnchantRefresh called response " + response.enchantInfo.ID + " type = " + response.enchantInfo.type + " value = " + response.enchantInfo.value);
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            C_Weapon weapon = GameData.Instance.playerInfo.GetWeapon(response.weaponID);
            // The loop does not stop at the first hit, so every entry with the matching ID is
            // updated; with no match the list stays as it was but the refresh steps still run.
            for (int i = 0; i < weapon.enchantInfoList.Count; i++) {
                if (weapon.enchantInfoList[i].ID == response.enchantInfo.ID) {
                    weapon.enchantInfoList[i].type = response.enchantInfo.type;
                    weapon.enchantInfoList[i].value = response.enchantInfo.value;
                }
            }
            // After the change the enchant panel is redrawn, battle stats are recomputed, and
            // SetLandMark then receives the player info with the recalculated stats.
            UIMain.Instance.theEnchantPanel.Refresh();
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleWeaponEnchantTempChange(C_WeaponEnchantChange response) {
        // The pending enchant result is only parked in playerInfo; the weapon's enchant list is
        // not changed and the wait panel is left as it is.
        GameData.Instance.playerInfo.tempWeaponEnchant = response;
    }

    public void HandleWeaponEnchantAllRefresh(C_WeaponEnchantRefreshAll response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            C_Weapon weapon = GameData.Instance.playerInfo.GetWeapon(response.weaponId);
            // Unlike the single refresh, the whole enchant list is replaced: Clear followed by
            // AddRange leaves exactly the response's entries in the response's order.
            weapon.enchantInfoList.Clear();
            weapon.enchantInfoList.AddRange(response.enchantInfoList);
            UIMain.Instance.theEnchantPanel.Refresh();
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleJLCreateOrderResponse(int result, string submitTime) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0) {

        } else {
            HelperTools.HandleErrorMessge(result);
        }

    }

    public void HandleMZCreateOrderResponse(string sign) {
    }


    public void HandleVIVOCreateOrderResponse(string orderNumber, string accessKey) {
        GameMain.instance.LeaveWaitServerPanel();
    }

    public void handleJZCreateOrderResponse(string sign) {
        GameMain.instance.LeaveWaitServerPanel();
    }

    /// <summary>
    /// Same shape as the other gift claims, routed to the VIP single-time reward activity.
    /// </summary>
    public void HandleOnceGiftClaimRewardResponse(C_OnceGiftResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.theActivityPanel.theVIPSingleTimeRewardActivity.OnServerConfirmed(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionList(C_UnionListResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            // The fade to the guild panel runs before the panel switches to not-in-guild mode with
            // the returned list.
            UIMain.Instance.FadeToGuildPanelServerConfirmed();
            UIMain.Instance.theGuildPanel.ShiftToNotInGuildModeImpl(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionDetail(C_UnionDetailResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.FadeToGuildPanelServerConfirmed();
            // ShiftToInGuildModeImpl takes no argument, so the detail is written into
            // unionDetailCache before it is called.
            GameData.Instance.unionDetailCache = response.unionDetail;
            UIMain.Instance.theGuildPanel.ShiftToInGuildModeImpl();
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionMessage(C_UnionMessageResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.theGuildPanel.OnGetUnionMessage(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    /// <summary>
    /// Updates the cached rank of the member with this ID; the change is applied only while the
    /// guild panel and its in-guild root exist, otherwise it is dropped.
    /// </summary>
    public void HandleUnionMemberChange(int memberID, int memberNewType, int action) {
        if (UIMain.Instance.theGuildPanel != null && UIMain.Instance.theGuildPanel.alreadyInGuildRoot != null) {
            for (int i = 0; i < GameData.Instance.unionDetailCache.memberList.Count; i++) {
                if (GameData.Instance.unionDetailCache.memberList[i].id == memberID) {
                    GameData.Instance.unionDetailCache.memberList[i].type = memberNewType;
                }
            }
        }
    }

    /// <summary>
    /// Level and exp are written only when a union detail has been cached; without a cache the
    /// update is ignored and the panel is not touched.
    /// </summary>
    public void HandleUnionExpChange(C_UnionExpChange response) {
        if (GameData.Instance.unionDetailCache != null) {
            GameData.Instance.unionDetailCache.unionLevel = response.level;
            GameData.Instance.unionDetailCache.unionExp = response.exp;
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.UpdateUnionExp();
        }
    }

    public void HandleUnionCreateResponse(C_UnionCreateResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        Debug.LogError("response = " + response.id + " name " + response.name + " icon = " + response.icon);
        if (response.result == 0) {
            // The new union ID is recorded in the player's union info before the panel is told, so
            // the player counts as a member from this point.
            GameData.Instance.playerInfo.unionInfo.unionID = response.id;
            UIMain.Instance.theGuildPanel.OnCreateGuildServerConfirmed(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionSearchResponse(C_UnionSearchResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.theGuildPanel.OnSearchGuildServerConfirmed(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionApply(C_UnionApplyResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            // Action 0 records an application to union response.id, any other action withdraws it.
            // The Contains guard keeps the list free of duplicates: with [5], id 5 and action 0
            // leaves [5], while action 1 leaves [].
            if (response.action == 0) {
                if (!GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Contains(response.id)) {
                    GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Add(response.id);
                }
            } else {
                if (GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Contains(response.id)) {
                    GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Remove(response.id);
                }
            }
            // The not-in-guild root is notified only when the guild panel exists; the apply list
            // is updated either way.
            if (UIMain.Instance.theGuildPanel != null) {
                UIMain.Instance.theGuildPanel.notInGuildRoot.OnUnionApplyServerConfirmed(response);
            }
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionApplyRequest(C_UnionMemeber newApplicant, int action) {
        if (GameData.Instance.unionDetailCache != null) {
            // Action 0 adds the applicant unless an entry with the same ID is already in the
            // request list; action 1 removes one entry; any other action changes nothing.
            if (action == 0) {
                bool alreadyHave = false;
                for (int i = 0; i < GameData.Instance.unionDetailCache.requestMemeberList.Count; i++) {
                    if (GameData.Instance.unionDetailCache.requestMemeberList[i].id == newApplicant.id) {
                        alreadyHave = true;
                    }
                }
                if (!alreadyHave) {
                    GameData.Instance.unionDetailCache.requestMemeberList.Add(newApplicant);
                }
            } else if (action == 1) {
                // The search keeps the last matching index, so only that one entry is removed even
                // if the ID appears twice.
                int index = -1;
                for (int i = 0; i < GameData.Instance.unionDetailCache.requestMemeberList.Count; i++) {
                    if (GameData.Instance.unionDetailCache.requestMemeberList[i].id == newApplicant.id) {
                        index = i;
                    }
                }
                if (index > -1) {
                    GameData.Instance.unionDetailCache.requestMemeberList.RemoveAt(index);
                }
            }
        }
    }

    public void HandleUnionApplyProcess(C_UnionApplyProcessResponse result, bool leaveServerWait) {
        Debug.LogError("HandleUnionApplyProcess called action = " + result.action + " ID = " + result.ID + " unionID = " + result.unionID + " result = " + result.result + " leaveServerWait = " + leaveServerWait);
        // When leaveServerWait is false the call skips the wait panel, error handling and the
        // applicant UI, and only applies a successful result to cached state.
        if (leaveServerWait) {
            GameMain.instance.LeaveWaitServerPanel();
        }
        if (result.result == 0) {
            // Guild side: if this player belongs to the union in the reply and its detail is
            // cached, action 0 moves the applicant from the request list into the member list and
            // other actions just drop the request.
            if (GameData.Instance.playerInfo.unionInfo.unionID > 0 &&
                GameData.Instance.playerInfo.unionInfo.unionID == result.unionID && GameData.Instance.unionDetailCache != null) {
                if (result.action == 0) {
                    GameData.Instance.unionDetailCache.ShiftRequestMemeberToMemberList(result.ID);
                } else {
                    GameData.Instance.unionDetailCache.RemoveFromRequestMemeberList(result.ID);
                }
            }
            // Player side: if this player had applied to that union, action 0 makes it the
            // player's union and clears every other pending application; other actions remove only
            // this one application.
            if (GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Contains(result.unionID)) {
                if (result.action == 0) {
                    GameData.Instance.playerInfo.unionInfo.unionID = result.unionID;
                    GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Clear();
                } else {
                    if (GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Contains(result.unionID)) {
                        GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Remove(result.unionID);
                    }
                }
            }
        } else if(leaveServerWait){
            HelperTools.HandleErrorMessge(result.result);
            GameData.Instance.unionDetailCache.RemoveFromRequestMemeberList(result.ID);
        }
        // The applicant root is notified for both success and failure when this call came with
        // leaveServerWait.
        if (leaveServerWait) {
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.unionApplicantRoot.OnServerConfirmed(result);
        }
    }

    public void HandleUnionKickMember(int result, int memberID) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0) {
            // The last member entry with this ID is removed from the cache; if none matches the
            // cache stays as is but the affair root is still notified.
            int index = -1;
            for (int i = 0; i < GameData.Instance.unionDetailCache.memberList.Count; i++) {
                if (GameData.Instance.unionDetailCache.memberList[i].id == memberID) {
                    index = i;
                }
            }
            if (index >= 0) {
                GameData.Instance.unionDetailCache.memberList.RemoveAt(index);
            }
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.OnKickMemberServerResponse(memberID);
        } else {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void HandleUnionKickMemberInform(int memberID) {
        // When the kicked ID is this player, unionID is set to -1, the same value retire and quit
        // use, and the cached member list is left alone.
        if (GameData.Instance.playerInfo.ID == memberID) {
            GameData.Instance.playerInfo.unionInfo.unionID = -1;
        } else {
            int index = -1;
            // For another member, the entry is removed only when a cache exists and contains that
            // ID.
            if (GameData.Instance.unionDetailCache != null) {
                for (int i = 0; i < GameData.Instance.unionDetailCache.memberList.Count; i++) {
                    if (GameData.Instance.unionDetailCache.memberList[i].id == memberID) {
                        index = i;
                    }
                }
            }
            if (index > -1) {
                GameData.Instance.unionDetailCache.memberList.RemoveAt(index);
            }
        }
    }

    public void HandleUnionRetire(int result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0) {
            // The player's unionID is reset to -1 before the affair root reacts to leaving.
            GameData.Instance.playerInfo.unionInfo.unionID = -1;
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.OnRetireServerResponse();
        } else {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void HandleUnionDonateResponse(C_UnionDonateResponse result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            List<string> messageList = new List<string>();
            // The critical label, when present, is placed first, followed by the progress and exp
            // lines, so the popup shows them in that order.
            if (result.isCritical) {
                messageList.Add(LSCManager.GetLS(LSInfo.暴击));
            }
            messageList.Add(string.Format(LSCManager.GetLS(LSInfo.获得捐献进度_), result.gottenProcess));
            messageList.Add(string.Format(LSCManager.GetLS(LSInfo.获得公会经验_), result.gottenExp));
            AttributeChangeManager.PopUpStringLabel(messageList, null);
            // The gold popup is always built here, even when unionGold is 0, unlike the boss
            // reward handler, which skips zero gold.
            C_Item unionGoldItem = new C_Item();
            unionGoldItem.ItemID = 24;
            unionGoldItem.type = 24;
            unionGoldItem.Num = result.unionGold;
            List<C_Item> itemList = new List<C_Item>();
            itemList.Add(unionGoldItem);
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(itemList);
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAltarRoot.OnDonateServerConfirmed(result);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleUnionDonateGetRewardResponse(C_UnionDonateGetRewardResponse result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            Debug.LogError("HandleUnionDonateGetRewardResponse not Implemented");
            // The reward items go to the get-item panel before the altar root is told the claim
            // went through.
            UIMain.Instance.PopUpGetItemPanel(result.rewardItemList);
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAltarRoot.OnDonateClaimRewardServerConfirmed(result);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleUnionDonateGetInfo(C_UnionDonateInfoResponse result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.HandleUnionDonateGetInfo(result);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// No result code is checked; the boss list goes straight to the guild boss root.
    /// </summary>
    public void HandleUnionBossGetInfo(C_UnionBossList result) {
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.OnUnionBossInfoServerResponse(result);

    }

    public void HandleUnionBossSetTarget(C_UnionBossSetTargetResponse result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.OnSetTargetServerConfirmed(result);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleUnionQuit(C_UnionMemberQuitResponse result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            GameData.Instance.playerInfo.unionInfo.unionID = -1;
            // Besides clearing unionID, the quit time from the server is stored so the client
            // keeps the server's value for it.
            GameData.Instance.playerInfo.unionInfo.lastQuitTime = result.lastQuitTime;
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.OnQuitServerResponse();
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleUnionVicePresidentChange(C_UnionViceChairmenResponse result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.OnAppointViceMasterResponse(result);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleUnionImpeach(int result, int chairmanID) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0) {
            // On success only the guild root's state is reset to MainState and a confirmation box
            // is shown; no cached member data is changed here.
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.RecentState = GuildPanelAlreadyInGuildRoot.GuildState.MainState;
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.弹劾), LSCManager.GetLS(LSInfo.弹劾帮主成功));
        } else {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void HandleUnionChairmanDemise(int result, int memberID, int chairmanID) {
        Debug.LogError("memberID = " + memberID + " chairmanID = " + chairmanID);
        Debug.LogError("GameData.Instance.playerInfo.ID = " + GameData.Instance.playerInfo.ID);
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0) {
            // The entry matching chairmanID gets type 2 and the one matching memberID gets type 0;
            // because of the else-if, an entry matching both IDs ends up with type 2.
            for (int i = 0; i < GameData.Instance.unionDetailCache.memberList.Count; i++) {
                if (GameData.Instance.unionDetailCache.memberList[i].id == chairmanID) {
                    GameData.Instance.unionDetailCache.memberList[i].type = 2;
                } else if (GameData.Instance.unionDetailCache.memberList[i].id == memberID) {
                    GameData.Instance.unionDetailCache.memberList[i].type = 0;
                }
            }

            // The affair view is redrawn only when the UI is in GuildState and this player is the
            // one whose ID was passed as chairmanID.
            if (UIMain.Instance.RecentUISTate == UIState.GuildState && GameData.Instance.playerInfo.ID == chairmanID) {
                UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.ApplyInfo();
            }
        } else {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void HandleUnionInfoChange(C_UnionInfoChange response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            // Manner 0 replaces the cached notice, 1 the recruitment text; any other manner
            // changes no cached field but the affair root is still notified.
            if (response.manner == 0) {
                GameData.Instance.unionDetailCache.notice = response.content;
            } else if (response.manner == 1) {
                GameData.Instance.unionDetailCache.recruitment = response.content;
            } else if (response.manner == 2) {
                Debug.LogError("Not Implmented");
            } else {
                Debug.LogError("EpicFail");
            }

            if (UIMain.Instance.theGuildPanel != null) {
                UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.OnUnionInfoChangeServerConfirmed(response);
            }
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleUnionGuildShop(C_GuildShop response) {
        GameMain.instance.LeaveWaitServerPanel();
        // No result code is checked; the shop data is passed directly to the guild shop root.
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildShopRoot.OnEnterUnionShopServerConfirmed(response);
    }

    public void HandleUnionGuildShopBuy(C_GuildShopBuyResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildShopRoot.OnBuyGuildItemServerResponse(response);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleReceiveChatContent(C_ReceiveChatContentResponse response) {
        // Incoming chat is handed to GameData without touching the wait panel.
        GameData.Instance.Handle_ChatContent(response);
    }

    public void HandleEnterMysterCave(List<int> activatedList) {
        GameMain.instance.LeaveWaitServerPanel();
        // The age effect is applied from the activated list before the UI fades into the cave
        // exploration state.
        MysteryCaveConfigManager.ApplyAgeEffect(activatedList);
        UIMain.Instance.FadeToUIState(UIState.EnchantingRockCaveExplorationState);
    }

    public void HandleReceiveChatResult(C_SendChatResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0) {
            ChatPanel panel = UIMain.Instance.theChatPanel;
            if (panel == null) {
                Debug.LogError("聊天界面突然消失！！！");
            } else {
                // The input is refocused only if the chat panel still exists; a missing panel is
                // logged and the message is still recorded.
                panel.FocusTheInput();
            }
            // The player's own message, kept in GameData.playerSendChat, is fed through the same
            // Handle_ChatContent path as incoming chat, so it is shown the same way.
            GameData.Instance.Handle_ChatContent(GameData.Instance.playerSendChat);
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void HandleErrorString(string inputString) {
        GameMain.instance.LeaveWaitServerPanel();
        // The error text is shown through the UI of the current scene: UIMain in the main scene,
        // BattleManager in a stage; in any other scene type only the wait panel is left and
        // nothing is shown.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene) {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.警告), inputString);
        } else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene) {
            BattleManager.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.警告), inputString);
        }
    }
}
