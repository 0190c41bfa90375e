/*
 * Takes replies the server has already decoded into values and protocol objects, writes them into
 * the shared client state, and then triggers the matching UI, battle, scene-loading or analytics
 * step. The state lives in GameData.Instance, mostly its playerInfo, which Handle_ENTER_GAMERET
 * assigns and which the stamina, currency, level and stage handlers then read and overwrite. Most
 * request replies first call GameMain.instance.LeaveWaitServerPanel. They then treat a result of 0
 * as success and pass any other code to HelperTools.HandleErrorMessge. Each login-screen reply
 * reports its own power-of-two flag (1 through 512) to GameMain.Handle_ReceiveLoginData. The flags
 * are distinct bits, so one bit marks each reply that has arrived.
 */
using UnityEngine;
using System.Collections.Generic;
using lanmetia;
using System;

public partial class NetReceiverHandler {
    #region singleton
    /// <summary>
    /// Lazily creates the single handler the first time it is read. The constructor is private, so
    /// this property is the only way to reach an instance.
    /// </summary>
    public static NetReceiverHandler instance {
        get {
            if (sInstance == null) {
                sInstance = new NetReceiverHandler();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Stays null until the first read of instance and then holds the one shared handler.
    /// </summary>
    static NetReceiverHandler sInstance;

    private NetReceiverHandler() {
    }
    #endregion


    /// <summary>
    /// Runs when the player enters the game. It stores the full player record, derives the battle
    /// stats, sets up the analytics account, and then lets the time, stamina, chat and config
    /// managers initialise from the same record.
    /// </summary>
    public void Handle_ENTER_GAMERET(C_PlayerInfo playerInfo) {
        GameData.Instance.playerInfo = playerInfo;
        // Battle stats are recomputed right after the record is replaced, so that SetLandMark
        // further down works from derived values rather than raw ones.
        GameData.Instance.playerInfo.CalculateBattleInfo();
        // Resets the flag so the hook panel counts as never opened for this session.
        GameData.Instance.HookPanelEverOpened = false;
        Debug.LogWarning("ServerID = " + GameDefine.SERVER_ID.ToString() + " playerID = " + playerInfo.ID.ToString());
        Debug.LogWarning("TDServerID = " + playerInfo.TDServerID.ToString() + " TDPlayerID = " + playerInfo.TDPlayerID.ToString());
        // A mismatch between the local server/player ID and the analytics IDs is only logged;
        // login carries on and still uses the TD IDs below.
        if (GameDefine.SERVER_ID != playerInfo.TDServerID || playerInfo.ID != (playerInfo.TDPlayerID)) {
            Debug.LogError("CriticalError TDID Error");
        }

        // The account ID is prefix_TDServerID_(TDPlayerID mod 1000000), which keeps only the last
        // six digits. For example, server 3 with TDPlayerID 12345678 becomes prefix_3_345678.
        TDGAAccount account = TDGAAccount.SetAccount(GameDefine.TDGA_Prefix + "_" + playerInfo.TDServerID.ToString() + "_" + (playerInfo.TDPlayerID % 1000000).ToString());
        // The level reported to analytics is the reborn count, not the character level.
        account.SetLevel(playerInfo.rebornTimes);
        int firstBracketIndex, secondBracketIndex;
        string sResult;
        try {
            // Takes the text between the first "(" and the first ")". For "Alpha(North)" the
            // indices are 5 and 11, so Substring(6, 5) gives "North". A missing ")", or a ")" that
            // comes before the "(", gives a negative length and throws. A null name throws on
            // IndexOf. Both cases go to the catch.
            firstBracketIndex = GameDefine.SERVER_NAME.IndexOf("(");
            secondBracketIndex = GameDefine.SERVER_NAME.IndexOf(")");
            sResult = GameDefine.SERVER_NAME.Substring(firstBracketIndex + 1, secondBracketIndex - firstBracketIndex - 1);
            account.SetGameServer(GameDefine.TDGA_Prefix + "_" + playerInfo.TDServerID.ToString() + "_" + sResult);
        }
        catch {
            Debug.LogError("ServerName Not Expected " + GameDefine.SERVER_NAME);
            // The fallback uses the whole server name in place of the bracketed part.
            account.SetGameServer(GameDefine.TDGA_Prefix + "_" + playerInfo.TDServerID.ToString() + "_" + GameDefine.SERVER_NAME);
        }




        // These steps run after playerInfo is stored because each one reads
        // GameData.Instance.playerInfo or values taken from it.
        GameTimeManager.instance.ReceiveTimeData(playerInfo);
        GameData.Instance.playerInfo.hangUpInfo.PostProcess();
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        EquipmentConfigManger.UpdateEquipmentENnum();
        RetinueConfigManger.UpdateRetinueENnum();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        // Seeds the stamina timer from the stamina value and the last-use time sent at login.
        NoticeManager.instance.RefreshStamina(playerInfo.Stamina, playerInfo.LastStaminaUseTime);
        GameData.Instance.InitChatList(playerInfo.chatContentList);
        Debug.LogWarning("GameData.Instance.playerInfo = " + playerInfo.ToString());
    }

    public void Handle_FunctionVersion(int inputFunctionVersion) {
        // Passes the server's function version straight to the manager, which initialises from it.
        FunctionVersionManager.Instance.InitFunctionVersionManager(inputFunctionVersion);
    }



    public void Handle_NO_CHAR_RET() {
        GameMain.instance.Handle_NoCharRet();
    }

    public void Handle_LOGIN_ERROR(int errorID) {
        GameMain.instance.Handle_LoginError(errorID);
    }



    public void Handle_SESSION(C_LogInUserInfo usrInfo) {
        GameMain.instance.Handle_Session(usrInfo);
    }



    public void Handle_Disconnect(int reason) {
        GameMain.instance.ReceiveDisconnectReason(reason);
    }

    public void Handle_CREATE_CHAR_ERROR() {
        UIStart.instance.ReceiveCreateCharError();
    }
    // 登陆界面所有的回包

    // 1
    public void Handle_LOGIN_NEW_CONFIG(string msg) {
        // Applies the new config before reporting flag 1, so the config is in place by the time
        // GameMain sees the flag.
        GameMain.instance.DisposeNewConfig(msg);
        GameMain.instance.Handle_ReceiveLoginData(1);
    }

    // 2
    public void Handle_LOGIN_RELATION(C_Relation msg) {
        // Stores the relation data and then reports flag 2.
        GameData.Instance.Relation = msg;
        GameMain.instance.Handle_ReceiveLoginData(2);
    }

    // 3
    public void Handle_LOGIN_MAILNUM(C_MailNum msg) {
        // Keeps only the unread system-mail count and reports flag 4. The flags go by bit value,
        // not by the numbering in the comments above.
        GameData.Instance.unreadMailNum = msg.UnreadSystemMailNum;
        GameMain.instance.Handle_ReceiveLoginData(4);
    }

    // 4  ----- no use
    public void Handle_LOGIN_INVITATIONNUM(int msg) {
        // The invitation count is ignored; the reply only marks flag 8 as received.
        GameMain.instance.Handle_ReceiveLoginData(8);
    }

    // 5
    public void Handle_LOGIN_NOTICE(string msg) {
        // Turns each literal two-character backslash-n sequence in the notice into a real line
        // break before storing it. For example, the text A\nB becomes two lines.
        GameData.Instance.gameNotice = msg.Replace("\\n", "\n");
        GameMain.instance.Handle_ReceiveLoginData(16);
    }

    // 6
    public void Handle_LOGIN_EVENT(C_EventBriefInfo msg) {
        // The event payload is not stored; the reply only counts as received, with flag 32.
        GameMain.instance.Handle_ReceiveLoginData(32);
    }

    // 7
    public void Handle_LOGIN_BROADCAST(C_WorldBroadcast msg) {
        // The broadcast payload is ignored and only flag 64 is reported.
        GameMain.instance.Handle_ReceiveLoginData(64);
    }

    // 8
    public void Handle_LOGIN_BOSS(C_BossListDetail msg) {
        // The boss list is ignored and only flag 128 is reported.
        GameMain.instance.Handle_ReceiveLoginData(128);
    }

    // 9 ---- no use
    public void Handle_LOGIN_PVP(C_PvPBrief msg) {
        // The PvP brief is ignored and only flag 256 is reported.
        GameMain.instance.Handle_ReceiveLoginData(256);
    }


    public void Handle_LOGIN_EXTRA(C_PlayerExtraInfo msg) {
        // Stores the audit-mode switch from the extra info, then reports flag 512. This is the
        // last of the ten login flags.
        GameData.Instance.inAuditionMode = msg.isAudit;
        GameMain.instance.Handle_ReceiveLoginData(512);
    }
    // 登陆界面所有的回包 以上


    public void Handle_INVALID_OPERATION(int errorcode) {

    }

    public void Handle_AA_ALERT_REWARD_HALF() {
        // Forwarded to GameMain, which shows the half-reward alert.
        GameMain.instance.Handle_AAAlertRewardHalf();
    }

    public void Handle_AA_ALERT_REWARD_NONE() {
        GameMain.instance.Handle_AAAlertRewardNone();
    }

    public void Handle_SERVER_MSG(int msg) {
        GameMain.instance.ReceiveServerMsg(msg);
    }

    public void Handle_SERVER_DISCONNECTED() {
        GameMain.instance.ReceiveServerDisconnected();
    }

    public void Handle_SERVER_TEST(int key) {
    }

    /// <summary>
    /// Updates stamina and its last-use time on the player. The account bar is refreshed only when
    /// the main UI exists, and the notice manager reschedules from the change object.
    /// </summary>
    public void Handle_HUMAN_STAMINA_CHANGE(C_StaminaChange value) {
        GameData.Instance.playerInfo.Stamina = value.Stamina;
        GameData.Instance.playerInfo.LastStaminaUseTime = value.LastStaminaUseTime;
        if (UIMain.Instance != null) {
            UIMain.Instance.SetAccountInfo();
        }
        NoticeManager.instance.RefreshStamina(value);
    }

    /// <summary>
    /// Energy is only stored and logged; no panel is refreshed here.
    /// </summary>
    public void Handle_HUMAN_ENERGY_CHANGE(C_EnergyChange value) {
        Debug.LogWarning("Handle_HUMAN_ENERGY_CHANGE value.Energy = " + value.Energy.ToString());
        GameData.Instance.playerInfo.Energy = value.Energy;
    }

    public void Handle_HUMAN_GOLD_CHANGE(double value) {
        // In a stage, only gains are added to newlyGetGoldNum. For example, gold going from 100 to
        // 150 adds 50, while a drop to 80 adds nothing. The comparison has to run before the new
        // value overwrites Gold below.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene) {
            if (value > GameData.Instance.playerInfo.Gold) {
                GameData.Instance.newlyGetGoldNum += value - GameData.Instance.playerInfo.Gold;
            }
            // An open fast-improvement HUD re-evaluates what can be upgraded after the gold
            // change.
            if (BattleManager.Instance.theFastImprovementHUD.RecentImprovementState != FastImprovementHUD.FastImprovementState.None) {
                BattleManager.Instance.theFastImprovementHUD.RefreshEquipmentRetinueBecauseOfGoldOrMoneyChange();
            }
        }
        
        // Overwritten only after the gain above has been measured against the old value.
        GameData.Instance.playerInfo.Gold = value;

        // Both panels are null-checked because the change can arrive in either scene.
        if (BattleManager.Instance != null) {
            BattleManager.Instance.RefreshAccountPanel();
        }
        if (UIMain.Instance != null) {
            UIMain.Instance.SetAccountInfo();
        }
    }

    public void Handle_HUMAN_CRYSTAL_CHANGE(int value) {
        // Crystal changes refresh the same two panels as gold, but nothing is accumulated for
        // stage results.
        GameData.Instance.playerInfo.Crystal = value;

        if (BattleManager.Instance != null) {
            BattleManager.Instance.RefreshAccountPanel();
        }
        if (UIMain.Instance != null) {
            UIMain.Instance.SetAccountInfo();
        }
    }

    public void Handle_HUMAN_DIAMOND_CHANGE(int value) {
        GameData.Instance.playerInfo.Diamond = value;

        if (BattleManager.Instance != null) {
            BattleManager.Instance.RefreshAccountPanel();
        }
        if (UIMain.Instance != null) {
            UIMain.Instance.SetAccountInfo();
        }
    }

    /// <summary>
    /// Applies a level and experience update. The old level is captured before GameData overwrites
    /// Lv, so the change can be detected and reported.
    /// </summary>
    public void Handle_HUMAN_LEVEL_EXPERIENCE_CHANGE(int level, double exp, double increaseEXP) {
        int oldLevel = GameData.Instance.playerInfo.Lv;
        int newLevel = level;
        // This is true whenever the incoming level differs from the stored one, whichever way it
        // moved.
        bool levelIncreased = !(GameData.Instance.playerInfo.Lv == level);

        // Must run after oldLevel and levelIncreased are read, because this call replaces the
        // stored level.
        GameData.Instance.Handle_Human_Level_Experience_Change(level, exp, increaseEXP);
        if (UIMain.Instance != null) {
            UIMain.Instance.SetAccountInfo();
        }

        if (levelIncreased) {
            // Stats are recomputed on a level change only, and then the landmark is reset from the
            // new values.
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            // The level-up effect plays only in the main scene. In a stage, the change is applied
            // without it.
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene) {
                UIMain.Instance.PlayLevelUpEffect();
            }
            Debug.Log("KoChava SetLevel");//#KOCHAVA#
            // Reports the old and new level to the KoChava channel hook.
            ChannelCX.KoChava_LevelComplete(oldLevel, newLevel);//#KOCHAVA#
        }
    }

    /// <summary>
    /// 直接购买，只有这边返回客户端sdk才会付款，否则客户端直接是购买成功，不会检查是否真的付款成功！
    /// </summary>
    public void Handle_ORDER_CREATE(string order) {
        // Hands the server-created order string to GameMain, which continues the channel payment
        // with it.
        GameMain.instance.ReceiveChannelPayOrder(order);
    }

    /// <summary>
    /// Passes the good ID to GameMain so that it consumes the purchased item.
    /// </summary>
    public void Handle_RECEIPT_VALIDATING(int goodID) {
        GameMain.instance.ChannelConsumeGoods(goodID);
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    public void Handle_FINISH_PURCHASE(string billID) {
        // Forwards the bill ID so that GameMain can complete the channel purchase.
        GameMain.instance.ChannelFinsihPurchase(billID);
    }

    /// <summary>
    /// Replies to a normal-stage entry request. On success it copies the stage position into
    /// normalStageInfo, keeps the whole brief for the step handler below, and loads the battle
    /// terrain of the small stage named by brief.stageID.
    /// </summary>
    public void Handle_NormalStageBriefState(C_NormalStageBrief brief) {
        GameMain.instance.LeaveWaitServerPanel();
        if (brief.result == 0) {
            GameData.Instance.playerInfo.normalStageInfo.level = brief.level;
            GameData.Instance.playerInfo.normalStageInfo.bossID = brief.bossID;
            GameData.Instance.playerInfo.normalStageInfo.progress = brief.progress;
            GameData.Instance.playerInfo.normalStageInfo.difficulty = brief.difficulty;
            // Handle_STAGE_STEP_STATE later reads and updates this stored brief, so it must be set
            // before the battle starts.
            GameData.Instance.recentNormalStageBrief = brief;
            StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(brief.stageID);
            LoadingManager.Instance.StartLoadBattleScene(smallStageConfig.terrain);
        } else {
            HelperTools.HandleErrorMessge(brief.result);
        }
    }

    public void Handle_STAGE_BRIEF_STATE(C_StageStateBrief brief) {

    }

    public void Handle_STAGE_BLOCK(C_StageBlock stageBlock) {

    }

    public void Handle_BATTLE_PVE_RESULT(C_PveBattleResult result) {

    }

    public void Handle_STAGE_LEAVE(int stageID, int stageType, C_NormalStageOpenInfo openInfo, int result) {

    }

    /// <summary>
    /// Game data is updated before the battle manager reacts, so the battle side sees the completed
    /// state.
    /// </summary>
    public void Handle_STAGE_COMPLETE(C_StageComplete result) {
        if (result.result == 0) {
            GameData.Instance.Handle_Stage_Complete(result);
            BattleManager.Instance.Handle_Stage_Complete(result);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_BATTLE_CATCH_CARD_RESULT(int result) {

    }

    public void Handle_BATTLE_REVIVE_RESULT(C_StageReviveResult result) {
        if (result.Revive) {
        }
    }

    public void Handle_STAGE_EXPLORE_REWARD(C_StageExploreReward reward) {

    }

    public void Handle_STAGE_DAILY_CATCH(int result) {

    }

    public void Handle_STAGE_DAILY_DIFFICULTY_CHANGE(int activityID, int difficulty) {

    }

    /// <summary>
    /// Handles one stage step from the server. It tracks whether progress has just reached 100,
    /// applies hero experience and level-ups, may pause for tutorials, updates the stage detail,
    /// and then notifies the battle manager.
    /// </summary>
    public void Handle_STAGE_STEP_STATE(C_StageStep stageStep) {
        if (stageStep.result == 0) {
            // This is set only when progress crosses from below 100 to 100 or more in this step.
            // For example, stored 95 and incoming 100 gives true, while stored 100 and incoming
            // 120 gives false.
            bool playerEverArrivedAImpactCheckPoint = false;
            if (GameData.Instance.recentNormalStageBrief.recentProgress < 100.0d) {
                if (stageStep.progress >= 100.0d) {
                    playerEverArrivedAImpactCheckPoint = true;
                }
            }
            // Stored only after the comparison above, which needs the previous value.
            GameData.Instance.recentNormalStageBrief.recentProgress = stageStep.progress;

            if (stageStep.heroLevelUp != null) {
                GameData.Instance.playerInfo.Exp = stageStep.heroLevelUp.NewExp;
                // Experience is always taken from the step. The level branch runs only when the
                // new level differs from the stored one.
                if (GameData.Instance.playerInfo.Lv != stageStep.heroLevelUp.NewLevel) {
                    int oldLevel = GameData.Instance.playerInfo.Lv;
                    int newLevel = stageStep.heroLevelUp.NewLevel;
                    GameData.Instance.playerInfo.Lv = stageStep.heroLevelUp.NewLevel;
                    // Stats are recomputed before the battle refresh so that it shows the new
                    // level's values.
                    GameData.Instance.playerInfo.CalculateBattleInfo();
                    if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene) {
                        BattleManager.Instance.SimplyRefreshThePlayerBattleInfo(true);
                    }
                    // Reaching level 2 checks tutorial 3. The battle pauses only if CheckTutorial
                    // returns true, and ResumeFromTutorial is given as the callback that resumes
                    // it.
                    if (stageStep.heroLevelUp.NewLevel == 2) {
                        if (TutorialManager.Instance.CheckTutorial(3, true, BattleManager.Instance.ResumeFromTutorial)) {
                            BattleManager.Instance.PauseForTutorial();
                        }
                    }
                    // At level 7, tutorial 11 is attempted only when the fast-improvement HUD is
                    // idle and at least one weapon is equipped. In every other case
                    // SEND_GUIDE_DONE(11) is sent instead and the tutorial is not shown.
                    if (stageStep.heroLevelUp.NewLevel == 7) {
                        if (BattleManager.Instance.theFastImprovementHUD.RecentImprovementState == FastImprovementHUD.FastImprovementState.None) {
                            if (GameData.Instance.playerInfo.equippedWeaponList.Count > 0) {
                                Debug.LogError("Tutorial11 正常触发");
                                if (TutorialManager.Instance.CheckTutorial(11, true, BattleManager.Instance.ResumeFromTutorial)) {
                                    BattleManager.Instance.PauseForTutorial();
                                }
                            } else {
                                NetSender.instance.SEND_GUIDE_DONE(11);
                                Debug.LogError("Tutorial11 根本没有装备好伐");
                            }
                        } else {
                            NetSender.instance.SEND_GUIDE_DONE(11);
                            Debug.LogError("Tutorial11 当前下方FastImprovementHUD 状态 不为正常 所以略过教程11");
                        }
                    }
                    Debug.Log("KoChava SetLevel");//#KOCHAVA#
                    ChannelCX.KoChava_LevelComplete(oldLevel, newLevel);//#KOCHAVA#
                }
            } else {
                Debug.LogError("stageStep.heroLevelUp == null skipped");
            }
            // The opened stage detail's progress is updated only when both the rank and the small
            // stage of the step match it.
            if (stageStep.rankID == GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.rankID && stageStep.currentStageID == GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.smallStageId) {
                GameData.Instance.playerInfo.normalStageInfo.UpdateOpenStageDetailProgress(stageStep.progress);
            }
            if (stageStep.heroLevelUp != null) {
                // Adds this step's experience gain to the running total for the stage result.
                GameData.Instance.newlyGetExpNum += stageStep.heroLevelUp.increaseExp;
            }
            if (BattleManager.Instance.theFastImprovementHUD.RecentImprovementState != FastImprovementHUD.FastImprovementState.None) {
                BattleManager.Instance.theFastImprovementHUD.RefreshEquipmentRetinueBecauseOfGoldOrMoneyChange();
            }
            // A positive nextProcessID replaces the entry for the enemy currently being fought
            // with nextDetail.
            if (stageStep.nextProcessID > 0) {
                GameData.Instance.recentNormalStageBrief.normalStageDetailList[GameData.Instance.recentNormalStageBrief.recentFightingEnemyID] = stageStep.nextDetail;
            }
            // Called last, after all state has been updated, with the crossing flag computed at
            // the top.
            BattleManager.Instance.OnServerStageStepResponse(playerEverArrivedAImpactCheckPoint);
        } else {
            HelperTools.HandleErrorMessge(stageStep.result);
        }
    }

    // For D Mode Boss
    public void Handle_DMode_StageBossInfo(C_BossStageBrief proto) {
        // In this D-mode variant, stageID is looked up as a big stage. The terrain comes from the
        // first small stage in its list, so that list must not be empty.
        GameMain.instance.LeaveWaitServerPanel();
        if (proto.result == 0) {
            Debug.LogError("Handle_DMode_StageBossInfo stageID = " + proto.stageID.ToString());
            Debug.LogError("proto enemyLevel = " + proto.enemyLevel.ToString());
            GameData.Instance.recentBossStageBrief = proto;
            StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(proto.stageID);
            StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(bigStageConfig.containingSmallStageList[0]);
            LoadingManager.Instance.StartLoadBattleSceneForDModeBoss(smallStageConfig.terrain);
        } else {
            HelperTools.HandleErrorMessge(proto.result);
        }
    }

    /// <summary>
    /// Here, unlike the D-mode variant, stageID is used directly as a small stage ID to pick the
    /// terrain.
    /// </summary>
    public void Handle_StageBossInfo(C_BossStageBrief proto) {
        GameMain.instance.LeaveWaitServerPanel();
        if (proto.result == 0) {
            GameData.Instance.recentBossStageBrief = proto;
            StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(proto.stageID);
            LoadingManager.Instance.StartLoadBattleSceneForBoss(smallStageConfig.terrain);
        } else {
            if (BattleManager.Instance != null) {
                // On any failure, a battle that is still present is resumed with code 4 before the
                // error is handled.
                BattleManager.Instance.Resume(4);
            }

            // Result 5 is not shown to the player. The client sends a battle end with zero values
            // and an empty detail, then immediately sends a new begin for the same stage and
            // difficulty, in that order.
            if (proto.result == 5) {
                Debug.LogError("Handle_StageBossInfo result == 5    --->  Automatically leave and begin again");
                NetSender.instance.SEND_STAGE_BATTLEEND(proto.difficulty, proto.stageID, 0, 0L, new C_BattleDetailInfo());
                NetSender.instance.SEND_STAGE_BATTLEBEGIN(proto.stageID, proto.difficulty);
            } else {
                HelperTools.HandleErrorMessge(proto.result);
            }
        }
    }

    /// <summary>
    /// On success, UpdateInfo is called twice: first for the finished stage with its stars and
    /// times, then for the next rank and small stage with zeros. It then returns to the D-mode
    /// level select.
    /// </summary>
    public void Handle_DMode_StageBossResult(C_StageBossBattleResult proto) {
        GameMain.instance.LeaveWaitServerPanel();
        if (proto.result == 0) {
            GameData.Instance.playerInfo.hardStageBossIroIroInfo.UpdateInfo(proto.rankID, proto.stageID, proto.maxStar, proto.stageTimes, -1);
            GameData.Instance.playerInfo.hardStageBossIroIroInfo.UpdateInfo(proto.nextRankID, proto.nextSmallStageID, 0, 0, 0);
            GameData.Instance.playerInfo.hardStageLastChallengeFailTime = proto.lastChallengeFailTime;
            GameData.Instance.playerInfo.hardStageFailTimesToday = proto.hardStageFailTimesToday;
            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.LevelSelectState_DMode);
        } else {
            HelperTools.HandleErrorMessge(proto.result);
        }
    }

    /// <summary>
    /// Records the boss battle outcome. The win branch follows the client's own
    /// bossBattleResultIsWin flag, and the next step depends on whether the player wants to
    /// continue straight to the next stage.
    /// </summary>
    public void Handle_StageBossResult(C_StageBossBattleResult proto) {
        GameMain.instance.LeaveWaitServerPanel();
        if (proto.result == 0) {
            GameMain.instance.LeaveWaitServerPanel();
            GameData.Instance.playerInfo.bossBattleChallengeInfo.battleTimes = proto.battleTimes;
            GameData.Instance.playerInfo.bossIroIroInfo.UpdateInfo(proto.rankID, proto.stageID, proto.maxStar, proto.stageTimes, -1);
            if (GameData.Instance.bossBattleResultIsWin) {
                GameData.Instance.Handle_BossStageResult(proto);
                if (GameData.Instance.enterNextStageAfterBossBattle) {
                    // The reborn count required is rebornNeededBase + RebornNeededBonus. For
                    // example, a base of 3 and a bonus of 2 requires 5, so a player with 4 reborns
                    // leaves the stage and is handed to BattleManager instead of entering the next
                    // one.
                    StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(proto.nextRankID);
                    StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(proto.nextSmallStageID);
                    int needRebornTimes = stageRankConfig.rebornNeededBase + bigStageConfig.RebornNeededBonus;
                    bool rebornTimesIsEnough = GameData.Instance.playerInfo.rebornTimes >= needRebornTimes;
                    if (rebornTimesIsEnough) {
                        // Leave is sent before enter, so the server closes the finished stage
                        // before opening the next.
                        NetSender.instance.SEND_STAGE_LEAVE(proto.stageID);
                        NetSender.instance.SEND_STAGE_ENTER(proto.nextSmallStageID, proto.nextRankID);
                    } else {
                        NetSender.instance.SEND_STAGE_LEAVE(proto.stageID);
                        BattleManager.Instance.HandleStageBossResultWhenRebornTimesIsNotEnough(proto.stageID, proto.rankID, needRebornTimes);
                    }
                } else {
                    GameMain.instance.LeaveWaitServerPanel();
                    // Stores the rank and big stage so that the small level select opens on the
                    // stage just cleared.
                    GameData.Instance.difficultyID = proto.rankID;
                    GameData.Instance.bigStageID = StageConfigManager.GetBigStageConfigWithSmallStageID(proto.stageID).ID;
                    LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.SmallLevelSelectState);
                }
            } else {
                GameMain.instance.LeaveWaitServerPanel();
                // A loss returns to the main scene with no target state.
                LoadingManager.Instance.StartLoadMainScene();
            }
        } else {
            HelperTools.HandleErrorMessge(proto.result);
        }
    }

    /// <summary>
    /// Shows the sweep rewards and records the new times on the D-mode entry, using the big stage's
    /// first small stage as the key and -1 for the star argument. It then refreshes the level
    /// select and whichever detail or raise panel the UI is in.
    /// </summary>
    public void Handle_DMode_StageBossClearResult(C_StageBossClearResult result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            UIMain.Instance.PopUpGetItemPanel(result.itemList);
            StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(result.stageID);
            GameData.Instance.playerInfo.hardStageBossIroIroInfo.UpdateInfo(result.rankID, bigStageConfig.containingSmallStageList[0], -1, result.stageTimes, -1);
            if (UIMain.Instance.theLevelSelectPanel != null) {
                UIMain.Instance.theLevelSelectPanel.RefreshBigStageVersionForDMode();
                UIMain.Instance.theLevelSelectPanel.theBigLevelDetailPanel.Refresh();
            }

            // Only the branch matching the current UI state runs. The tips panel's how-to-get view
            // is refreshed with it, because the reward counts may have changed.
            if (UIMain.Instance.RecentUISTate == UIState.EquipmentDetailState) {
                UIMain.Instance.theEquipmentDetailPanel.RefreshScreen();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.RetinueDetailState) {
                UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.EquipmentListRaiseEquipmentState) {
                UIMain.Instance.theEquipmentRaisePanel.Refresh();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.RetinueRaiseState) {
                UIMain.Instance.theRetinueRaisePanel.RefreshScreen();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Same flow as the D-mode clear, but it updates bossIroIroInfo under the small stage ID itself
    /// and also refreshes the small level select and the detail panels.
    /// </summary>
    public void Handle_StageBossClearResult(C_StageBossClearResult result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            UIMain.Instance.PopUpGetItemPanel(result.itemList);
            GameData.Instance.playerInfo.bossIroIroInfo.UpdateInfo(result.rankID, result.stageID, -1, result.stageTimes, -1);
            if (UIMain.Instance.theLevelSelectPanel != null) {
                UIMain.Instance.theLevelSelectPanel.RefreshBigStageVersion();
            }
            if (UIMain.Instance.theSmallLevelSelectPanel != null) {
                UIMain.Instance.theSmallLevelSelectPanel.RefreshSmallStageVersion();
            }

            if (UIMain.Instance.RecentUISTate == UIState.EquipmentDetailState) {
                UIMain.Instance.theEquipmentDetailPanel.RefreshScreen();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.RetinueDetailState) {
                UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.EquipmentListRaiseEquipmentState) {
                UIMain.Instance.theEquipmentRaisePanel.Refresh();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.RetinueRaiseState) {
                UIMain.Instance.theRetinueRaisePanel.RefreshScreen();
                UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
            }
            if (UIMain.Instance.theSmallLevelDetailPanel != null) {
                UIMain.Instance.theSmallLevelDetailPanel.Refresh(false);
            }
            if (UIMain.Instance.theSmallLevelSelectPanel != null) {
                UIMain.Instance.theSmallLevelSelectPanel.theSmallLevelDetailPanel.Refresh(true);
            }
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_StageBattleRequestResponse(C_StagePVEBeginResponse result) {
        if (result.result == 0) {
            // The server's seed is handed to BattleManager only on success.
            BattleManager.Instance.OnPVEBattleRequestServerConfirmed(result.seed);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_CARD_AWAKE(C_CardAwakeResult result) {

    }

    public void Handle_CARD_REMOVE(int removeID) {

    }

    public void Handle_CARD_STRENGTHEN(C_CardStrengthenResult result) {

    }

    public void Handle_CARD_SOLD(C_CardSoldResult result) {

    }

    public void Handle_CARD_ADD(C_Card card) {
    }

    public void Handle_CARD_LEVEL_EXPERIENCE_CHANGE(C_CardLevelExperience cardinfo) {
    }

    public void Handle_CARD_MARKET_ADD(int cardInstId) {
    }

    public void Handle_CARD_MARKET_REMOVE(int cardInstId, bool recover) {
    }

    public void Handle_CARD_ONE_BUTTON_AWAKE_RESULT(List<int> removeCardInstIDList, List<IntIntProto> cardInstIDAwakeTimeList, double goldCost) {

    }

    /// <summary>
    /// The inlay and energy fields are only logged. On success, GameData applies the whole response
    /// and then the equipment detail panel is redrawn.
    /// </summary>
    public void Handle_WeaponInLayOneKey(C_WeaponInlayOneKeyResponse response) {
        GameMain.instance.LeaveWaitServerPanel();
        Debug.LogError("Handle_WeaponInLayOneKey called");
        Debug.LogError(" inlay1 " + response.inlay1.ToString() +
                        " inlay2 " + response.inlay2.ToString() +
                        " inlay3 " + response.inlay3.ToString() +
                        " inlay4 " + response.inlay4.ToString() +
                        " inlay5 " + response.inlay5.ToString() +
                        " inlay6 " + response.inlay6.ToString() +
                        " energy " + response.energy.ToString() +
                        " <==== not used"  );
        if (response.result == 0) {
            // The insert sound plays at a volume of 0.1.
            NGUITools.PlaySound(UIMain.Instance.gemInsertClip, 0.1f);
            GameData.Instance.Handle_Weapon_InLay_OneKey(response);
            UIMain.Instance.theEquipmentDetailPanel.RefreshScreen();
        } else {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    public void Handle_WEAPON_ADD(C_Weapon weapon) {
        // Only the data is updated; no panel is refreshed for a new weapon.
        GameData.Instance.Handle_WEAPON_ADD(weapon);
    }

    /// <summary>
    /// Data is updated before the UI so the panel shows the new equipped state. The tutorial then
    /// advances one step.
    /// </summary>
    public void Handle_WEAPON_EQUIP(int weaponID) {
        GameMain.instance.LeaveWaitServerPanel();
        GameData.Instance.Handle_WEAPON_EQUIP(weaponID);
        UIMain.Instance.Handle_WEAPON_EQUIP(weaponID);
        TutorialManager.Instance.OnTutorialStep();
    }

    public void Handle_WEAPON_UNEQUIP(int weaponID) {
        GameMain.instance.LeaveWaitServerPanel();
        GameData.Instance.Handle_WEAPON_UNEQUIP(weaponID);
        UIMain.Instance.Handle_WEAPON_UNEQUIP(weaponID);
    }

    public void Handle_WEAPON_ABILITY_CHANGE(C_WeaponAbilityChange change) {

    }

    /// <summary>
    /// On success, the UI is updated in the main scene and the battle manager in a stage. Errors
    /// are shown only in the main scene; in a stage, a failure gives no message.
    /// </summary>
    public void Handle_WEAPON_STRENGTHEN(C_WeaponChange result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            GameData.Instance.Handle_WEAPON_LEVEL(result);

            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene) {
                NGUITools.PlaySound(UIMain.Instance.strengthenClip, 0.1f);
                UIMain.Instance.Handle_WEAPON_STRENGTHEN(result);
            }
            else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene) {
                BattleManager.Instance.Handle_Weapon_Strengthen(result);
            }
        } else {
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene) {
                HelperTools.HandleErrorMessge(result.result);
            }
        }
    }

    public void Handle_WEAPON_RANKUP(C_WeaponChange result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            // Inlays on the weapon are cleared before the rank-up data is applied.
            GameData.Instance.ClearTargetWeaponInlay(result.weaponID);
            GameData.Instance.Handle_WEAPON_RANKUP(result);
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene) {
                UIMain.Instance.Handle_WEAPON_RANKUP(result);
            }
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_WEAPON_RAISEUP(C_WeaponChange result) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            // The UI is updated only in the main scene; in other scenes only the data changes.
            GameData.Instance.Handle_WEAPON_RAISEUP(result);
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene) {
                UIMain.Instance.Handle_WEAPON_RAISEUP(result);
            }
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_WEAPON_INLAY_CHANGE(C_WeaponInlayChange result) {
        // Logs the weapon, slot and item before the result is checked.
        Debug.LogWarning("Handle_WEAPON_INLAY_CHANGE result weaponID = " + result.weaponID.ToString() + " inlayNum = " + result.inlayNum.ToString() + " itemID = " + result.itemId.ToString());
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0) {
            NGUITools.PlaySound(UIMain.Instance.gemInsertClip, 0.1f);
            GameData.Instance.Handle_WEAPON_INLAY_CHANGE(result);
            UIMain.Instance.Handle_WEAPON_INLAY_CHANGE(result);
            // A successful inlay advances tutorial step 16.
            TutorialManager.Instance.OnTutorialStep(16);
        } else {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_DIAMOND_COMPOSE(C_DiamondComposeResult result) {
        // Unlike the other handlers, this one leaves the wait panel only on the failure path.
        Debug.LogError("NotImplemented result.result = " + result.result.ToString() + " result.diamond = " + result.diamond.ToString());
        if (result.result == 0) {
            GameData.Instance.Handle_Diamond_Compose(result);
            UIMain.Instance.Handle_Diamond_Compose(result);
        } else {
            GameMain.instance.LeaveWaitServerPanel();
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_HUMAN_REBORN(int result, int humanRebornTimes, int recoverStaminaAmount) {
        GameMain.instance.LeaveWaitServerPanel();
        if (result == 0) {
            // Applies the new reborn count and the recovered stamina to the data before the UI
            // refresh.
            GameData.Instance.Handle_HUMAN_REBORN(humanRebornTimes, recoverStaminaAmount);
            UIMain.Instance.Handle_HUMAN_REBORN();
        } else {
            HelperTools.HandleErrorMessge(result);
        }
    }

    public void Handle_UnionGoldChange(int newValue) {
        // The guild panel's gold display is updated only if that panel currently exists.
        GameData.Instance.playerInfo.unionInfo.unionGold = newValue;
        if (UIMain.Instance.theGuildPanel != null) {
            UIMain.Instance.theGuildPanel.UpdateUnionGold();
        }
    }

    public void Handle_FORMATION_INFO(C_Formation formation) {
    }

    public void Handle_STORE_CARDBAG(C_Store store) {
    }

}
