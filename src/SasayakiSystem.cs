/*
 * Computes notification alert conditions across several game systems from live GameData.Instance
 * state; the class keeps no fields of its own. The query methods return a bool or a count. The
 * Check methods instead write results onto weapons, retinues and playerInfo flags such as
 * haveGemToInsert, canRaise, haveRuneToInsert, haveEquipmentToEquip and haveRetinueToCompose.
 * Several query methods just read those flags back. CheckAllCWeaponSasayakiMark and
 * CheckAllRetinueSasayakiMark run the per-item checks over equipped or placed items and then
 * recompute the equip and compose flags. Those flags are therefore only as current as the last
 * Check call.
 */
using System;
using UnityEngine;

public class SasayakiSystem {
    /// <summary>
    /// Sums the counts of FBKey-type items. Each stack is cast to int before adding, so two stacks
    /// of 3 return 6.
    /// </summary>
    public int PackageShowAlert() {
        // 当副本钥匙数量大于0
        int count = 0;
        // The whole item list is scanned. Non-key items and empty stacks add nothing, and an empty
        // list returns 0.
        for (var i = 0; i < GameData.Instance.playerInfo.Items.Items.Count; i++) {
            if (GameData.Instance.playerInfo.Items.Items[i].type == (int) ItemConfigManager.ItemType.FBKey &&
                GameData.Instance.playerInfo.Items.Items[i].Num > 0) {
                count += (int) GameData.Instance.playerInfo.Items.Items[i].Num;
            }
        }

        return count;
    }

    public bool CanClaimSignInReward() {
        int todaySignCount = GameData.Instance.playerInfo.ContSign.signNum;
        // Whole days in Local_MS + Jetlag. Any two times that fall in the same shifted day give
        // the same index.
        int currRelateDay = (int) ((GameTimeManager.instance.Local_MS + GameTimeManager.Jetlag) /
                                   GameTimeManager.One_Day);
        bool isAfterSignDay = currRelateDay > GameData.Instance.playerInfo.ContSign.lastSignDay;

        for (int i = 0; i < GameData.Instance.playerInfo.ContSign.contSignDetailList.Count; i++) {
            C_ContSignDetail tempContSignDetail = GameData.Instance.playerInfo.ContSign.contSignDetailList[i];
            // If the last sign-in was on an earlier day, today's pending sign-in is counted in
            // advance. For example, signNum 3 with lastSignDay yesterday becomes 4, so entries for
            // days up to 4 are checked.
            if (todaySignCount + (isAfterSignDay ? 1 : 0) >= tempContSignDetail.day) {
                // An entry in state 0 that falls within the reached day count is claimable.
                if (tempContSignDetail.isGottenState == 0) {
                    return true;
                }

                // An entry in state 1 is still claimable when it carries a VIP requirement that
                // the player's VIP level meets.
                if (tempContSignDetail.isGottenState == 1 && tempContSignDetail.vipLevel > 0 &&
                    GameData.Instance.playerInfo.vipLevel >= tempContSignDetail.vipLevel) {
                    return true;
                }
            }
        }

        return false; // 当天该签到的都已经签到 或者 不在有效时间之内
    }

