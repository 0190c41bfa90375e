/*
 * Applies server replies and pushed value changes to the client's player data and UI. It covers
 * rune inlay, card draws, the store, talents, the arena, challenge-time purchases and resets, the
 * goblin, damage ladder, survivor trial and skill battle modes, rank lists, and recharges. Most
 * reply handlers first close the wait-server panel, then branch on the result code. On NoError
 * they write the response into GameData.Instance.playerInfo, refresh UIMain panels or start a
 * scene load through LoadingManager. Any other code goes to HelperTools.HandleErrorMessge.
 * Wherever stats change, CalculateBattleInfo runs before AttributeChangeManager.SetLandMark. The
 * handlers that take plain values overwrite one player field and leave the wait panel alone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 负责处理来自服务器返回信息的Handler类
/// </summary>
public partial class NetReceiverHandler
{
    /// <summary>
    /// Handles the one-key rune inlay reply. It logs the six rune hole values from the response. On
    /// success it plays the insert clip at volume 0.1, lets GameData apply the whole response, and
    /// then redraws the retinue detail panel.
    /// </summary>
    public void  Handle_RetinueInLayOneKey(C_RetinueInLayOneKey response)
    {
        GameMain.instance.LeaveWaitServerPanel();

        UnityEngine.Debug.LogError("Handle_RetinueInLayOneKey");
        UnityEngine.Debug.Log(" runeHole0 " + response.runeHole0 + " runeHole1 " + response.runeHole1 + " runeHole2 " + response.runeHole2 + " runeHole3 " + response.runeHole3 + " runeHole4 " + response.runeHole4 + " runeHole5 " + response.runeHole5);

        if (response.result == ResultType.NoError)
        {
            NGUITools.PlaySound(UIMain.Instance.runeInsertClip, 0.1f);
            // The data must be applied before RefreshScreen below, or the panel would draw the old
            // inlay state.
            GameData.Instance.Handle_Retinue_InLayOneKey(response);
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
        }
        else
        {
            HelperTools.HandleErrorMessge(response.result);
        }
    }

    /// <summary>
    /// Creates a retinue from a config ID, not a server instance ID, and appends it to the player's
    /// retinue list. It then recomputes battle stats. It does not touch the wait panel or check for
    /// an existing entry, so two calls with the same ID leave two retinues in the list.
    /// </summary>
    public void Handle_Retinue_DrawCard(int targetRetinueID)
    {
        C_Retinue newRetinue = new C_Retinue(targetRetinueID);//此处的targetRetinueID是随从Config中的ID
        GameData.Instance.playerInfo.retinueList.Add(newRetinue);
        GameData.Instance.playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
    }

    /// <summary>
    /// Card draw reply. There are three outcomes. Success with a reward list hands the whole
    /// response to UIMain and advances the tutorial. Success with a null list shows a single-button
    /// box titled with the localized prompt text. A failure code goes to the shared error handler.
    /// </summary>
    public void Handle_DrawCard(C_DrawCardResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        UnityEngine.Debug.LogWarning("Handle_DrawCard result.result = " + result.result);
        if (result.result == ResultType.NoError)
        {
            if (result.drawCardRewardList != null)
            {
                UIMain.Instance.Handle_SHOP_DRAWCARD(result);
                TutorialManager.Instance.OnTutorialStep();
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), "result.drawCardRewardList != null");
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Store entry reply. The log line reads cardBagDetailList.Count before the result code is
    /// checked, so the list is expected to be present on every reply. On success the full response
    /// goes to the shop UI and the tutorial advances.
    /// </summary>
    public void Handle_StoreEnter(C_EnterStoreResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        UnityEngine.Debug.LogWarning("result " + result.result + " cardBagDetailList.Count = " + result.cardBagDetailList.Count);
        if (result.result == ResultType.NoError)
        {
            UnityEngine.Debug.Log("Handle_StoreEnter NoError");
            UIMain.Instance.Handle_SHOP_ENTER(result);
            TutorialManager.Instance.OnTutorialStep();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Talent creation reply. It appends a new skill to the talent tab named in the response and
    /// takes the remaining points from the server instead of subtracting locally. It then
    /// recomputes stats, updates the account bar and talent panel, and advances the tutorial.
    /// </summary>
    public void Handle_Talent_Create(C_TalentCreateResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            C_TalentSkill talentSkill = new C_TalentSkill();
            talentSkill.ID = result.id;
            // The response carries only the ID, so every newly created talent starts at level 1 on
            // the client.
            talentSkill.level = 1;

			// The tab from the response is expected to resolve to an existing talent system,
			// because its result is used directly on the next line.
			C_TalentSystem talentSystem = GameData.Instance.playerInfo.GetTargetTalentSystem(result.tabID);
			talentSystem.talentSkillList.Add(talentSkill);
            // Remaining points are overwritten with the server's figure, so the client never does
            // its own point arithmetic here.
            talentSystem.remainTalent = result.recentTalentPt;

			GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            UIMain.Instance.SetAccountInfo();

            UIMain.Instance.theTalentPanel.RefreshScreen();

            TutorialManager.Instance.OnTutorialStep();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Talent level-up reply. It scans the tab's skill list and sets the server level on every
    /// entry whose ID matches. The loop does not stop at the first hit, so duplicates all change.
    /// An unmatched ID changes no skill, but the points and stats are still updated.
    /// </summary>
    public void Handle_Talent_Levelup(C_TalentLevelUpResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
			C_TalentSystem talentSystem = GameData.Instance.playerInfo.GetTargetTalentSystem(result.tabID);

            for (int i = 0; i < talentSystem.talentSkillList.Count; ++i)
            {
                if (talentSystem.talentSkillList[i].ID == result.id)
                {
                    talentSystem.talentSkillList[i].level = result.level;
                }
            }
            // Only the tab from the response gets the new remaining-talent value; other tabs keep
            // theirs.
            talentSystem.remainTalent = result.talent;
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            UIMain.Instance.SetAccountInfo();

            UIMain.Instance.theTalentPanel.RefreshScreen();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Talent removal reply. It keeps every skill whose ID is absent from result.idList. For
    /// example, skills [3,5,7] with idList [5,9] leave [3,7], and the unknown 9 is ignored. An
    /// empty idList keeps everything. The check is a nested loop, so the cost grows with skills
    /// times removed IDs.
    /// </summary>
    public void Handle_Talent_Remove(C_TalentRemoveResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == ResultType.NoError)
        {
            List<C_TalentSkill> talentSkillListAfterRemove = new List<C_TalentSkill>();
			C_TalentSystem talentSystem = GameData.Instance.playerInfo.GetTargetTalentSystem(result.tabID);
            for (int i = 0; i < talentSystem.talentSkillList.Count; ++i)
            {
                bool needRemove = false;
                for (int j = 0; j < result.idList.Count; ++j)
                {
                    if (talentSystem.talentSkillList[i].ID == result.idList[j])
                    {
                        needRemove = true;
                    }
                }
                if (!needRemove)
                {
                    talentSkillListAfterRemove.Add(talentSystem.talentSkillList[i]);
                }
            }
            // Clear plus AddRange refills the same List instance instead of assigning a new one.
            // Any other code holding a reference to talentSkillList therefore sees the trimmed
            // contents.
            talentSystem.talentSkillList.Clear();
            talentSystem.talentSkillList.AddRange(talentSkillListAfterRemove);
            // The removal reply also carries the player's diamond total, which is assigned as an
            // absolute value.
            GameData.Instance.playerInfo.Diamond = result.diamond;
            talentSystem.remainTalent = result.talent;
            GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            UIMain.Instance.SetAccountInfo();
            // This is the only talent handler here that calls RefreshScreen with true; create,
            // level-up and lock use the no-argument form.
            UIMain.Instance.theTalentPanel.RefreshScreen(true);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// The parameter is stored as the new total, not added as a delta. With Diamond at 500, a call
    /// with 20 leaves Diamond at 20. Afterwards the account info display is refreshed.
    /// </summary>
    public void Handle_DiamondChange(int diamondChange)
    {
        GameData.Instance.playerInfo.Diamond = diamondChange;
        UIMain.Instance.SetAccountInfo();
    }

    /// <summary>
    /// Overwrites the arena token count with the pushed value and logs it at error level.
    /// </summary>
    public void Handle_ArenaTokenChange(int arenaTokenNum)
    {
        UnityEngine.Debug.LogError("Handle_ArenaTokenChange called arenaTokenNum = " + arenaTokenNum);
        GameData.Instance.playerInfo.arenaToken = arenaTokenNum;
    }

    /// <summary>
    /// Overwrites the damage token count with the pushed value; no UI is refreshed.
    /// </summary>
    public void Handle_DamageTokenChange(int damageTokenNum)
    {
        GameData.Instance.playerInfo.damageToken = damageTokenNum;
    }

    public void Handle_TalentPtChange(int talentPt)
    {
    }

    /// <summary>
    /// Stores the new ore count. Only the gamble stone or mystery stone bag panel is told, and only
    /// when it is the current UI state. In any other state the value is just stored for later
    /// display.
    /// </summary>
    public void Handle_MysteryStoneNumChange(int newMysteryStoneNum)
    {
        GameData.Instance.playerInfo.mysteryStoneOre = newMysteryStoneNum;
        if (UIMain.Instance.RecentUISTate == UIState.GambleStoneState)
        { 
            UIMain.Instance.theGambleStonePanel.UpdateMysteryStoneOreNum();
        }
        else if(UIMain.Instance.RecentUISTate == UIState.MysteryStoneBagState)
        {
            UIMain.Instance.theMysteryStoneBagPanel.UpdateMysteryStoneOreNum();
        }
    }

    /// <summary>
    /// Talent lock reply. Only locked == 1 means locked; 0 or any other value unlocks. Every skill
    /// with the matching ID on that tab is updated. Only the panel is redrawn; battle stats are not
    /// recomputed here.
    /// </summary>
    public void Handle_TalentLock(C_TalentLockResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
			C_TalentSystem talentSystem = GameData.Instance.playerInfo.GetTargetTalentSystem(result.tabID);

			for (int i = 0; i < talentSystem.talentSkillList.Count; ++i)
            {
                if (talentSystem.talentSkillList[i].ID == result.id)
                {
                    talentSystem.talentSkillList[i].isLocked = (result.locked == 1 ? true : false);
                }
            }

            UIMain.Instance.theTalentPanel.RefreshScreen();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Switch-active-talent-tab reply, with the result code passed as a plain int. Each talent
    /// system is enabled exactly when its tabID equals newTabID. With tabs 1 and 2 and newTabID 2,
    /// tab 1 is disabled and tab 2 enabled. If no tab matches, all end up disabled. Stats are
    /// recomputed before the panel reads the active system.
    /// </summary>
    public void HandleChangeTalent(int result, int newTabID)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result == ResultType.NoError)
        {
            for (int i = 0; i < GameData.Instance.playerInfo.talentSystemList.Count; ++i)
            {
                GameData.Instance.playerInfo.talentSystemList[i].isEnabled = (GameData.Instance.playerInfo.talentSystemList[i].tabID == newTabID ? true : false);
            }

			GameData.Instance.playerInfo.CalculateBattleInfo();
            AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
            UIMain.Instance.theTalentPanel.ApplyInfo(GameData.Instance.playerInfo.GetRecentActivatedTalentSystem());
        }
        else
        {
            HelperTools.HandleErrorMessge(result);
        }
    }

    /// <summary>
    /// Pushes talent point totals. Only tabs with ID 1 and 2 are handled: each gets its own
    /// remaining value and both get the same total. Any other tab is left unchanged. Nothing is
    /// refreshed on screen.
    /// </summary>
    public void HandleTalentChange(long inputFirstTabRemain,long inputSecondTabRemain,long inputTotalHumanTalent)
    {
        for (int i = 0; i < GameData.Instance.playerInfo.talentSystemList.Count; ++i)
        {
            if (GameData.Instance.playerInfo.talentSystemList[i].tabID == 1)
            {
                GameData.Instance.playerInfo.talentSystemList[i].remainTalent = inputFirstTabRemain;
                GameData.Instance.playerInfo.talentSystemList[i].totalTalent = inputTotalHumanTalent;
            }
            else if (GameData.Instance.playerInfo.talentSystemList[i].tabID == 2)
            {
                GameData.Instance.playerInfo.talentSystemList[i].remainTalent = inputSecondTabRemain;
                GameData.Instance.playerInfo.talentSystemList[i].totalTalent = inputTotalHumanTalent;
            }
        }
    }

    /// <summary>
    /// Arena start reply. It clears the first-battle flag and stores the battle count and rank.
    /// Opponents are replaced only when the response lists at least one, so an empty list keeps the
    /// previous opponents. The arena panel then gets the full response.
    /// </summary>
    public void Handle_StartArena(C_StartArenaResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.arenaInfo.isBattleFirst = false;
            GameData.Instance.playerInfo.arenaChallengeInfo.battleTimes = result.battleTimes;
            GameData.Instance.playerInfo.arenaInfo.rank = result.rank;
            if (result.opponentList.Count > 0)
            {
                GameData.Instance.playerInfo.arenaInfo.opponentList.Clear();
                GameData.Instance.playerInfo.arenaInfo.opponentList.AddRange(result.opponentList);
            }
            UIMain.Instance.theArenaPanel.OnStartArenaResult(result);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Arena end reply. It stores the new rank and replaces opponents under the same non-empty rule
    /// as the start reply. It logs each opponent name and then loads the main scene with the arena
    /// as the target to fade to.
    /// </summary>
    public void Handle_EndArena(C_EndArenaResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.arenaInfo.rank = result.playerRank;
            if (result.opponentInfoList.Count > 0)
            {
                GameData.Instance.playerInfo.arenaInfo.opponentList.Clear();
                GameData.Instance.playerInfo.arenaInfo.opponentList.AddRange(result.opponentInfoList);
            }
            for (int i = 0; i < result.opponentInfoList.Count;++i)
            {
                UnityEngine.Debug.LogError("result.opponentInfoList name = " + result.opponentInfoList[i].name);
            }
            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.Arena);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    public void Handle_RefreshShop(C_RefreshShopResponse result)
    {
    }

    /// <summary>
    /// Reply for buying extra challenge attempts. result.type picks which of nine challenge records
    /// receives the server's battle and buy counts. A type matching none updates no record, but the
    /// refresh below still runs.
    /// </summary>
    public void Handle_BuyTimesResponse(C_BuyTimesResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            if (result.type == (int)ChallengeType.StageBoss)
            {
                GameData.Instance.playerInfo.bossBattleChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.bossBattleChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.RegularArena)
            {
                GameData.Instance.playerInfo.arenaChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.arenaChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.SecretPlace)
            {
                GameData.Instance.playerInfo.secretPlaceChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.secretPlaceChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.DamageLadder)
            {
                GameData.Instance.playerInfo.ladderChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.ladderChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.Goblin)
            {
                GameData.Instance.playerInfo.goblinChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.goblinChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.Mine)
            {
                GameData.Instance.playerInfo.mineChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.mineChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.GrandSecret)
            {
                GameData.Instance.playerInfo.grandSecretChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.grandSecretChallengeInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.BuyRebornStone)
            {
                GameData.Instance.playerInfo.buyRebornStoneInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes = result.buyTimes;
            }
            else if (result.type == (int)ChallengeType.RuleBuyTimes)
            {
                GameData.Instance.playerInfo.ruleBuyTimesChallengeInfo.battleTimes = result.battleTimes;
                GameData.Instance.playerInfo.ruleBuyTimesChallengeInfo.buyTimes = result.buyTimes;
            }

            // In the main scene, each detail or reborn panel is refreshed only if it currently
            // exists, and then UIMain's shared buy-times hook runs. In any other scene the
            // quick-buy popup inside the battle is confirmed instead.
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                if (UIMain.Instance.theSmallLevelDetailPanel != null)
                {
                    UIMain.Instance.theSmallLevelDetailPanel.Refresh(false);
                }
                //没有打开普通章节战斗详情面板前 theSmallLevelSelectPanel是null
                if (UIMain.Instance.theSmallLevelSelectPanel != null)
                {
                    // The nested detail panel under the select panel is refreshed with true, while
                    // the standalone one above is refreshed with false.
                    UIMain.Instance.theSmallLevelSelectPanel.theSmallLevelDetailPanel.Refresh(true);
                }
                if (UIMain.Instance.theRebornPanel != null)
                {
                    UIMain.Instance.theRebornPanel.ApplyInfo(GameData.Instance.playerInfo);
                }
                UIMain.Instance.Handle_BuyTimes();
            }
            else
            {
                BattleManager.Instance.theQuickBuyStaminaPopUpPanel.OnBuyStaminaBtnServerConfirmed();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Opponent refresh reply. Unlike the start and end replies, the list is cleared first. An
    /// empty response therefore leaves the player with no opponents. Both branches below append
    /// every entry in order: 12 entries take the loop path and 4 take AddRange, and both end with
    /// all entries stored.
    /// </summary>
    public void Handle_Refresh_Opponent(C_RefreshOpponentResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.arenaInfo.opponentList.Clear();

            if (result.opponentInfoList.Count > 10)
            {
                for (int i = 0; i < result.opponentInfoList.Count; ++i)
                {
                    GameData.Instance.playerInfo.arenaInfo.opponentList.Add(result.opponentInfoList[i]);
                }
            }
            else
            {
                GameData.Instance.playerInfo.arenaInfo.opponentList.AddRange(result.opponentInfoList);
            }
            
            // The arena panel is redrawn only in the main scene and only if it exists; otherwise
            // the data is just stored.
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene )
            {
                if(UIMain.Instance.theArenaPanel != null)
                {
                    UIMain.Instance.theArenaPanel.Refresh();
                }
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Arena formation change reply. The stored formation list is replaced in place. The same
    /// simulation-panel confirmation fires in the arena, grand secret and mine states. In any other
    /// UI state the new formation is stored silently.
    /// </summary>
    public void HandleArenaFormationChangeResponse(C_ArenaFormationChangeResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.arenaInfo.retinueFormationList.Clear();
            GameData.Instance.playerInfo.arenaInfo.retinueFormationList.AddRange(result.retinueFormationList);

            if (UIMain.Instance.RecentUISTate == UIState.ArenaState)
            {
                UIMain.Instance.theBattleSimulationPanel.OnServerConfirmForChangeFormation();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.GrandSecret)
            {
                UIMain.Instance.theBattleSimulationPanel.OnServerConfirmForChangeFormation();
            }
            else if (UIMain.Instance.RecentUISTate == UIState.MineState)
            {
                UIMain.Instance.theBattleSimulationPanel.OnServerConfirmForChangeFormation();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Reply for buying normal stage boss attempts. The boss record is updated with the rank, the
    /// stage, -1 as the third argument, and the server's battle and buy counts. The main scene then
    /// refreshes the stage panels; in battle, BattleManager is told instead.
    /// </summary>
    public void HandleBuyStageBossTimesResponse(C_BuyStageBossResponse result)
    {
        UnityEngine.Debug.LogError("result battleTimes = " + result.battleTimes + " buyTimes = " + result.buyTimes);
        UnityEngine.Debug.LogError(" rankID = " + result.rankID + " stageID = " + result.stageID);
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.bossIroIroInfo.UpdateInfo(result.rankID, result.stageID, -1, result.battleTimes, result.buyTimes);

            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                if (UIMain.Instance.theLevelSelectPanel != null)
                {
                    UIMain.Instance.theLevelSelectPanel.RefreshBigStageVersion();
                }
                if (UIMain.Instance.theSmallLevelSelectPanel != null)
                {
                    UIMain.Instance.theSmallLevelSelectPanel.RefreshSmallStageVersion();
                }

                if (UIMain.Instance.theSmallLevelDetailPanel != null)
                {
                    UIMain.Instance.theSmallLevelDetailPanel.Refresh(false);
                }
                // theSmallLevelSelectPanel is checked twice. Its own stage view is refreshed above
                // and its nested detail panel here.
                if (UIMain.Instance.theSmallLevelSelectPanel != null)
                {
                    UIMain.Instance.theSmallLevelSelectPanel.theSmallLevelDetailPanel.Refresh(true);
                }

                UIMain.Instance.Handle_BuyTimes();
            }
            else
            {
                BattleManager.Instance.OnBuyBossTimesServerConfirm();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Hard stage boss variant. The response's stageID is treated as a big stage, and the first
    /// small stage in its config is what the record stores. A big stage with small stages [301,302]
    /// stores 301. The config must exist and its containingSmallStageList must be non-empty.
    /// </summary>
    public void HandleBuyHardStageBossTimesResponse(C_BuyStageBossResponse result)
    {
        UnityEngine.Debug.LogError("result battleTimes = " + result.battleTimes + " buyTimes = " + result.buyTimes);
        UnityEngine.Debug.LogError(" rankID = " + result.rankID + " stageID = " + result.stageID);
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(result.stageID);
            GameData.Instance.playerInfo.hardStageBossIroIroInfo.UpdateInfo(result.rankID, bigStageConfig.containingSmallStageList[0], -1, result.battleTimes, result.buyTimes);

            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                if (UIMain.Instance.theLevelSelectPanel != null)
                {
                    UIMain.Instance.theLevelSelectPanel.RefreshBigStageVersion();
                    // The big level detail panel is reached through theLevelSelectPanel, so it is
                    // refreshed only when that panel exists.
                    UIMain.Instance.theLevelSelectPanel.theBigLevelDetailPanel.Refresh();
                }

                UIMain.Instance.Handle_BuyTimes();
            }
            else
            {
                BattleManager.Instance.OnBuyBossTimesServerConfirm();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Daily reset of challenge counters. Each entry replaces the whole record object for its
    /// challenge type. Code still holding an old record sees the old values. Unknown IDs are
    /// ignored, and if an ID repeats, the later entry wins.
    /// </summary>
    public void HandleTotalTimesReset(List<C_ChallengeInfo> inputChallengInfoList)
    {
        for (int i = 0; i < inputChallengInfoList.Count; ++i)
        {
            if (inputChallengInfoList[i].ID == (int)ChallengeType.StageBoss)
            {
                GameData.Instance.playerInfo.bossBattleChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.RegularArena)
            {
                GameData.Instance.playerInfo.arenaChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.SecretPlace)
            {
                GameData.Instance.playerInfo.secretPlaceChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.DamageLadder)
            {
                GameData.Instance.playerInfo.ladderChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.Goblin)
            {
                GameData.Instance.playerInfo.goblinChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.Mine)
            {
                GameData.Instance.playerInfo.mineChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.GrandSecret)
            {
                GameData.Instance.playerInfo.grandSecretChallengeInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.BuyRebornStone)
            {
                GameData.Instance.playerInfo.buyRebornStoneInfo = inputChallengInfoList[i];
            }
            else if (inputChallengInfoList[i].ID == (int)ChallengeType.RuleBuyTimes)
            {
                GameData.Instance.playerInfo.ruleBuyTimesChallengeInfo = inputChallengInfoList[i];
            }
        }
        // The belief dice purchase counters are zeroed on every call, even for an empty list, but
        // only when belief info has been loaded.
        if (GameData.Instance.playerInfo.beliefInfo != null)
        {
            GameData.Instance.playerInfo.beliefInfo.buyDiceTimes = 0;
            GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes = 0;
        }
    }

    /// <summary>
    /// Resets the normal stage boss record through its own Reset and logs the call.
    /// </summary>
    public void HandleBossTimesReset()
    {
        UnityEngine.Debug.LogError("HandleBossTimesReset");
        GameData.Instance.playerInfo.bossIroIroInfo.Reset();
    }

    /// <summary>
    /// Hard stage reset. Besides the boss record, it zeroes the last-fail time and today's fail
    /// count, so the hard-stage failure state starts fresh.
    /// </summary>
    public void HandleHardStageBossTimesReset()
    {
        UnityEngine.Debug.LogError("HandleHardStageBossTimesReset");
        GameData.Instance.playerInfo.hardStageBossIroIroInfo.Reset();
        GameData.Instance.playerInfo.hardStageLastChallengeFailTime = 0;
        GameData.Instance.playerInfo.hardStageFailTimesToday = 0;
    }

    /// <summary>
    /// Stores a pushed battle power in the normal or arena field according to its type. Any other
    /// type is logged and dropped, leaving both fields unchanged.
    /// </summary>
    public void HandleBattlePowerChange(C_BattlePowerChange battlePowerChange)
    {
        if (battlePowerChange.type == BattlePowerType.Normal)
        {
            GameData.Instance.playerInfo.battlePower = battlePowerChange.battlePower;
        }
        else if (battlePowerChange.type == BattlePowerType.Arena)
        {
            GameData.Instance.playerInfo.arenaBattlePower = battlePowerChange.battlePower;
        }
        else
        {
            UnityEngine.Debug.LogError("HandleBattlePowerChange unexpectedType type = " + battlePowerChange.type);
        }
    }

    /// <summary>
    /// Current-opponent reply. Only a non-empty list replaces opponents and opens the arena panel.
    /// An empty list on success only closes the wait panel.
    /// </summary>
    public void HandleGetCurrentOpponentResponse(C_CurrentOpponentResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            if (result.opponentInfoList.Count > 0)
            {
                GameData.Instance.playerInfo.arenaInfo.opponentList.Clear();
                GameData.Instance.playerInfo.arenaInfo.opponentList.AddRange(result.opponentInfoList);
                UIMain.Instance.FadeToArenaPanel();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Diamond purchase reply. A single reward item is built from the response, and its type is
    /// read from the item config, which must exist for itemID. What follows depends on the scene.
    /// The main scene shows a self-closing popup, runs the buy-times hook and refreshes whichever
    /// of three panels is current. The stage scene pops the items, resumes the battle paused for
    /// the diamond buy panel and refreshes the gold and exp HUD. Other scene types get no UI
    /// update.
    /// </summary>
    public void HandleDiamondBuyCommodityResponse(C_DiamondBuyCommodityResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(result.itemID);

            C_Item commodityRewardItem = new C_Item();
            commodityRewardItem.ItemID = result.itemID;
            commodityRewardItem.Num = result.itemNum;
            commodityRewardItem.type = itemConfig.itemType;

            List<C_Item> commodityRewardItemList = new List<C_Item>();
            commodityRewardItemList.Add(commodityRewardItem);

            if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                UIMain.Instance.PopUpSelfDisappearPopUpPanel(commodityRewardItemList);
                UIMain.Instance.Handle_BuyTimes();
                if (UIMain.Instance.RecentUISTate == UIState.RetinueStrengthenState)
                {
                    UIMain.Instance.theRetinueStrengthenPanel.RefreshScreen();
                }
                else if(UIMain.Instance.RecentUISTate == UIState.EquipmentListRaiseEquipmentState)
                {
                    UIMain.Instance.theEquipmentRaisePanel.Refresh();
                }
                else if(UIMain.Instance.RecentUISTate == UIState.RetinueRaiseState)
                {
                    UIMain.Instance.theRetinueRaisePanel.RefreshScreen();
                }
            }
            else if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
            {
                AttributeChangeManager.PopUpItems(commodityRewardItemList);
                BattleManager.Instance.Resume(PanelIndex.DiamondBuyPanel);
                BattleManager.Instance.theFastImprovementHUD.RefreshGoldAndExpInFastImprovementItem();
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Goblin start reply. It stores the remaining battle count and then loads the goblin battle
    /// scene by a fixed scene name.
    /// </summary>
    public void Handle_Start_GBL(C_EventGoblinStartResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.goblinChallengeInfo.battleTimes = result.battleTimes;
            LoadingManager.Instance.StartLoadBattleSceneForGoblinBattle("Stage001_2");
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    

    /// <summary>
    /// Goblin end reply with a separate reward. reward must be non-null. When it holds items,
    /// BattleManager handles the ending with them. When it is empty, the client goes straight back
    /// to the main scene with the goblin view as the fade target.
    /// </summary>
    public void HandleEndGBL(int result,C_Reward reward)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result == ResultType.NoError)
        {
            if (reward.Items.Count > 0)
            {
                BattleManager.Instance.Handle_End_Goblin(reward);
            }
            else
            {
                LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.Goblin);
            }
        }
        else
        {
            HelperTools.HandleErrorMessge(result);
        }
    }

    #region Full Damage Ladder

    /// <summary>
    /// Damage ladder entry reply. The UI switches to the ladder state first, and then the ladder
    /// panel receives the response. The tutorial advances afterwards.
    /// </summary>
    public void HandleEnterDamageLadder(C_DamageLadderEnterResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            UIMain.Instance.FadeToUIState(UIState.DamageLadderState);
            UIMain.Instance.theDamageLadderPanel.ApplyInfo(result);

            TutorialManager.Instance.OnTutorialStep();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Ladder start reply. It stores the remaining battle count before starting the ladder battle
    /// scene load with a fixed scene name.
    /// </summary>
    public void HandleStartDamageLadder(C_DamageLadderStartResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.ladderChallengeInfo.battleTimes = result.battleTimes;
            LoadingManager.Instance.StartLoadBattleSceneForLadder("Stage001_2");
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Ladder end reply. On success it returns to the main scene with the damage ladder as the fade
    /// target.
    /// </summary>
    public void HandleEndDamageLadder(C_DamageLadderEndResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.DamageLadder);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    #endregion

    #region Survivor Trial

    /// <summary>
    /// Survivor trial entry. There is no result-code check: the UI always switches to the survivor
    /// state and applies the response, then advances the tutorial.
    /// </summary>
    public void HandleEnterSurvivorTrial(C_SurvivorEnterResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        UIMain.Instance.FadeToUIState(UIState.SurvivorTrial);
        UIMain.Instance.theSurvivorTrialPanel.ApplyInfo(result);

        TutorialManager.Instance.OnTutorialStep();
    }

    /// <summary>
    /// Survivor trial start reply. The server's wave number is stored in GameData before the battle
    /// scene load begins.
    /// </summary>
    public void HandleStartSurvivorTrial(C_SurvivorTrialBeginResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.survivorWave = result.wave;

            LoadingManager.Instance.StartLoadBattleSceneForSurvivorTrial("Stage007");
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Survivor trial failure reply, taking the result code as an int. Success returns to the main
    /// scene aimed at the survivor trial view.
    /// </summary>
    public void HandleFailSurvivorTrial(int result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result == ResultType.NoError)
        {
            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.SurvivorTrial);
        }
        else
        {
            HelperTools.HandleErrorMessge(result);
        }
    }

    #endregion

    #region Skill Battle

    /// <summary>
    /// Skill battle entry. Like the survivor entry, it does not check the result code before
    /// switching the UI state and applying the response.
    /// </summary>
    public void HandleEnterSkillBattle(C_SkillBattleEnterResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        UIMain.Instance.FadeToUIState(UIState.SkillBattleState);
        UIMain.Instance.theSkillBattlePanel.ApplyInfo(result);

        TutorialManager.Instance.OnTutorialStep();
    }

    /// <summary>
    /// Skill battle start reply. The boss info from the response is stored in GameData, and then
    /// the skill battle scene load starts.
    /// </summary>
    public void HandleStartSkillBattle(C_SkillBattleBeginResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            GameData.Instance.skillBattleBossInfo = result.bossInfo;

            LoadingManager.Instance.StartLoadBattleSceneForSkillBattle("Stage012");
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Skill battle end reply. Success returns to the main scene aimed at the skill battle view.
    /// </summary>
    public void HandleEndSkillBattle(C_SkillBattleEndResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.SkillBattle);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    #endregion

    /// <summary>
    /// Routes a rank list to the panel for its rank type: ladder, arena, wanted boss, skill battle,
    /// survivor trial or guild boss. No result code is checked. An unmatched type does nothing
    /// beyond closing the wait panel.
    /// </summary>
    public void HandleRankList(C_RankListResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.rankType == RankType.Ladder)
        {
            UIMain.Instance.theDamageLadderPanel.ApplyRankList(result);
        }
        else if (result.rankType == RankType.Arena)
        {
            UIMain.Instance.theArenaPanel.ApplyRankList(result);
        }
        else if (result.rankType == RankType.BossBattle)
        {
            UIMain.Instance.theWantedBossPanel.ReceiveRankList(result);
        }
        else if (result.rankType == RankType.SkillBattle)
        {
            UIMain.Instance.theSkillBattlePanel.ApplyRankList(result);
        }
        else if (result.rankType == RankType.SurvivorTrial)
        {
            UIMain.Instance.theSurvivorTrialPanel.ApplyRankList(result);
        }
        else if (result.rankType == RankType.GuildBossBattle)
        {
            UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.ApplyRankList(result);
        }
    }

    /// <summary>
    /// Month card purchase reply. Every VIP month entry whose id matches gets the server's due
    /// date; an unmatched id changes none. It then marks the first-charge reward as claimable,
    /// hides the plain first-charge button and refreshes the recharge panel.
    /// </summary>
    public void HandleBuyMonthCard(C_BuyMonthCardResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();

        if (result.result == ResultType.NoError)
        {
            Debug.Log("购买月卡ID：" + result.id);
            for (int i = 0; i < GameData.Instance.playerInfo.vipMonthInfoList.Count; i++)
            {
                if (result.id == GameData.Instance.playerInfo.vipMonthInfoList[i].id)
                {
                    GameData.Instance.playerInfo.vipMonthInfoList[i].vipLastDate = result.DueDate;
                }
            }
            GameData.Instance.playerInfo.VIPFirstCanClaim = true;
            UIMain.Instance.firstChargeBtn.SetActive(false);
            // The shining button is shown only while the first-charge reward is still unclaimed
            // and is hidden once it has been claimed.
            if (GameData.Instance.playerInfo.VIPFirstHasClaimed)
            {
                UIMain.Instance.firstChargeShinningBtn.SetActive(false);
            }
            else
            {
                UIMain.Instance.firstChargeShinningBtn.SetActive(true);
            }
            UIMain.Instance.theRechargePanel.ApplyInfo();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    /// <summary>
    /// Diamond recharge reply. It applies the same first-charge button logic as the month card
    /// handler. It then records the purchased amount once in doubleAmountEverBoughtList. With
    /// [60,300] stored, buying 300 leaves the list unchanged and buying 980 appends it.
    /// </summary>
    public void HandleBuyDiamond(C_BuyDiamandResponse result)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == ResultType.NoError)
        {
            GameData.Instance.playerInfo.VIPFirstCanClaim = true;
            UIMain.Instance.firstChargeBtn.SetActive(false);
            if (GameData.Instance.playerInfo.VIPFirstHasClaimed)
            {
                UIMain.Instance.firstChargeShinningBtn.SetActive(false);
            }
            else
            {
                UIMain.Instance.firstChargeShinningBtn.SetActive(true);
            }

            // The scan does not stop early; found only decides whether the amount is appended, so
            // the list never gains a repeat here.
            bool found = false;
            for (int i = 0; i < GameData.Instance.playerInfo.doubleAmountEverBoughtList.Count; ++i)
            {
                if(GameData.Instance.playerInfo.doubleAmountEverBoughtList[i] == result.amount)
                {
                    found = true;
                }
            }
            if(!found)
            {
                GameData.Instance.playerInfo.doubleAmountEverBoughtList.Add(result.amount);
            }
            UIMain.Instance.theRechargePanel.ApplyInfo();
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }
}
