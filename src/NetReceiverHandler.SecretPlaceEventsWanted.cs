/*
 * Applies server replies and pushes for VIP, the secret place tower, ranks, stores, wishes, rules
 * and realm, retinue links, time-limited activities, wanted bosses and the daily reset to the
 * shared GameData and UIMain singletons. The handlers that check a result code mostly follow one
 * shape: GameMain.instance.LeaveWaitServerPanel runs first so the waiting overlay closes on both
 * outcomes, a result of 0 means success, and any other code goes to HelperTools.HandleErrorMessge
 * while the handler changes nothing else. On success, values are written into
 * GameData.Instance.playerInfo before the matching panel is refreshed, so the panel redraws from
 * the new values. Changes that touch combat stats call CalculateBattleInfo and then
 * AttributeChangeManager.SetLandMark. Wanted-boss messages carry an isAuto flag that skips the
 * overlay and the panel updates.
 */
using lanmetia;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class NetReceiverHandler
{
    /// <summary>
    /// Both VIP fields are written before CalculateBattleInfo and the recharge panel refresh run,
    /// so anything those calls read from playerInfo is already current. No result code is checked;
    /// the values are applied as received.
    /// </summary>
    public void HandleVIPExpChange(C_VIPExpChange result)
    {
        GameData.Instance.playerInfo.vipLevel = result.vipLevel;
        GameData.Instance.playerInfo.vipExp = result.vipExp;
        GameData.Instance.playerInfo.CalculateBattleInfo();
        UIMain.Instance.theRechargePanel.ApplyInfo();
    }

    public void HandleFirstRechargeReward(C_FirstRechargeReward result)
    {
        // Called before the result check, so the waiting overlay closes on both success and
        // failure.
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // On success the claimed flag is set and the two first-charge buttons swap: the plain
            // one is shown and the shining one hidden. The reward pop-up and the panel refresh
            // follow.
            GameData.Instance.playerInfo.VIPFirstHasClaimed = true;
            UIMain.Instance.firstChargeBtn.SetActive(true);
            UIMain.Instance.firstChargeShinningBtn.SetActive(false);
            UIMain.Instance.PopUpGetItemPanel(result.rewardItemList);
            UIMain.Instance.theFirstChargeRewardPanel.ApplyInfo();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleSoulChange(int value)
    {
        // The value is stored as an absolute amount and replaces the old one; it is not added to
        // it.
        GameData.Instance.playerInfo.soulPt = value;
    }

    public void HandleBeginSecretPlaceFight(C_BeginSecretPlaceFightResponse result)
    {
        // The log reads result.itemList.Count, so it runs on the response before the result code
        // is checked.
        UnityEngine.Debug.LogWarning("HandleBeginSecretPlaceFight currentFloor = " + result.currentFloor.ToString() + " result.itemList = " + result.itemList.Count.ToString());
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The floor is recorded twice: in the persistent secretPlaceInfo and in
            // recentFightingSecretPlaceFloorID, which refers to the fight about to start.
            GameData.Instance.playerInfo.secretPlaceInfo.currentFloor = result.currentFloor;
            GameData.Instance.recentFightingSecretPlaceFloorID = result.currentFloor;
            // Clearing first keeps drops from an earlier fight out of the list. The server items
            // are copied in, and then one extra entry is appended.
            GameData.Instance.recentFightingSecretPlaceDropItemList.Clear();
            GameData.Instance.recentFightingSecretPlaceDropItemList.AddRange(result.itemList);
            // The appended entry carries result.energy as its Num. For example, 3 server items and
            // energy 40 give a 4-entry list whose last entry has Num 40.
            C_Item c_Item = new C_Item();
            c_Item.ItemID = 13;
            c_Item.type = 13;
            c_Item.Num = result.energy;
            GameData.Instance.recentFightingSecretPlaceDropItemList.Add(c_Item);
            // Scene routing: from the main scene a full battle-scene load starts and the method
            // returns. From a stage scene a quick reload is used. In any other scene type the data
            // above is updated but no scene is loaded.
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                LoadingManager.Instance.StartLoadBattleSceneForSecretPlace("Stage001_2");
                return;
            }
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
            {
                LoadingManager.Instance.QuickLoadBAttleSceneForSecretPlace();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleEndSecretPlaceFight(C_EndSecretPlaceResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        UnityEngine.Debug.LogWarning(string.Concat(new string[]
        {
            "HandleEndSecretPlaceFight called result = ",
            result.result.ToString(),
            " energy = ",
            result.energy.ToString(),
            " nextFloor = ",
            result.nextFloor.ToString(),
            " highestFloor = ",
            result.highestFloor.ToString()
        }));
        // Floors come straight from the response, so currentFloor becomes nextFloor even when that
        // is lower than the floor just fought.
        if (result.result == 0)
        {
            GameData.Instance.playerInfo.secretPlaceInfo.currentFloor = result.nextFloor;
            GameData.Instance.playerInfo.secretPlaceInfo.highestFloor = result.highestFloor;
            // The whole response is kept in endSecretPlaceCache before
            // TriggerActionWaitingForServerConfirm is called. This handler applies no rewards
            // itself.
            GameData.Instance.endSecretPlaceCache = result;
            UIMain.Instance.TriggerActionWaitingForServerConfirm();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleSecretPlaceResetResponse(C_ResetResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // battleTimes comes from the server, but currentFloor is set locally to 1 rather than
            // read from the response. highestFloor is left unchanged.
            GameData.Instance.playerInfo.secretPlaceChallengeInfo.battleTimes = result.battleTimes;
            GameData.Instance.playerInfo.secretPlaceInfo.currentFloor = 1;
            UIMain.Instance.theSecretPlacePanel.ApplyInfo();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleStartAutoUpResponse(C_BeginAutoUpResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // Both floors are applied before the panel refresh and the reward pop-up, so the panel
            // shows the new position when the pop-up opens over it.
            GameData.Instance.playerInfo.secretPlaceInfo.highestFloor = result.highestFloor;
            GameData.Instance.playerInfo.secretPlaceInfo.currentFloor = result.nextFloor;
            UIMain.Instance.theSecretPlacePanel.ApplyInfo();
            UIMain.Instance.theSecretPlacePanel.PopUpReward(result);
            // After the floors change, the CWeapon Sasayaki marks are rechecked and then the
            // alerts are updated.
            GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
            UIMain.Instance.UpdateAlerts();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Receives only a bare result code and never calls LeaveWaitServerPanel. On 0 the daily mine
    /// count is zeroed and a localized self-disappearing pop-up is shown.
    /// </summary>
    public void HandleMineReset(int result)
    {
        if (result == 0)
        {
            GameData.Instance.playerInfo.mineInfo.todayMineTimes = 0;
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.今日挖矿次数重置));
        }
        else
        {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void HandleRankChange(C_RankChange result)
    {
        if (GameData.Instance.playerInfo == null)
        {
            UnityEngine.Debug.LogError("GameData.Instance.playerInfo == null");
        }
        // Dispatches on result.type: 1 sets damageLadderRank, 2 sets the arena rank, 6 sets
        // skillBattleRank, and 8 only logs. Any other type changes nothing.
        if (result.type == 1)
        {
            GameData.Instance.playerInfo.damageLadderRank = result.rank;
        }
        else if (result.type == 2)
        {
            // If arenaInfo is null, the arena rank is skipped with a log, but the panel check
            // below still runs.
            if (GameData.Instance.playerInfo.arenaInfo != null)
            {
                GameData.Instance.playerInfo.arenaInfo.rank = result.rank;
            }
            else
            {
                UnityEngine.Debug.LogError("Skip the RankChange for arena");
            }
            // The two arena panels are refreshed only when UIMain exists and the current UI state
            // is ArenaState. Otherwise only the stored rank changes.
            if (UIMain.Instance != null && UIMain.Instance.RecentUISTate == UIState.ArenaState)
            {
                UIMain.Instance.theArenaPanel.RefreshRank();
                UIMain.Instance.theArenaPanel.theArenaRankingPanel.RefreshRank();
            }
        }
        else if (result.type == 6)
        {
            GameData.Instance.playerInfo.skillBattleRank = result.rank;
        }
        else if (result.type == 8)
        {
            UnityEngine.Debug.LogError("NotImplemented HandleRankChange result Type == " + 8);
        }
    }

    public void HandleSecretStoreRefreshResponse(C_SecretStoreRefreshResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The panel is opened with the full response before the tutorial advances, so a
            // tutorial step that follows finds the store already shown.
            UIMain.Instance.FadeToSecretStorePanel(result);
            TutorialManager.Instance.OnTutorialStep();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void HandleSecretStoreBuyItemRespose(C_SecretStoreBuyItemResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The whole response goes to the shop panel's OnServerConfirmed; no player data is
            // changed here.
            UIMain.Instance.theSecretShopPanel.OnServerConfirmed(result);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_TalkingData_Reward(C_TalkingDataOnReward talkingDataOnReward)
    {
        // The analytics handlers below only forward fields to the TDGA classes. None of them touch
        // game state or the waiting overlay.
        UnityEngine.Debug.LogWarning(string.Concat(new object[]
        {
            "TalkingData OnReward amount = ",
            talkingDataOnReward.amount,
            " reason = ",
            talkingDataOnReward.reason
        }));
        TDGAVirtualCurrency.OnReward(talkingDataOnReward.amount, talkingDataOnReward.reason);
    }

    public void Handle_TalkingData_OnPurchase(C_TalkingDataOnPurchase talkingDataOnPurchase)
    {
        TDGAItem.OnPurchase(talkingDataOnPurchase.item, talkingDataOnPurchase.itemNumber, talkingDataOnPurchase.price);
    }

    public void Handle_TalkingData_OnChargeSuccess(C_TalkingDataChargeSuccess talkingDataOnChargeSuccess)
    {
        // The same order ID is reported to TDGAVirtualCurrency and then to ChannelCX.
        TDGAVirtualCurrency.OnChargeSuccess(talkingDataOnChargeSuccess.orderID);
        ChannelCX.Kochava_OnChargeSuccess(talkingDataOnChargeSuccess.orderID);
    }

    public void Handle_TalkingData_OnEvent(C_TalkingDataOnEvent talkingDataOnEvent)
    {
        TalkingDataGA.OnEvent(talkingDataOnEvent.actionID, talkingDataOnEvent.dic);
    }

    public void HandleEndBattleSkillResponse(EndBattleSkillResponseProto inputProto)
    {
        // Never calls LeaveWaitServerPanel, so the waiting overlay stays as it was on both
        // outcomes.
        if (inputProto.result == 0)
        {
            // The server's calculationTime is stored alongside the list so both describe the same
            // moment.
            GameData.Instance.playerInfo.lastTimeStoreIntoPlayerSkillInfoListForLongServerTime = inputProto.skillInfo.calculationTime;
            // A new list replaces the old one instead of clearing it, so any code still holding
            // the previous list reference keeps its old contents.
            GameData.Instance.playerInfo.playerSkillInfoList = new List<PlayerSkillInfo>();
            for (int i = 0; i < inputProto.skillInfo.detail.Count; i++)
            {
                // One PlayerSkillInfo is built per detail entry, and each gets the same
                // extraCoolDownReduction. For example, 3 detail entries give a 3-entry list.
                GameData.Instance.playerInfo.playerSkillInfoList.Add(new PlayerSkillInfo(GameData.Instance.playerInfo, inputProto.skillInfo.detail[i], inputProto.skillInfo.extraCoolDownReduction));
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(inputProto.result);
        }
    }

    public void Handle_WishResponse(C_WishResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The pop-up item takes its ID and type from the item config for result.itemID. Its
            // quantity is fixed at 5.0 and is not read from the response.
            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(result.itemID);
            C_Item item = new C_Item
            {
                ItemID = itemConfig.ID,
                type = itemConfig.itemType,
                Num = 5.0
            };
            List<C_Item> itemList = new List<C_Item>
            {
                item
            };
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(itemList);
            UnityEngine.Debug.LogError("result.chargeTimes = " + result.chargeTimes.ToString());
            // chargeTimes from the response is stored as buyWishTimes before UpdateCostInfo runs.
            GameData.Instance.playerInfo.buyWishTimes = result.chargeTimes;
            // The wish panel gets the item's counts and the new ID and rank lists. The cost info
            // is then redrawn from player data.
            UIMain.Instance.theWishPanel.UpdateList(result.itemID, result.itemTimes, result.itemTotalTimes, result.newItemIDList, result.newItemRankList);
            UIMain.Instance.theWishPanel.UpdateCostInfo();
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_WishRank(List<C_WishRankDetail> wishRankDetailList)
    {
        // No result code is checked. The UI always switches to WishState, fills the rank list and
        // advances the tutorial.
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.FadeToUIState(UIState.WishState);
        UIMain.Instance.theWishPanel.ApplyInfo(wishRankDetailList);
        TutorialManager.Instance.OnTutorialStep();
    }

    public void Handle_RuleUp(C_RuleLevelResponse response)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0)
        {
            // Every entry whose rule matches is updated. If none matches, the list is untouched
            // but the refresh, the pop-up and the stat recalculation still run.
            for (int i = 0; i < GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList.Count; i++)
            {
                if (GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].rule == response.rule)
                {
                    GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].level = response.level;
                    // talentIdList is cleared and refilled, so it mirrors the response.
                    GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].talentIdList.Clear();
                    GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].talentIdList.AddRange(response.talentIdList);
                    GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].status = response.status;
                    // ownedTalentedIdList is appended to without clearing, so it grows across
                    // level-ups while talentIdList is replaced.
                    GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].ownedTalentedIdList.AddRange(response.ownedTalentedIdList);
                }
            }
            UIMain.Instance.theRulePanel.ApplyInfo();
            UIMain.Instance.theRulePanel.OnLevelUpRuleServerResponse();
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.法则等级提升));
            // CalculateBattleInfo runs before SetLandMark, so SetLandMark receives the already
            // recalculated player.
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            return;
        }
        HelperTools.HandleErrorMessge(response.result);
    }

    public void Handle_RealmUp(C_RealmUpResponse response)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (response.result == 0)
        {
            // Only realmLevel changes. The rule panel refresh, the pop-up, the recalculation and
            // SetLandMark follow the same order as the rule level-up.
            GameData.Instance.playerInfo.rulesInfo.realmLevel = response.level;
            UIMain.Instance.theRulePanel.ApplyInfo();
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.境界提升));
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            return;
        }
        HelperTools.HandleErrorMessge(response.result);
    }

    public void Handle_RetinueMyRetinue_On(C_RetinueMyRetinueOnResponse result)
    {
        UnityEngine.Debug.LogError(string.Concat(new string[]
        {
            "Handle_RetinueMyRetinue_On called result = ",
            result.result.ToString(),
            " id = ",
            result.id.ToString(),
            " myretinueID = ",
            result.myRetinueId.ToString()
        }));
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // The link is written on both sides. For example, id 101 and myRetinueId 205 set
            // retinue 101's specialRetinueID to 205 and retinue 205's to 101.
            for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueList[i].ItemID == result.id)
                {
                    GameData.Instance.playerInfo.retinueList[i].specialRetinueID = result.myRetinueId;
                }
                if (GameData.Instance.playerInfo.retinueList[i].ItemID == result.myRetinueId)
                {
                    GameData.Instance.playerInfo.retinueList[i].specialRetinueID = result.id;
                }
            }
            // Any formation slot holding the partner (myRetinueId) is emptied to -1, and the
            // partner's relatedFormationID is also reset to -1. This takes the newly linked
            // partner out of the formation.
            for (int j = 0; j < GameData.Instance.playerInfo.retinueFormationList.Count; j++)
            {
                if (GameData.Instance.playerInfo.retinueFormationList[j].retinueID == result.myRetinueId)
                {
                    GameData.Instance.playerInfo.retinueFormationList[j].retinueID = -1;
                    for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
                    {
                        if (GameData.Instance.playerInfo.retinueList[i].ItemID == result.myRetinueId)
                        {
                            GameData.Instance.playerInfo.retinueList[i].relatedFormationID = -1;
                        }
                    }
                }
            }
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_RetinueMyRetinue_Off(C_RetinueMyRetinueOffResponse result)
    {
        UnityEngine.Debug.LogError(string.Concat(new string[]
        {
            "Handle_RetinueMyRetinue_On called result = ",
            result.result.ToString(),
            " id = ",
            result.id.ToString()
        }));
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // Both sides of the link are cleared to 0. The retinue with ItemID id is cleared, and
            // so is any retinue whose specialRetinueID equals id. For example, with 101 and 205
            // linked, turning off id 101 sets both to 0.
            for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueList[i].ItemID == result.id)
                {
                    // 0 marks "no linked retinue" here, while formation slots use -1 for "empty".
                    GameData.Instance.playerInfo.retinueList[i].specialRetinueID = 0;
                }
                if (GameData.Instance.playerInfo.retinueList[i].specialRetinueID == result.id)
                {
                    GameData.Instance.playerInfo.retinueList[i].specialRetinueID = 0;
                }
            }
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_RetinueMyWeapon_On(C_RetinueMyWeaponOnResponse result)
    {
        UnityEngine.Debug.LogError(string.Concat(new string[]
        {
            "Handle_RetinueMyRetinue_On called result = ",
            result.result.ToString(),
            " id = ",
            result.id.ToString(),
            " myWeaponID = ",
            result.myWeaponId.ToString()
        }));
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // Unlike the retinue link, only the retinue with ItemID equal to id is changed. The
            // weapon entry is not linked back.
            for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueList[i].ItemID == result.id)
                {
                    GameData.Instance.playerInfo.retinueList[i].specialWeaponID = result.myWeaponId;
                }
            }
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_RetinueMyWeapon_Off(C_RetinueMyWeaponOffResponse result)
    {
        UnityEngine.Debug.LogError(string.Concat(new string[]
        {
            "Handle_RetinueMyRetinue_On called result = ",
            result.result.ToString(),
            " id = ",
            result.id.ToString()
        }));
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueList[i].ItemID == result.id)
                {
                    // Resets the weapon link on the matching retinue to 0. Stats, Sasayaki marks
                    // and the detail screen are then refreshed as in the other retinue handlers.
                    GameData.Instance.playerInfo.retinueList[i].specialWeaponID = 0;
                }
            }
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_SeasonNotice(C_SeasonNotice notice)
    {
    }

    public void Handle_SEASON_RANK_LIST(C_RankList rankList)
    {
    }

    public void Handle_EVENT_RANK_BRIEF_INFO(C_EventBriefInfo eventBriefInfo)
    {
    }

    public void Handle_EVENT_RANK_LIST(C_RankList rankList)
    {
    }

    public void Handle_EVENT_RANK_CHANGE(int rank)
    {
    }

    public void Handle_EVENT_SCORE_RANK_CHANGE(int rank, long score)
    {
    }

    public void Handle_EVENT_OTHERRANK_CHANGE(int rank)
    {
    }

    public void Handle_EVENT_REWARD_SCORE(C_EventScoreReward eventScoreReward)
    {
    }

    public void Handle_EVENT_STATUS_CHANGE(C_EventBriefInfo eventBriefInfo)
    {
    }

    public void Handle_EVENT_ENDLESS_STAGE_OPTIONS(C_EndlessStageOption stageOption)
    {
    }

    public void Handle_EVENT_ENDLESS_REWARD_COMPLETE_STAGE(C_EndlessCompleteStageReward endlessCompleteStageReward)
    {
    }

    public void Handle_EVENT_ENDLESS_DIFFICULTY_LEVEL_CHANGE(C_EndlessDifficultyLevelChange change)
    {
    }

    public void Handle_EVENT_ENDLESS_DIFFICULTY_RANK_LIST(C_EndlessDifficultyRankList endlessDifficultyRankList)
    {
    }

    public void Handle_EVENT_ENDLESS_ADD_SCORE_STATISTIC(C_EndlessScoreStatistic statistic)
    {
    }

    public void Handle_EVENT_ENDLESS_LEVEL_DOWN(C_EndlessDifficultyLevelChange change)
    {
    }

    public void Handle_EVENT_SCUFFLE_STAGE_OPTIONS(C_ScuffleStageOption stageOption)
    {
    }

    public void Handle_EVENT_SCUFFLE_CONTWIN_RANK_LIST(C_ScuffleContWinRankList scuffleContWinRankList)
    {
    }

    public void Handle_EVENT_SCUFFLE_ATTACK(C_PvPAttackResult result)
    {
    }

    public void Handle_EVENT_SCUFFLE_ATTACK_COMPLETE(C_PvPAttackCompleteResult result)
    {
    }

    public void Handle_EVENT_SCUFFLE_GROUP_LEVEL_UP(int groupID)
    {
    }

    public void Handle_EVENT_SCUFFLE_CONTWIN_CHANGE(C_ScuffleContWinChange scuffleContWinChange)
    {
    }

    public void Handle_EVENT_SCUFFLE_CONTWIN_REWARD(C_ScuffleContWinReward reward)
    {
    }

    public void Handle_EVENT_SCUFFLE_OPPONENT_INFO(C_PvPOpponentBrief opponent)
    {
    }

    public void HandleActivitySpecialItemChange_Total(C_ActivitySepcialItemChange result)
    {
        // This variant forwards only when the lottery activity object exists, so the message is
        // dropped while it is null.
        if (UIMain.Instance.theActivityPanel.theTimeLimitLotteryActivity != null)
        {
            UIMain.Instance.theActivityPanel.theTimeLimitLotteryActivity.OnSpecialItemChange_Total(result);
        }
    }
    
    public void HandleActivitySpecialItemChange(C_ActivitySepcialItemChange result)
    {
        UIMain.Instance.theActivityPanel.theTimeLimitLotteryActivity.OnSpecialItemChange(result);
    }

    public void Handle_ACTIVITY_RANK_INFO(C_ActivityRankInfo result)
    {
        // No result code is checked; the response goes to the activity panel as received.
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theActivityPanel.OnServerActivityRankInfoResponse(result);
    }

    public void Handle_ACTIVITY_EQUIPMENTINFO(C_ActivityEquipmentResponse result)
    {
        // No result code is checked; the lottery panel is entered with the full response.
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theActivityPanel.EnterLotteryPanel(result);
    }

    public void Handle_REFRESH_ACTIVITY_EQUIPMENT(C_RefreshActivityEquip result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // Only the refreshed item list is handed on, not the whole response.
            UIMain.Instance.theActivityPanel.theTimeLimitLotteryActivity.OnRefreshServerConfirmed(result.itemList);
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_DRAW_EQUIPMENT_RESPONSE(C_DrawActivityEquipmentResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // On success the whole draw response goes to the lottery activity; failures show the
            // server's error.
            UIMain.Instance.theActivityPanel.theTimeLimitLotteryActivity.OnDrawServerConfirmed(result);
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_ACTIVITY_RETINUEINFO(C_ActivityRetinueResponse result)
    {
        // No result code is checked; the awesome-hero panel is entered with the full response.
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theActivityPanel.EnterAwesomeHeroPanel(result);
    }

    public void Handle_DRAW_ACTIVITY_RETINUE(C_DrawActivityRetinueResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            // On success the whole draw response goes to the awesome-hero activity; failures show
            // the server's error.
            UIMain.Instance.theActivityPanel.theTimeLimitAwesomeHeroActivity.OnDrawServerConfirmed(result);
            return;
        }
        HelperTools.HandleErrorMessge(result.result);
    }

    public void Handle_EVENT_HEGEMONY_EVENT_STATUS(C_HegemonyEventStatus status)
    {
    }

    public void Handle_EVENT_HEGEMONY_KINGDOM_RANK_LIST(C_HegemonyKingdomRankList hegemonyKingdomRankList)
    {
    }

    public void Handle_EVENT_HEGEMONY_OPPONENT_LIST(C_HegemonyOpponentList opponentList)
    {
    }

    public void Handle_EVENT_HEGEMONY_ATTACK_HISTORY(C_HegemonyAttackHistory history)
    {
    }

    public void Handle_EVENT_HEGEMONY_GET_TAX(int tax, long nextGetTaxTime)
    {
    }

    public void Handle_EVENT_HEGEMONY_CHANGE_DEFEND_FORMATION(int formationID)
    {
    }

    public void Handle_EVENT_HEGEMONY_PROTECTTIME_CHANGE(long protectTime)
    {
    }

    public void Handle_EVENT_HEGEMONY_LEVEL_UP(C_HegemonyNobilityLevelUp levelup)
    {
    }

    public void Handle_EVENT_HEGEMONY_TAX_CHANGE(int newTax)
    {
    }

    public void Handle_EVENT_HEGEMONY_LAND_CHANGE(int newLand)
    {
    }

    public void Handle_EVENT_HEGEMONY_ATTACK(C_PvPAttackResult result)
    {
    }

    public void Handle_EVENT_HEGEMONY_ATTACK_COMPLETE(C_PvPAttackCompleteResult result)
    {
    }

    public void Handle_EVENT_HEGEMONY_ADD_SCORE_STATISTIC(C_HegemonyScoreStatistic statistic)
    {
    }

    public void Handle_EVENT_TREASURE_STAGE_OPTIONS(C_TreasureStageOption stageOption)
    {
    }

    public void Handle_EVENT_TREASURE_STAGE_OPTIONS_REFRESH(C_TreasureStageOption stageOption)
    {
    }

    public void Handle_EVENT_TREASURE_LEVEL_RANK_LIST(C_TreasureTotalLevelRankList rankList)
    {
    }

    public void Handle_EVENT_TREASURE_TREASURE_LEVEL_PIECE_NUM_CHANGE(C_TreasureTreasureLevelPieceNumChange change)
    {
    }

    public void Handle_EVENT_TREASURE_HUNTER_LEVEL_CHANGE(C_TreasureHunterLevelChange change)
    {
    }

    public void Handle_EVENT_TREASURE_ADD_SCORE_STATISTIC(C_TreasureScoreStatistic statistic)
    {
    }

    public void Handle_EVENT_RAIDBOSS_KILL_RANK_LIST(C_RaidbossKillRankList rankList)
    {
    }

    public void Handle_EVENT_RAIDBOSS_ADD_SCORE_STATISTIC(C_RaidbossScoreStatistic statistic)
    {
    }

    public void Handle_EVENT_RAIDPVP_MAXCONTWIN_RANK_LIST(C_RaidpvpMaxContWinRankList rankList)
    {
    }

    public void Handle_EVENT_RAIDPVP_ADD_SCORE_STATISTIC(C_RaidpvpScoreStatistic statistic)
    {
    }

    public void Handle_RefreshWantedList(C_RefreshWanted result)
    {
        // With isAuto set, the overlay is left alone here and the panel is not notified below.
        // Errors are still reported in both cases.
        if (!result.isAuto)
        {
            GameMain.instance.LeaveWaitServerPanel();
        }
        if (result.result != 0)
        {
            HelperTools.HandleErrorMessge(result.result);
            return;
        }
        // GameData is updated on every successful refresh, whether auto or not, so stored state
        // stays current even when no panel is told.
        GameData.Instance.Handle_RefreshWantedList(result);
        // The panel is notified only for a non-auto refresh, and only when both UIMain and the
        // wanted boss panel exist.
        if (!result.isAuto && UIMain.Instance != null && UIMain.Instance.theWantedBossPanel != null)
        {
            UIMain.Instance.theWantedBossPanel.ReceiveRefreshWantedList(result);
        }
    }

    public void Handle_BeginWantedBoss(C_WantedBattleBegin result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result != 0)
        {
            HelperTools.HandleErrorMessge(result.result);
            return;
        }
        // GameData is updated before the panel receives the response, so the panel sees the
        // started battle in stored state.
        GameData.Instance.Handle_BeginWantedBoss(result);
        UIMain.Instance.theWantedBossPanel.ReceiveWantedBattleBegin(result);
    }

    public void Handle_EndWantedBoss(C_WantedBattleEnd result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result != 0)
        {
            HelperTools.HandleErrorMessge(result.result);
            return;
        }
        // The order is GameData, then the battle-side result panel built from the response, then
        // the wanted panel. The wanted panel is notified only if UIMain exists.
        GameData.Instance.Handle_EndWantedBoss(result);
        BattleManager.Instance.theWantedBossBattlePanel.Init(result);
        if (UIMain.Instance != null)
        {
            UIMain.Instance.theWantedBossPanel.ReceiveWantedBattleEnd(result);
        }
    }

    /// <summary>
    /// Receives only a result code. ReceiveBossShare is reached only when that code is 0, so it
    /// always gets 0.
    /// </summary>
    public void Handle_ShareWanted(int result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result != 0)
        {
            HelperTools.HandleErrorMessge(result);
            return;
        }
        BattleManager.Instance.theWantedBossBattlePanel.ReceiveBossShare(result);
    }

    public void Handle_BossOpreate(C_BossOperate result)
    {
        // On the auto path, failures are dropped silently: no overlay change and no error message.
        // A success updates GameData only.
        if (result.isAuto)
        {
            if (result.result == 0)
            {
                GameData.Instance.Handle_BossOpreate(result);
            }
            return;
        }
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result != 0)
        {
            HelperTools.HandleErrorMessge(result.result);
            return;
        }
        // On the manual path, GameData is updated before the wanted panel is notified. The panel
        // call is skipped when UIMain is null.
        GameData.Instance.Handle_BossOpreate(result);
        if (UIMain.Instance != null)
        {
            UIMain.Instance.theWantedBossPanel.ReceiveBossOparete(result);
        }
    }

    public void Handle_BossInfoChange(C_BossListChange result)
    {
        // No result code is checked. GameData always takes the change, and the panel sees it only
        // when UIMain exists.
        GameData.Instance.Handle_BossInfoChange(result);
        if (UIMain.Instance != null)
        {
            UIMain.Instance.theWantedBossPanel.ReceiveBossInfoChange(result);
        }
    }

    public void Handle_WantedDamageReward(C_WantedDamageReward result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result != 0)
        {
            HelperTools.HandleErrorMessge(result.result);
            return;
        }
        // GameData takes the reward before the panel is notified; UIMain is used without a null
        // check here.
        GameData.Instance.Handle_WantedDamageReward(result);
        UIMain.Instance.theWantedBossPanel.ReceiveWantedDamageReward(result);
    }

    public void Handle_WantedChallengeTimes(int times)
    {
        // No overlay or result handling; the count goes straight to GameData.
        GameData.Instance.Handle_WantedChallengeTimes(times);
    }

    public void Handle_StoreRefreshAlert(bool refreshArena, bool refreshSecret, bool refreshDamage, bool refreshDeathCoin)
    {
        // Flags are only ever set to true here. A false argument leaves the existing flag as it
        // was, so (true, false, false, true) raises only the arena and death-coin alerts.
        if (refreshArena)
        {
            GameData.Instance.refreshArenaAlert = true;
        }
        if (refreshSecret)
        {
            GameData.Instance.refreshSecretAlert = true;
        }
        if (refreshDamage)
        {
            GameData.Instance.refreshDamageAlert = true;
        }
        if (refreshDeathCoin)
        {
            GameData.Instance.refreshDeathCoinAlert = true;
        }
    }

    public void Handle_Zero0ClockRefresh(C_ZeroClockRefreshResponse response)
    {
        // No result code is checked; every daily counter is overwritten with the response values.
        GameData.Instance.playerInfo.mysteryCaveInfo.advanceExp = response.mysteryCaveAdvanceExp;
        GameData.Instance.playerInfo.mysteryCaveInfo.curLevel = response.mysteryCaveCurLevel;
        GameData.Instance.playerInfo.mysteryCaveInfo.dayRemain = response.mysteryCaveDayRemain;
        GameData.Instance.playerInfo.mysteryCaveInfo.turnRemain = response.mysteryCaveTurnRemain;
        // The tool list and the wanted already-got list are cleared before refilling, so they
        // mirror the response exactly.
        GameData.Instance.playerInfo.mysteryCaveInfo.toolList.Clear();
        GameData.Instance.playerInfo.mysteryCaveInfo.toolList.AddRange(response.mysteryCaveTool);
        GameData.Instance.playerInfo.blackMarketInfo.captureNum = response.blackMarketCaptureNum;
        GameData.Instance.playerInfo.blackMarketInfo.hitNum = response.blackMarketHitNum;
        GameData.Instance.playerInfo.blackMarketInfo.refreshNum = response.blackMarketRefreshNum;
        GameData.Instance.playerInfo.grandSecretChallengeInfo.battleTimes = response.greateSecretPlaceBattleTimes;
        GameData.Instance.playerInfo.wantedInfo.alreadyGotList.Clear();
        GameData.Instance.playerInfo.wantedInfo.alreadyGotList.AddRange(response.wantedAlreadyGot);
        // wantedChallengeTimes from the response is stored into wantedInfo.diamondTimes, and
        // wishTimes into buyWishTimes.
        GameData.Instance.playerInfo.wantedInfo.diamondTimes = response.wantedChallengeTimes;
        GameData.Instance.playerInfo.buyWishTimes = response.wishTimes;
        GameData.Instance.playerInfo.wantedInfo.killNum = response.wantedBossKillNum;
    }

    public void HandleWeeklyGiftInfo(C_WeeklyGift response)
    {
        // No result code is checked; the overlay closes and the weekly card panel opens with the
        // full response.
        GameMain.instance.LeaveWaitServerPanel();
        UIMain.Instance.theActivityPanel.EnterWeeklyCardActivityPanel(response);
    }
}