    public bool CanFixSoul() {
        var config =
            FixSoulConfigManager.GetFixSoulConfig(GameData.Instance.playerInfo.fixSoulInfo.soulID);
        // >= binds tighter than &&, so this requires enough soulPt for the current soul's
        // consumeCrack and the NewFixSoul function to be unlocked.
        var res =
            GameData.Instance.playerInfo.soulPt >=
            config.consumeCrack && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
                (int) FunctionUnlockConfigManager.FunctionUnlockType.NewFixSoul);
        return res;
    }

    public bool CanGenerateNewTalent() {
        C_TalentSystem tempSystem = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem();
        // The creation cost is indexed by how many talents the active system already has, so a
        // system holding 3 talents reads config 3.
        TalentConfigManger.TalentCreateConfig tempTalentCreateConfig =
            TalentConfigManger.GetTalentCreateConfig(tempSystem.talentSkillList.Count);

        bool tempThresholdIsUnlock = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            (int) FunctionUnlockConfigManager.FunctionUnlockType.TalentGenerate);
        bool tempTalentIsEnough = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem().remainTalent >=
                                  tempTalentCreateConfig.createNeTalentNeedCount;

        // Also requires enough remainTalent for one level-up of the highest-level talent. With no
        // talents, or all at level 0, this check passes. For example, levels 2, 5 and 3 compare
        // remainTalent with level 5's talentLevelUpNeedCount.
        bool tempLevelUpCheck = true;
        if (tempSystem.talentSkillList.Count > 0) {
            int maxLevel = 0;
            for (int i = 0; i < tempSystem.talentSkillList.Count; i++)
                if (tempSystem.talentSkillList[i].level > maxLevel) maxLevel = tempSystem.talentSkillList[i].level;

            if (maxLevel > 0) {
                TalentConfigManger.TalentLevelConfig tempTalentLevelUpConfig =
                    TalentConfigManger.GetTalentLevelConfig(maxLevel);
                tempLevelUpCheck = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem().remainTalent >=
                                   tempTalentLevelUpConfig.talentLevelUpNeedCount;
            }
        }

        return tempThresholdIsUnlock && tempTalentIsEnough && tempLevelUpCheck;
    }

    public bool MineShowAlert() {
        // 挑战次数已用尽（免费次数+购买次数之和为0），该功能处于解锁状态，不包含福袋判定
        bool tempMineHaveUseUp = GameData.Instance.playerInfo.mineChallengeInfo.battleTimes +
                                 GameData.Instance.playerInfo.mineChallengeInfo.buyTimes == 0;

        bool tempMineIsUlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            (int) FunctionUnlockConfigManager.FunctionUnlockType.NewMine);

        // Alerts only when the mine is unlocked and free plus bought attempts sum to exactly zero.
        return tempMineIsUlocked && tempMineHaveUseUp;
    }

    public bool CaveExploreShowAlert() {
        // 探索次数不少于50，该功能处于解锁状态
        bool tempSecretPlaceIsShow = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            (int) FunctionUnlockConfigManager.FunctionUnlockType.SecretPlace);
        // Fixed threshold: at least 50 remaining explorations.
        bool tempChallengeTimes = GameData.Instance.playerInfo.mysteryCaveInfo.dayRemain >= 50;

        return tempSecretPlaceIsShow && tempChallengeTimes;
    }

    public bool BlackMarketShowAlert() {
        bool tempBlackMarketIsShow = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            (int) FunctionUnlockConfigManager.FunctionUnlockType.BlackMarket);
        // Alerts while fewer than the configured free hits have been used.
        bool tempHitNum = GameData.Instance.playerInfo.blackMarketInfo.hitNum <
                          BlackMarketConfigManager.GetBlackMarketFreeHitPotTimes();

        return tempBlackMarketIsShow && tempHitNum;
    }

    public bool HaveRuleCanUpgrade() {
        if (!GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            (int) FunctionUnlockConfigManager.FunctionUnlockType.RuleAndRealm)) {
            return false;
        }

        // Talent ownership is judged against the active talent system only, the same source the
        // rule popup uses.
        C_TalentSystem tempCurTalentSystem = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem();

        for (int i = 0; i < GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList.Count; i++) {
            // Each rule's next level sets the realm needed. The rule qualifies when every talent
            // ID in it is found in the active system. A rule with an empty talent list compares 0
            // >= 0 and qualifies once its realm requirement is met. The method returns on the
            // first qualifying rule.
            RuleAndRealmConfigManager.RuleLevelConfig tempNextRuleLevelConfig =
                RuleAndRealmConfigManager.GetRuleLevelConfig(GameData.Instance.playerInfo.rulesInfo
                    .singleRuleInfoList[i].level + 1);

            if (GameData.Instance.playerInfo.rulesInfo.realmLevel >= tempNextRuleLevelConfig.upgradeNeedRealmLevel) {
                int tempTotalIdNum = GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].talentIdList.Count;
                int tempOwndIdNum = 0;
                for (int j = 0; j < GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].talentIdList.Count; j++) {
                    for (int k = 0; k < tempCurTalentSystem.talentSkillList.Count; k++) {
                        if (GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].talentIdList[j] ==
                            tempCurTalentSystem.talentSkillList[k].ID) {
                            ++tempOwndIdNum;
                        }
                    }
                }

                if (tempOwndIdNum >= tempTotalIdNum) {
                    return true;
                }
            }
        }

        return false;
    }

    public bool HaveRealmCanUpgrade() {
        if (!GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            (int) FunctionUnlockConfigManager.FunctionUnlockType.RuleAndRealm)) {
            return false;
        }

        RuleAndRealmConfigManager.RealmConfig tempNextRealmConfig =
            RuleAndRealmConfigManager.GetRealmConfig(GameData.Instance.playerInfo.rulesInfo.realmLevel + 1);

        // A negative reborn requirement on the next realm makes the method return false at once.
        if (tempNextRealmConfig.playerRebornTimesNeeded < 0) {
            return false;
        }

        if (GameData.Instance.playerInfo.rebornTimes < tempNextRealmConfig.playerRebornTimesNeeded) {
            return false;
        }

        // Counts rules at or above the next realm's level requirement. For example,
        // ruleLevelNeeded 5 and ruleNumNeeded 2 with rule levels 6, 4 and 5 gives 2, which returns
        // true.
        int tempRuleLevelMeetNum = 0;
        for (int i = 0; i < GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList.Count; i++) {
            if (GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i].level >=
                tempNextRealmConfig.ruleLevelNeeded) {
                ++tempRuleLevelMeetNum;
            }
        }

        if (tempRuleLevelMeetNum >= tempNextRealmConfig.ruleNumNeeded) {
            return true;
        }

        return false;
    }

    public bool HaveAchievementToClaim() {
        bool achievementCanClaim = GameData.Instance.availableAchievement > 0;
        return achievementCanClaim;
    }

    public bool HaveDailyMissionToClaim() {
        bool dailyMissionCaClaim = 
            GameData.Instance.availableDailyTaskNum > 0 &&
            GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked((int) FunctionUnlockConfigManager
                .FunctionUnlockType.DailyTask);
        return dailyMissionCaClaim;
    }

    public bool HaveEquipmentCanLevelUp(int canLevelUpTreshold) {
        int currPlayerLevel = GameData.Instance.playerInfo.Lv;

        for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++) {
            // A weapon qualifies when the player is at least canLevelUpTreshold levels above it
            // and the gold for that many steps is affordable. Weapon LV 10 with threshold 3 needs
            // player Lv 13 and sums the costs at levels 10, 11 and 12. A threshold of 0 makes the
            // sum 0.
            if (currPlayerLevel >= GameData.Instance.playerInfo.equippedWeaponList[i].LV + canLevelUpTreshold) {
                double tempTotalCost = 0;
                for (int j = 0; j < canLevelUpTreshold; j++) {
                    double tempLevelCost =
                        EquipmentConfigManger.GetEquipmentLevelGoldCost(
                            GameData.Instance.playerInfo.equippedWeaponList[i].LV + j);
                    tempTotalCost += tempLevelCost;
                }

                if (tempTotalCost <= GameData.Instance.playerInfo.Gold) {
                    return true;
                }
            }
        }

        // Same test for weapons held by retinues. The first affordable weapon in either list
        // returns true.
        var tempWeaponList = GameData.Instance.playerInfo.GetAllWeaponOnRetinue();
        for (int i = 0; i < tempWeaponList.Count; i++) {
            if (currPlayerLevel >= tempWeaponList[i].LV + canLevelUpTreshold) {
                double tempTotalCost = 0;
                for (int j = 0; j < canLevelUpTreshold; j++) {
                    double tempLevelCost =
                        EquipmentConfigManger.GetEquipmentLevelGoldCost(tempWeaponList[i].LV + j);
                    tempTotalCost += tempLevelCost;
                }

                if (tempTotalCost <= GameData.Instance.playerInfo.Gold) {
                    return true;
                }
            }
        }


        return false;
    }

    public bool HaveRetinueCanLevelUp(int canLevelUpTreshold) {
        int currPlayerLevel = GameData.Instance.playerInfo.Lv;

        for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++) {
            // Formation slots with retinueID 0 or less are skipped.
            if (GameData.Instance.playerInfo.retinueFormationList[i].retinueID > 0) {
                C_Retinue targetRetinue =
                    GameData.Instance.playerInfo.GetRetinue(GameData.Instance.playerInfo.retinueFormationList[i]
                        .retinueID);
                // The retinue test mirrors the equipment one. Retinue LV 20 with threshold 5 needs
                // player Lv 25 and sums the book costs at levels 20 through 24.
                if (currPlayerLevel >= targetRetinue.LV + canLevelUpTreshold) {
                    int tempTotalCost = 0;
                    for (int j = 0; j < canLevelUpTreshold; j++) {
                        int tempLevelCost = RetinueConfigManger.GetRetinueLevelUpNeedExpBookNum(targetRetinue.LV + j);
                        tempTotalCost += tempLevelCost;
                    }

                    // The cost is compared against the held count of item 50004.
                    if (tempTotalCost <= GameData.Instance.playerInfo.GetItemNum(50004)) {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public bool HaveEquipmentShowWarning() {
        for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++) {
            // Only equipped weapons are scanned here; retinue weapons are not.
            if (GameData.Instance.playerInfo.equippedWeaponList[i].needToShowWarningMark) {
                return true;
            }
        }

        return false;
    }

    public bool HaveEquipmentToEquip() {
        // Returns whatever CheckEquipmentToEquipAndToCompose last stored.
        return GameData.Instance.playerInfo.haveEquipmentToEquip;
    }

    public bool HaveEquipmentToCompose() {
        return GameData.Instance.playerInfo.haveEquipmentToCompose;
    }

    public bool HaveRetinueShowWarning() {
        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;
        for (int i = 0; i < playerInfo.retinueFormationList.Count; i++) {
            if (playerInfo.retinueFormationList[i].retinueID > 0) {
                var retinue = playerInfo.GetRetinue(playerInfo.retinueFormationList[i].retinueID);
                if (retinue.needToShowWarningMark) {
                    return true;
                }
            }
        }

        return false;
    }

    public bool HaveRetinueToCompose() {
        // Returns whatever CheckRetinueToEquipAndToCompose last stored.
        return GameData.Instance.playerInfo.haveRetinueToCompose;
    }

    public bool HaveRetinueToEquip() {
        return GameData.Instance.playerInfo.haveRetinueToEquip;
    }
    
    public bool PlayerCanReborn() {
        int currLevel = GameData.Instance.playerInfo.Lv;
        // Reborn is allowed only while Lv lies in [target, target + 99]. With rebornTimes 1 the
        // target is 200: Lv 250 gives 150/100 = 1 (true), while Lv 300 gives 2 and Lv 199 gives 0
        // (both false).
        int targetLevel = (GameData.Instance.playerInfo.rebornTimes + 1) * 100;
        var returnValue = (currLevel - targetLevel + 100) / 100 == 1;
        Debug.LogError("PlayerCanReborn Called returnValue = " + returnValue);
        
        return returnValue;
    }

    //We only check the weapon which on table, the weapon on bag will
    //check when he gets into the table
    public void CheckAllCWeaponSasayakiMark() {
        // check all weapon sasayaki to add sparkle effect or mark on the right top
        for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++) {
            // Each equipped weapon gets its gem and raise flags recomputed, and then the bag-wide
            // flags are refreshed.
            CheckSingleCWeaponSasayakiMark(GameData.Instance.playerInfo.equippedWeaponList[i]);
        }

        CheckEquipmentToEquipAndToCompose();
    }

    /// <summary>
    /// Writes haveGemToInsert and canRaise onto the given weapon and returns nothing.
    /// </summary>
    public void CheckSingleCWeaponSasayakiMark(C_Weapon targetWeapon) {
        EquipmentConfigManger.EquipmentConfig targetWeaponConfig =
            EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);

        // have any gem alert check
        targetWeapon.haveGemToInsert = false;
        // The flag is reset just above, so a weapon with no slot that can take a gem ends false.
        // The loop stops at the first slot that can.
        for (int i = 0; i < targetWeaponConfig.gemSlots.Length; i++) {
            // Slot index i is used for both the config's gemSlots and the weapon's gemSlotList, so
            // the two arrays must line up.
            bool haveGemToShow = HaveGemToInsert(targetWeapon, i);

            if (haveGemToShow) {
                targetWeapon.haveGemToInsert = true;
                break;
            }
        }

        //canRaise check
        EquipmentConfigManger.EquipmentRaiseConfig tempRaiseConfig =
            EquipmentConfigManger.GetEquipmentRaiseConfig(targetWeapon.raise);
        bool tempRaiseStoneCheck = true;
        // A zero requirement skips the check; otherwise the held count of item 50001 must cover
        // raiseStoneNum.
        if (tempRaiseConfig.raiseStoneNum > 0) {
            double tempHaveRaiseStone = GameData.Instance.playerInfo.GetItemNum(50001);
            if (tempHaveRaiseStone >= tempRaiseConfig.raiseStoneNum) {
                tempRaiseStoneCheck = true;
            } else {
                tempRaiseStoneCheck = false;
            }
        }

        bool tempCrackCheck = true;
        if (tempRaiseConfig.crackNumNeeded > 0) {
            double tempHaveCrack = GameData.Instance.playerInfo.GetItemNum(targetWeaponConfig.crackID);
            if (tempHaveCrack >= tempRaiseConfig.crackNumNeeded) {
                tempCrackCheck = true;
            } else {
                tempCrackCheck = false;
            }
        }

        // canRaise is true only when the stone, crack (the weapon's own crackID) and rebornTimes
        // requirements all hold.
        bool tempPlayerLevelCheck =
            GameData.Instance.playerInfo.rebornTimes >= tempRaiseConfig.needPlayerRebornTimes;

        if (tempRaiseStoneCheck && tempCrackCheck && tempPlayerLevelCheck) {
            targetWeapon.canRaise = true;
        } else {
            targetWeapon.canRaise = false;
        }
    }

    private bool HaveGemToInsert(C_Weapon targetWeapon, int gemSlotNo) {
        // 已经有宝石插入不需要提示
        if (targetWeapon.gemSlotList[gemSlotNo] > 0) {
            return false;
        }

        // 有空槽并且有合适的宝石
        int targetColorId = HelperTools.GetTargetGemNeededForInsert(targetWeapon, gemSlotNo);
        // The exact gem for this slot is derived from the weapon and slot index. A positive slot
        // value, checked above, means the slot is already filled.
        double haveNum = GameData.Instance.playerInfo.GetItemNum(targetColorId);
        if (haveNum > 0) {
            return true;
        }

        // 判定是否有更低品质的宝石可插
        int replaceColorID = FindLesserGemForTargetGem(
            EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID).gemSlots[gemSlotNo],
            targetWeapon.rank);

        // Without the exact gem, an owned lower-rank gem can stand in if Energy covers the value
        // gap. For example, a target gemValue of 100 minus a lesser gem's 40 needs 60 Energy.
        if (replaceColorID > 0) {
            var tempItemConfig = ItemConfigManager.GetItemConfig(targetColorId);
            var replaceItemConfig = ItemConfigManager.GetItemConfig(replaceColorID);

            // 显示本身所需需要消耗的灵力 - 消耗小额宝石提供的灵力 = 实际所需灵力
            double tempPrice = tempItemConfig.gemValue - replaceItemConfig.gemValue;

            var tempPlayerHaveMana = GameData.Instance.playerInfo.Energy;
            if (tempPlayerHaveMana >= tempPrice) {
                return true;
            } else {
                return false;
            }
        }

        return false;
    }

    //find a gem of lower rank than target gem that the player owns and return it,
    //if has none then return 0
    private int FindLesserGemForTargetGem(int colorID, int rank) {
        // Tries ranks 1 up to rank - 1 in order and returns the lowest-rank candidate the player
        // owns. A rank of 1 or less never enters the loop and returns 0. HaveGemToInsert passes
        // the weapon's rank.
        for (int i = 1; i < rank; i++)
        {
                int lesserIDCandidate = HelperTools.GetTargetGemNeededForInsert(colorID, i);
                double haveNum = GameData.Instance.playerInfo.GetItemNum(lesserIDCandidate);
                if (haveNum > 0) {
                    return lesserIDCandidate;
                }
        }

        return 0;
    }

    public void CheckAllRetinueSasayakiMark() {
        // check all retinue sasayaki to add sparkle effect or mark on the right top
        var tempPlayerInfo = GameData.Instance.playerInfo;
        // Only retinues placed in the formation are checked; other owned retinues keep their last
        // flags.
        for (int i = 0; i < tempPlayerInfo.retinueFormationList.Count; i++) {
            if (tempPlayerInfo.retinueFormationList[i].retinueID > 0) {
                var retinue = tempPlayerInfo.GetRetinue(tempPlayerInfo.retinueFormationList[i].retinueID);
                CheckSingleRetinueSasayakiMark(retinue);
            }
        }


        CheckRetinueToEquipAndToCompose();
    }

    public void CheckSingleRetinueSasayakiMark(C_Retinue targetRetinue) {
        RetinueConfigManger.RetinueConfig retinueConfigHolder =
            RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        RetinueConfigManger.RetinueRankConfig retinueRankConfig =
            RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);

        // have any rune alert check
        targetRetinue.haveRuneToInsert = false;

        for (int i = 0; i < retinueConfigHolder.runeSlots.Length; i++) {
            // The rune ID is the retinue's base slot value plus the rank's slot value plus the
            // Rune item-type constant. The rank config's runeSlots therefore needs at least as
            // many entries as the retinue's.
            int singleRuneIdCandidate = retinueConfigHolder.runeSlots[i] + retinueRankConfig.runeSlots[i] +
                                        (int) ItemConfigManager.ItemType.Rune;
            int haveRuneIdHolder = targetRetinue.runeInSlotList[i];
            double haveNum = GameData.Instance.playerInfo.GetItemNum(singleRuneIdCandidate);

            // Occupied slots are skipped. The first empty slot whose rune is owned or affordable
            // sets the flag and ends the loop.
            if (haveRuneIdHolder > 0) {
                continue; // do noting have rune
            }

            if (haveNum > 0) {
                targetRetinue.haveRuneToInsert = true;
                break;
            }

            // Without the rune in hand, runeMana is compared with that rune's gemValue as its
            // cost.
            var tempItemConfig = ItemConfigManager.GetItemConfig(singleRuneIdCandidate);
            if (GameData.Instance.playerInfo.runeMana >= tempItemConfig.gemValue) {
                targetRetinue.haveRuneToInsert = true;
                break;
            }
        }

        //canRaise check
        RetinueConfigManger.RetinueConfig tempRetinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        RetinueConfigManger.RetinueRaiseConfig tempRaiseConfig =
            RetinueConfigManger.GetRetinueRaiseConfig(targetRetinue.raise);
        bool tempRaiseStoneCheck = true;
        // Same raise rules as for weapons, but using item 50003 and the retinue's
        // relatedCrackNumID.
        if (tempRaiseConfig.raiseStoneNum > 0) {
            double tempHaveRaiseStone = GameData.Instance.playerInfo.GetItemNum(50003);
            if (tempHaveRaiseStone >= tempRaiseConfig.raiseStoneNum) {
                tempRaiseStoneCheck = true;
            } else {
                tempRaiseStoneCheck = false;
            }
        }

        bool tempCrackCheck = true;
        if (tempRaiseConfig.crackNumNeeded > 0) {
            double tempHaveCrack = GameData.Instance.playerInfo.GetItemNum(tempRetinueConfig.relatedCrackNumID);
            if (tempHaveCrack >= tempRaiseConfig.crackNumNeeded) {
                tempCrackCheck = true;
            } else {
                tempCrackCheck = false;
            }
        }

        bool tempPlayerLevelCheck =
            GameData.Instance.playerInfo.rebornTimes >= tempRaiseConfig.needPlayerRebornTimes;

        if (tempRaiseStoneCheck && tempCrackCheck && tempPlayerLevelCheck) {
            targetRetinue.canRaise = true;
        } else {
            targetRetinue.canRaise = false;
        }
    }

    public void CheckEquipmentToEquipAndToCompose() {
        GameData.Instance.playerInfo.haveEquipmentToEquip = false;
        // Checks equipment types 1 to 10. The flag is set when some type sits in the bag with no
        // equipped weapon of that type.
        for (int i = 1; i < 11; ++i) {
            bool haveEquipmentOnBag = false;
            for (int j = 0; j < GameData.Instance.playerInfo.notEquipppedWeaponList.Count; j++) {
                if (GameData.Instance.playerInfo.notEquipppedWeaponList[j].equipmentType == i) {
                    haveEquipmentOnBag = true;
                    break;
                }
            }

            bool HaveEquipmentOnTable = false;
            for (int j = 0; j < GameData.Instance.playerInfo.equippedWeaponList.Count; j++) {
                if (GameData.Instance.playerInfo.equippedWeaponList[j].equipmentType == i) {
                    HaveEquipmentOnTable = true;
                    break;
                }
            }

            if (haveEquipmentOnBag && !HaveEquipmentOnTable) {
                GameData.Instance.playerInfo.haveEquipmentToEquip = true;
                break;
            }
        }

        GameData.Instance.playerInfo.haveEquipmentToCompose = false;
        // Cracks of every owned weapon, equipped or not, are excluded, so only cracks for weapons
        // the player lacks are tested.
        System.Collections.Generic.List<int> allWeaponCreackType = new System.Collections.Generic.List<int>();
        var tempPlayerInfo = GameData.Instance.playerInfo;
        for (int i = 0; i < tempPlayerInfo.equippedWeaponList.Count; i++) {
            EquipmentConfigManger.EquipmentConfig tempWeaponConfig = EquipmentConfigManger.GetEquipmentConfig(
                tempPlayerInfo.equippedWeaponList[i].ItemID);
            allWeaponCreackType.Add(tempWeaponConfig.crackID);
        }

        for (int i = 0; i < tempPlayerInfo.notEquipppedWeaponList.Count; i++) {
            EquipmentConfigManger.EquipmentConfig tempWeaponConfig = EquipmentConfigManger.GetEquipmentConfig(
                tempPlayerInfo.notEquipppedWeaponList[i].ItemID);
            allWeaponCreackType.Add(tempWeaponConfig.crackID);
        }

        // Any Crack item whose held count reaches its equipment's needCrackNum sets the flag. The
        // loop does not stop early.
        for (int i = 0; i < ItemConfigManager.itemConfigList.Count; i++) {
            if (ItemConfigManager.itemConfigList[i].itemType == (int) ItemConfigManager.ItemType.Crack) {
                if (!allWeaponCreackType.Contains(ItemConfigManager.itemConfigList[i].ID)) {
                    EquipmentConfigManger.EquipmentConfig equipmentConfig =
                        EquipmentConfigManger.GetEquipmentConfigForTargetCrack(ItemConfigManager.itemConfigList[i].ID);

                    if (GameData.Instance.playerInfo.GetItemNum(ItemConfigManager.itemConfigList[i].ID) >=
                        equipmentConfig.needCrackNum) {
                        GameData.Instance.playerInfo.haveEquipmentToCompose = true;
                    }
                }
            }
        }
    }

    public void CheckRetinueToEquipAndToCompose() {
        GameData.Instance.playerInfo.haveRetinueToEquip = false;

        int integralRetinueSlot = 0;
        // Unlocked slots count each main and aux threshold reached. Thresholds {0, 2, 5} and {1,
        // 3} with rebornTimes 2 give 2 + 1 = 3.
        for (int i = 0; i < GameDefine.rebornTimesNeededToUnlockMainForceSlot.Length; i++) {
            if (GameData.Instance.playerInfo.rebornTimes >= GameDefine.rebornTimesNeededToUnlockMainForceSlot[i]) {
                integralRetinueSlot++;
            }
        }

        for (int i = 0; i < GameDefine.rebornTimesNeededToUnlockAuxForceSlot.Length; i++) {
            if (GameData.Instance.playerInfo.rebornTimes >= GameDefine.rebornTimesNeededToUnlockAuxForceSlot[i]) {
                integralRetinueSlot++;
            }
        }

        int usedRetinueSlot = 0;

        // A slot counts as used when its retinueID is positive.
        for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++) {
            if (GameData.Instance.playerInfo.retinueFormationList[i].retinueID > 0) {
                usedRetinueSlot++;
            }
        }

        // Shows an equip hint when a slot is free and more retinues are owned than placed, for
        // example 3 slots, 2 used and 4 owned.
        if (usedRetinueSlot < integralRetinueSlot && GameData.Instance.playerInfo.retinueList.Count > usedRetinueSlot) {
            GameData.Instance.playerInfo.haveRetinueToEquip = true;
        }

        GameData.Instance.playerInfo.haveRetinueToCompose = false;
        System.Collections.Generic.List<int> allRetinueCreackType = new System.Collections.Generic.List<int>();
        var tempPlayerInfo = GameData.Instance.playerInfo;
        // As for equipment, cracks of owned retinues are excluded before RetinueCrack counts are
        // tested against needCrackNum.
        for (int i = 0; i < tempPlayerInfo.retinueList.Count; i++) {
            RetinueConfigManger.RetinueConfig tempRetinueConfig =
                RetinueConfigManger.GetRetinueConfig(tempPlayerInfo.retinueList[i].ItemID);
            allRetinueCreackType.Add(tempRetinueConfig.relatedCrackNumID);
        }

        for (int i = 0; i < ItemConfigManager.itemConfigList.Count; i++) {
            if (ItemConfigManager.itemConfigList[i].itemType == (int) ItemConfigManager.ItemType.RetinueCrack) {
                if (!allRetinueCreackType.Contains(ItemConfigManager.itemConfigList[i].ID)) {
                    RetinueConfigManger.RetinueConfig tempRetinueConfig =
                        RetinueConfigManger.GetRetinueConfigForTargetCrack(ItemConfigManager.itemConfigList[i].ID);

                    if (GameData.Instance.playerInfo.GetItemNum(ItemConfigManager.itemConfigList[i].ID) >=
                        tempRetinueConfig.needCrackNum) {
                        GameData.Instance.playerInfo.haveRetinueToCompose = true;
                    }
                }
            }
        }
    }
}
