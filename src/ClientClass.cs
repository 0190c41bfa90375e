/*
 * Converts server protocol messages into client-side model objects, mostly by copying fields one
 * to one. S2C_Build_EnterGameChar assembles the whole player state: it copies scalar fields, then
 * calls smaller builders in this file and elsewhere for each nested section, each of which loops
 * over a proto list and builds one client object per entry. Several builders look up static config
 * by ID to fill in what the proto does not carry, such as item type, retinue hero type, equipment
 * name and set bonuses. Some builders check for a null proto and return a default-filled object;
 * others read the proto directly. Entering the game also has one global side effect: unlocked
 * functions are registered on GameData.Instance.
 */
using System;
using System.Collections.Generic;
using lanmetia;
using UnityEngine;

public partial class ClientClass
{
	/// <summary>
	/// Reads the full enter-game snapshot into a fresh C_PlayerInfo. Optional sections such as
	/// guide, recharge, kills, MysteryStone, gambleStone, greateSecretPlaceProto, wantedInfo and
	/// skillInfo are null-checked. A missing section is either logged or leaves its field empty.
	/// Other sub-objects, such as vipMonth, lockinfo, wish and hardstage, are read directly, so the
	/// proto must carry them.
	/// </summary>
	public static C_PlayerInfo S2C_Build_EnterGameChar(EnterGameCharProto proto)
	{
		C_PlayerInfo c_PlayerInfo = new C_PlayerInfo();
		c_PlayerInfo.ID = proto.cid;
		c_PlayerInfo.Name = proto.name;
		c_PlayerInfo.IsMale = proto.isMale;
		c_PlayerInfo.Lv = proto.lv;
		c_PlayerInfo.rebornTimes = proto.reborns;
		c_PlayerInfo.Exp = proto.exp;
		c_PlayerInfo.Icon = proto.icon;
		// ToArray gives the player info its own array, separate from the proto's list.
		c_PlayerInfo.Honours = proto.honours.ToArray();
		c_PlayerInfo.Gold = proto.gold;
		c_PlayerInfo.Crystal = proto.crystal;
		c_PlayerInfo.Diamond = proto.diamond;
		c_PlayerInfo.Stamina = proto.stamina;
		c_PlayerInfo.Energy = proto.energy;
		c_PlayerInfo.runeMana = proto.rulemana;
		c_PlayerInfo.vipLevel = proto.viplevel;
		c_PlayerInfo.vipExp = proto.vipexp;
		c_PlayerInfo.VIPFirstCanClaim = proto.getVipFirst;
		c_PlayerInfo.VIPFirstHasClaimed = proto.getVipFirstReward;
		c_PlayerInfo.vipMonthInfoList = new List<C_VIPMonthInfo>();
		// Builds one C_VIPMonthInfo per monthly-VIP detail, keeping the server's order.
		for (int i = 0; i < proto.vipMonth.detail.Count; i++)
		{
			VipMonthDetailProto vipMonthDetailProto = proto.vipMonth.detail[i];
			C_VIPMonthInfo item = new C_VIPMonthInfo(vipMonthDetailProto.id, vipMonthDetailProto.vipLastDate, vipMonthDetailProto.lastRewardDate, vipMonthDetailProto.getFirst);
			c_PlayerInfo.vipMonthInfoList.Add(item);
		}
		c_PlayerInfo.talent = proto.talent;
		c_PlayerInfo.arenaToken = proto.arenaToken;
		c_PlayerInfo.damageToken = proto.damageToken;
		c_PlayerInfo.Weapons = S2C_Build_Weapons(proto.weapons);
		c_PlayerInfo.retinueList = new List<C_Retinue>();
		for (int j = 0; j < proto.retinues.Count; j++)
		{
			// Entries with an id of 0 or less are logged and skipped, so retinueList can be
			// shorter than the proto list. For example, ids [5, 0, 7] yield two retinues.
			if (proto.retinues[j].id > 0)
			{
				C_Retinue item2 = S2C_Build_Retinue(proto.retinues[j]);
				c_PlayerInfo.retinueList.Add(item2);
			}
			else
			{
				UnityEngine.Debug.LogError("ClientClass S2C_Build_EnterGameChar server retinue ID <= 0");
			}
		}
		c_PlayerInfo.retinueFormationList = new List<C_RetinueFormation>();
		// With no formations from the server, ten placeholder slots are created instead. They have
		// formationID 0 to 9 and retinueID 0, so this list is never empty after this block.
		if (proto.retinueFormation.Count > 0)
		{
			for (int k = 0; k < proto.retinueFormation.Count; k++)
			{
				C_RetinueFormation item3 = S2C_Build_RetinueFormation(proto.retinueFormation[k]);
				c_PlayerInfo.retinueFormationList.Add(item3);
			}
		}
		else
		{
			UnityEngine.Debug.LogError("S2C_Build_EnterGameChar proto.retinueFormationList is empty");
			for (int l = 0; l < 10; l++)
			{
				C_RetinueFormation c_RetinueFormation = new C_RetinueFormation();
				c_RetinueFormation.formationID = l;
				c_RetinueFormation.retinueID = 0;
				c_PlayerInfo.retinueFormationList.Add(c_RetinueFormation);
			}
		}
		// Called only after both retinueList and retinueFormationList are filled, because it runs
		// on the populated object.
		c_PlayerInfo.RefreshRetinueAttendBattleState();
		c_PlayerInfo.talentSystemList = new List<C_TalentSystem>();
		for (int m = 0; m < proto.talentSkillSystem.Count; m++)
		{
			c_PlayerInfo.talentSystemList.Add(S2C_Build_TalentSystem(proto.talentSkillSystem[m]));
		}
		c_PlayerInfo.talentSkillList = new List<C_TalentSkill>();
		for (int n = 0; n < proto.talentSkill.Count; n++)
		{
			c_PlayerInfo.talentSkillList.Add(S2C_Build_TalentSkill(proto.talentSkill[n]));
		}
		// Each challenge entry is routed by its id to one named field: 1 boss battle, 2 arena, 3
		// secret place, 4 ladder, 5 goblin, 6 mine, 8 grand secret, 10 reborn-stone purchases, 12
		// rule buy times. Any other id is ignored. If an id appears twice, the later entry
		// overwrites the earlier one. Fields whose id is absent keep their C_PlayerInfo default.
		for (int challengeIndex = 0; challengeIndex < proto.challenges.Count; challengeIndex++)
		{
			if (proto.challenges[challengeIndex].id == 1)
			{
				c_PlayerInfo.bossBattleChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 2)
			{
				c_PlayerInfo.arenaChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 3)
			{
				c_PlayerInfo.secretPlaceChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 4)
			{
				c_PlayerInfo.ladderChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 5)
			{
				c_PlayerInfo.goblinChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 6)
			{
				c_PlayerInfo.mineChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 8)
			{
				c_PlayerInfo.grandSecretChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 10)
			{
				c_PlayerInfo.buyRebornStoneInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
			else if (proto.challenges[challengeIndex].id == 12)
			{
				c_PlayerInfo.ruleBuyTimesChallengeInfo = S2C_Build_ChallengeInfo(proto.challenges[challengeIndex]);
			}
		}
		c_PlayerInfo.specialStoreInfoList = new List<C_SpecialStoreInfo>();
		for (int storeIndex = 0; storeIndex < proto.stores.Count; storeIndex++)
		{
			c_PlayerInfo.specialStoreInfoList.Add(S2C_BuildSpecialStoreInfo(proto.stores[storeIndex]));
		}
		c_PlayerInfo.arenaInfo = S2C_BuildArenaInfo(proto.arena);
		c_PlayerInfo.secretPlaceInfo = S2C_BuildSecretPlaceInfo(proto.secretPlace);
		c_PlayerInfo.Cards = S2C_Build_Cards(proto.cards);
		c_PlayerInfo.Items = S2C_Build_Items(proto.items);
		c_PlayerInfo.Stages = S2C_Build_Stages(proto.stages);
		c_PlayerInfo.StageState = S2C_Build_StageStateBrief(proto.stageState);
		c_PlayerInfo.Formations = S2C_Build_Formations(proto.formations);
		c_PlayerInfo.ContSign = S2C_Build_ContSign(proto.contSign);
		c_PlayerInfo.CurrentTime = proto.currentTime;
		c_PlayerInfo.LastStaminaUseTime = proto.lastStaminaUseTime;
		c_PlayerInfo.GuideList = new List<int>();
		// A null guide leaves GuideList as an empty list rather than null.
		if (proto.guide != null)
		{
			c_PlayerInfo.GuideList.AddRange(proto.guide.values);
		}
		c_PlayerInfo.Handbook = S2C_Build_Handbook(proto.handbook);
		c_PlayerInfo.totalRecharge = proto.totalRecharge;
		c_PlayerInfo.rechargeRecordsList = new List<int>();
		// Same pattern as the guide list: a null recharge section yields an empty
		// rechargeRecordsList.
		if (proto.recharge != null)
		{
			c_PlayerInfo.rechargeRecordsList.AddRange(proto.recharge.values);
		}
		c_PlayerInfo.battlePower = proto.battlePower;
		c_PlayerInfo.maxBattlePower = proto.maxbattlePower;
		// highestBattlePowerReached is seeded with the same server value as maxBattlePower.
		c_PlayerInfo.highestBattlePowerReached = proto.maxbattlePower;
		c_PlayerInfo.mineInfo = S2C_BuildMineInfo(proto.miner);
		c_PlayerInfo.normalStageInfo = S2C_Build_NormalStage(proto.normalstage);
		// hangUpInfo must be built first, because the flat hang-up gold, exp and kill-count fields
		// below are read from it.
		c_PlayerInfo.hangUpInfo = S2C_Build_HangUpInfo(proto.stagehangup);
		c_PlayerInfo.hangUpGold = c_PlayerInfo.hangUpInfo.gold;
		c_PlayerInfo.hangUpExp = c_PlayerInfo.hangUpInfo.exp;
		c_PlayerInfo.hangUpKilledMonsterNum = c_PlayerInfo.hangUpInfo.killMonsterNum;
		// Clearing before AddRange makes hangUpPackageItemList hold exactly the items from this
		// snapshot.
		c_PlayerInfo.hangUpPackageItemList.Clear();
		c_PlayerInfo.hangUpPackageItemList.AddRange(c_PlayerInfo.hangUpInfo.itemList);
		// Each idle-reward item is classed through its config. Rare chest level adds its Num to
		// the rare counter, and any other level adds to the normal counter. For example, 3 rare
		// and 2 common items add 3 and 2. The counters are incremented, not reset, so they start
		// from whatever value C_PlayerInfo already holds.
		for (int itemIndex = 0; itemIndex < c_PlayerInfo.hangUpPackageItemList.Count; itemIndex++)
		{
			ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(c_PlayerInfo.hangUpPackageItemList[itemIndex].ItemID);
			if (itemConfig.chestBoxLevel == BoxLevel.Rare)
			{
				c_PlayerInfo.hangUpItemRareChestLevelNum += c_PlayerInfo.hangUpPackageItemList[itemIndex].Num;
			}
			else
			{
				c_PlayerInfo.hangUpItemNormalChestLevelNum += c_PlayerInfo.hangUpPackageItemList[itemIndex].Num;
			}
		}
		// With no kills section, monsterKillInfo is left unassigned.
		if (proto.kills != null)
		{
			c_PlayerInfo.monsterKillInfo = S2C_BuildMonsterKillInfo(proto.kills);
		}
		c_PlayerInfo.bossIroIroInfo = S2C_BuildBossIroIroInfo(proto.bossInfo);
		c_PlayerInfo.fixSoulInfo = S2C_BuildFixSoulInfo(proto.fixsoul);
		c_PlayerInfo.soulPt = proto.soul;
		c_PlayerInfo.mysteryCaveInfo = S2C_Build_MysteryCaveInfo(proto.mysteryCave);
		c_PlayerInfo.blackMarketInfo = S2C_Build_BlackMarketInfo(proto.blackMarket);
		c_PlayerInfo.mysteryStoneInfoList = new List<C_MysteryStoneInfo>();
		// A null MysteryStone section is logged and leaves mysteryStoneInfoList empty.
		if (proto.MysteryStone != null)
		{
			for (int stoneIndex = 0; stoneIndex < proto.MysteryStone.msInfo.Count; stoneIndex++)
			{
				c_PlayerInfo.mysteryStoneInfoList.Add(S2C_Build_MysteryStoneInfo(proto.MysteryStone.msInfo[stoneIndex]));
			}
		}
		else
		{
			UnityEngine.Debug.LogError("proto.MysteryStone == null");
		}
		c_PlayerInfo.gambleStoneMasterInfoList = new List<C_GambleStoneMasterInfo>();
		// A null gambleStone section is logged and leaves gambleStoneMasterInfoList empty.
		if (proto.gambleStone != null)
		{
			for (int masterIndex = 0; masterIndex < proto.gambleStone.gsMaster.Count; masterIndex++)
			{
				c_PlayerInfo.gambleStoneMasterInfoList.Add(S2C_BuildGambleMasterInfo(proto.gambleStone.gsMaster[masterIndex]));
			}
		}
		else
		{
			UnityEngine.Debug.LogError("proto.gambleStone == null");
		}
		c_PlayerInfo.mysteryStoneOre = proto.mysteryStoneOriginal;
		// A missing grand secret section is logged and grandSecretInfo stays unassigned.
		if (proto.greateSecretPlaceProto != null)
		{
			c_PlayerInfo.grandSecretInfo = S2C_BuildGrandSecretInfo(proto.greateSecretPlaceProto);
		}
		else
		{
			UnityEngine.Debug.LogError("proto.greateSecretPlaceProto == null");
		}
		// A missing wanted section is logged and wantedInfo stays unassigned.
		if (proto.wantedInfo != null)
		{
			c_PlayerInfo.wantedInfo = S2C_Build_Wanted(proto.wantedInfo);
		}
		else
		{
			UnityEngine.Debug.LogError("proto.wantedInfo == null");
		}
		// Only entries flagged true are reported, passing their intValue to the global
		// GameData.Instance.functionUnlock. This writes outside the returned object.
		for (int functionIndex = 0; functionIndex < proto.lockinfo.functions.Count; functionIndex++)
		{
			if (proto.lockinfo.functions[functionIndex].boolValue)
			{
				GameData.Instance.functionUnlock.AddNewFunctionUnlocked(proto.lockinfo.functions[functionIndex].intValue);
			}
		}
		// Without skillInfo, playerSkillInfoList is not created here, and the error is only
		// logged.
		if (proto.skillInfo != null)
		{
			// The extra cooldown reduction is read once and passed to every PlayerSkillInfo. The
			// server's calculationTime is stored alongside as the reference time for the list.
			long extraCooldownReduction = proto.skillInfo.extraCoolDownReduction;
			c_PlayerInfo.lastTimeStoreIntoPlayerSkillInfoListForLongServerTime = proto.skillInfo.calculationTime;
			c_PlayerInfo.playerSkillInfoList = new List<PlayerSkillInfo>();
			for (int skillIndex = 0; skillIndex < proto.skillInfo.detail.Count; skillIndex++)
			{
				c_PlayerInfo.playerSkillInfoList.Add(new PlayerSkillInfo(c_PlayerInfo, proto.skillInfo.detail[skillIndex], extraCooldownReduction));
			}
		}
		else
		{
			UnityEngine.Debug.LogError("proto.skillInfo == null");
		}
		c_PlayerInfo.buyWishTimes = proto.wish.chargeTimes;
		c_PlayerInfo.unionInfo = S2C_Build_UnionInfo(proto.unionInfo);
		c_PlayerInfo.doubleAmountEverBoughtList = new List<int>();
		// Copies the IDs of diamond packages already bought into a new list owned by the player
		// info.
		for (int boughtIndex = 0; boughtIndex < proto.diamondBought.Count; boughtIndex++)
		{
			c_PlayerInfo.doubleAmountEverBoughtList.Add(proto.diamondBought[boughtIndex]);
		}
		c_PlayerInfo.tempWeaponEnchant = S2C_BuildWeaponEnchantChange(proto.enchantChange);
		// Runs after Weapons and tempWeaponEnchant are assigned, since both are already set on the
		// object it is called on.
		c_PlayerInfo.PrepareEquipmentInfo();
		c_PlayerInfo.chatContentList = S2C_BuildChatList(proto.chatInfo);
		c_PlayerInfo.TDServerID = proto.TDServerID;
		c_PlayerInfo.TDPlayerID = proto.TDPlayerID;
		c_PlayerInfo.rulesInfo = S2C_Build_RulesInfo(proto.rules);
		c_PlayerInfo.beliefInfo = S2C_BuildBeliefInfo(proto.belief);
		// The hard-stage boss data reuses the same builder as the normal bossInfo section.
		c_PlayerInfo.hardStageBossIroIroInfo = S2C_BuildBossIroIroInfo(proto.hardstage.hardBossInfo);
		c_PlayerInfo.hardStageLastChallengeFailTime = proto.hardstage.lastChallengeFailTime;
		c_PlayerInfo.hardStageFailTimesToday = proto.hardstage.failTimesToday;
		c_PlayerInfo.retinueStarMarkLevel = proto.retinueStarMarkLevel;
		c_PlayerInfo.retinueResonanceLevel = proto.retinueResonanceLevel;
		return c_PlayerInfo;
	}

	/// <summary>
	/// Flattens grouped chat into one list, keeping group order and message order within each
	/// group. For example, groups of 2 and 3 messages give 5 responses.
	/// </summary>
	private static List<C_ReceiveChatContentResponse> S2C_BuildChatList(List<EnterChatProto> chatInfo)
	{
		List<C_ReceiveChatContentResponse> list = new List<C_ReceiveChatContentResponse>();
		foreach (EnterChatProto enterChatProto in chatInfo)
		{
			foreach (ChatProto resp in enterChatProto.chatInfo)
			{
				list.Add(S2C_BuildChatContentResponse(resp));
			}
		}
		return list;
	}

	/// <summary>
	/// A null proto yields a C_RulesInfo with realmLevel and singleRuleInfoList left at their
	/// defaults. The list is only created when a proto is present.
	/// </summary>
	private static C_RulesInfo S2C_Build_RulesInfo(RulesProto proto)
	{
		C_RulesInfo c_RulesInfo = new C_RulesInfo();
		if (proto != null)
		{
			c_RulesInfo.realmLevel = proto.realmLevel;
			c_RulesInfo.singleRuleInfoList = new List<C_SingleRuleInfo>();
			for (int i = 0; i < proto.detail.Count; i++)
			{
				c_RulesInfo.singleRuleInfoList.Add(S2C_BuildSingleRuleInfo(proto.detail[i]));
			}
		}
		return c_RulesInfo;
	}

	/// <summary>
	/// Both talent ID lists are copied into new lists, so the rule info does not share the proto's
	/// collections.
	/// </summary>
	private static C_SingleRuleInfo S2C_BuildSingleRuleInfo(RulesIdProto proto)
	{
		C_SingleRuleInfo c_SingleRuleInfo = new C_SingleRuleInfo();
		c_SingleRuleInfo.rule = proto.rule;
		c_SingleRuleInfo.level = proto.level;
		c_SingleRuleInfo.talentIdList = new List<int>();
		for (int i = 0; i < proto.talentIds.Count; i++)
		{
			c_SingleRuleInfo.talentIdList.Add(proto.talentIds[i]);
		}
		c_SingleRuleInfo.status = proto.status;
		c_SingleRuleInfo.ownedTalentedIdList = new List<int>();
		for (int j = 0; j < proto.ownedTalentIds.Count; j++)
		{
			c_SingleRuleInfo.ownedTalentedIdList.Add(proto.ownedTalentIds[j]);
		}
		return c_SingleRuleInfo;
	}

	/// <summary>
	/// Copies the three extra enter-game flags into a new C_PlayerExtraInfo.
	/// </summary>
	public static C_PlayerExtraInfo S2C_Build_EnterGameCharExtra(EnterGameCharExtraProto proto)
	{
		return new C_PlayerExtraInfo
		{
			FBShared = proto.fbShared,
			UpdateUrl = proto.updateUrl,
			isAudit = proto.isAudit
		};
	}

	/// <summary>
	/// Keeps the login session and the user info JSON text as received; nothing is parsed here.
	/// </summary>
	public static C_LogInUserInfo S2C_Build_LogInUserInfo(LoginUserInfoProto proto)
	{
		return new C_LogInUserInfo
		{
			session = proto.session,
			userInfoJson = proto.userInfo
		};
	}

	/// <summary>
	/// Builds one retinue from its proto, adding data from the retinue config looked up by
	/// proto.id.
	/// </summary>
	public static C_Retinue S2C_Build_Retinue(RetinueProto proto)
	{
		C_Retinue c_Retinue = new C_Retinue();
		c_Retinue.ItemID = proto.id;
		c_Retinue.LV = proto.lv;
		c_Retinue.Exp = proto.exp;
		// Rank and star are raised to at least 1 with Mathf.Max, so a server value of 0 becomes 1.
		// A value of 4 stays 4.
		c_Retinue.rank = Mathf.Max(proto.rank, 1);
		c_Retinue.raise = Mathf.Max(proto.star, 1);
		c_Retinue.specialWeaponID = proto.specialWeaponId;
		c_Retinue.specialRetinueID = proto.specialRetinueId;
		// The loop runs over the slot count C_Retinue already provides and fills only slots that
		// have a matching proto rune, storing its intValue2. With 4 slots and 2 runes, slots 0 and
		// 1 are set and 2 and 3 keep their defaults. Extra proto runes beyond the slot count are
		// ignored.
		for (int i = 0; i < c_Retinue.runeInSlotList.Count; i++)
		{
			if (i < proto.runes.Count)
			{
				c_Retinue.runeInSlotList[i] = proto.runes[i].intValue2;
			}
		}
		// Hero type and set bonuses come from the retinue config, not the proto. The set list is
		// copied so the retinue does not share the config's list.
		RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(proto.id);
		c_Retinue.retinueType = retinueConfig.heroType;
		c_Retinue.retinueSetInfoList = new List<RetinueConfigManger.RetinueSetInfo>();
		c_Retinue.retinueSetInfoList.AddRange(retinueConfig.retinueSetInfoList);
		// The rune-derived stats sent by the server are copied as a C_WeaponAbility attached to
		// the retinue.
		c_Retinue.runeAbility = new C_WeaponAbility();
		c_Retinue.runeAbility.Hp = proto.hp;
		c_Retinue.runeAbility.damage = proto.clickDamage;
		c_Retinue.runeAbility.reduceDamage = proto.reduceDamage;
		c_Retinue.runeAbility.dps = proto.secondDamage;
		c_Retinue.runeAbility.hpps = proto.recoverHp;
		c_Retinue.runeAbility.criticalRate = proto.CriX;
		c_Retinue.runeAbility.criticalDamage = proto.CriDamage;
		c_Retinue.runeAbility.parryRate = proto.blockX;
		c_Retinue.runeAbility.parryDamage = proto.blockDamage;
		c_Retinue.godHoodsInfo = S2C_BuildGodHoodsInfo(proto.godhoods);
		return c_Retinue;
	}

	/// <summary>
	/// Maps one formation slot to the retinue placed in it.
	/// </summary>
	public static C_RetinueFormation S2C_Build_RetinueFormation(RetinueFormationProto proto)
	{
		return new C_RetinueFormation
		{
			formationID = proto.formationId,
			retinueID = proto.retinueId
		};
	}

	/// <summary>
	/// Copies the per-retinue combat summary used for arena opponents.
	/// </summary>
	public static C_ArenaRetinueInfo S2C_BuildArenaRetinueInfo(RetinueInfoProto proto)
	{
		return new C_ArenaRetinueInfo
		{
			formationID = proto.formationId,
			retinueID = proto.retinueId,
			HP = proto.hp,
			secondDamage = proto.secondDamage,
			pvpSkillID = proto.pvpSkillId,
			openFlag = proto.openFlag,
			hps = proto.hps,
			lv = proto.lv,
			rank = proto.rank,
			raise = proto.raise
		};
	}

	/// <summary>
	/// Builds arena state, including one C_OpponentInfo per opponent.
	/// </summary>
	public static C_ArenaInfo S2C_BuildArenaInfo(ArenaProto proto)
	{
		C_ArenaInfo c_ArenaInfo = new C_ArenaInfo();
		c_ArenaInfo.rank = proto.rank;
		c_ArenaInfo.refreshTimes = proto.refreshTimes;
		c_ArenaInfo.buyTimes = proto.buyTimes;
		c_ArenaInfo.opponentList = new List<C_OpponentInfo>();
		for (int i = 0; i < proto.opponents.Count; i++)
		{
			c_ArenaInfo.opponentList.Add(S2C_BuildOpponentInfo(proto.opponents[i]));
		}
		c_ArenaInfo.winBattleTimes = proto.winBattles;
		// Adds to retinueFormationList without creating it, so this relies on C_ArenaInfo
		// providing an initialized list.
		for (int j = 0; j < proto.retinueFormation.Count; j++)
		{
			c_ArenaInfo.retinueFormationList.Add(S2C_Build_RetinueFormation(proto.retinueFormation[j]));
		}
		c_ArenaInfo.isBattleFirst = proto.isBattleFirst;
		return c_ArenaInfo;
	}

	public static C_SecretPlaceInfo S2C_BuildSecretPlaceInfo(SecretPlaceInfoProto proto)
	{
		return new C_SecretPlaceInfo
		{
			currentFloor = proto.currentFloor,
			preFloor = proto.preFloor,
			highestFloor = proto.highestFloor,
			autoUpEndTime = proto.autoUpTime,
			resetTimes = proto.resetTimes
		};
	}

	/// <summary>
	/// Builds an arena opponent, its retinues and its base combat stats.
	/// </summary>
	public static C_OpponentInfo S2C_BuildOpponentInfo(OpponentProto proto)
	{
		C_OpponentInfo c_OpponentInfo = new C_OpponentInfo();
		c_OpponentInfo.ID = proto.id;
		c_OpponentInfo.name = proto.name;
		c_OpponentInfo.level = proto.lv;
		c_OpponentInfo.isMale = proto.isMale;
		c_OpponentInfo.retinueInfoList = new List<C_ArenaRetinueInfo>();
		for (int i = 0; i < proto.retinueInfo.Count; i++)
		{
			// Opponent retinue entries with retinueId 0 or less are skipped without logging.
			if (proto.retinueInfo[i].retinueId > 0)
			{
				c_OpponentInfo.retinueInfoList.Add(S2C_BuildArenaRetinueInfo(proto.retinueInfo[i]));
			}
		}
		c_OpponentInfo.rank = proto.rank;
		c_OpponentInfo.battlePower = proto.battlePower;
		// The opponent's combat stats are cast to float for BaseBattleInfo.
		c_OpponentInfo.baseBattleInfo = new BaseBattleInfo();
		c_OpponentInfo.baseBattleInfo.HP = (float)proto.hp;
		c_OpponentInfo.baseBattleInfo.damageAttack = (float)proto.clickDamage;
		c_OpponentInfo.baseBattleInfo.damageReduction = (float)proto.reduceDamage;
		c_OpponentInfo.baseBattleInfo.dps = (float)proto.secondDamage;
		c_OpponentInfo.baseBattleInfo.hpps = (float)proto.recoverHp;
		c_OpponentInfo.baseBattleInfo.criticalRate = (float)proto.CriX;
		c_OpponentInfo.baseBattleInfo.criticalDamage = (float)proto.CriDamage;
		c_OpponentInfo.baseBattleInfo.parryRate = (float)proto.blockX;
		c_OpponentInfo.baseBattleInfo.parryDamage = (float)proto.blockDamage;
		c_OpponentInfo.rebornTimes = proto.reborns;
		c_OpponentInfo.isReal = proto.isReal;
		return c_OpponentInfo;
	}

	public static C_RetinueSkillInfo S2C_BuildRetinueSkillInfo(RetinueSkillProto proto)
	{
		return new C_RetinueSkillInfo
		{
			skillID = proto.skill,
			retinueID = proto.retinueId,
			retinueRank = proto.retinueRank
		};
	}

	/// <summary>
	/// Copies store counters and builds one C_SecretStoreItem per offered item.
	/// </summary>
	public static C_SpecialStoreInfo S2C_BuildSpecialStoreInfo(StoreInfoProto proto)
	{
		C_SpecialStoreInfo c_SpecialStoreInfo = new C_SpecialStoreInfo();
		c_SpecialStoreInfo.ID = proto.id;
		c_SpecialStoreInfo.refreshTimes = proto.refreshTimes;
		c_SpecialStoreInfo.buyTimes = proto.buyTimes;
		c_SpecialStoreInfo.secretStoreItemList = new List<C_SecretStoreItem>();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_SpecialStoreInfo.secretStoreItemList.Add(S2C_BuildSecretStoreItem(proto.items[i]));
		}
		return c_SpecialStoreInfo;
	}

	/// <summary>
	/// Copies a challenge's usage counters. The caller decides which field it lands in by ID.
	/// </summary>
	public static C_ChallengeInfo S2C_Build_ChallengeInfo(ChallengeInfoProto proto)
	{
		return new C_ChallengeInfo
		{
			ID = proto.id,
			battleTimes = proto.battleTimes,
			buyTimes = proto.buyTimes,
			totalTimes = proto.totalTimes
		};
	}

	/// <summary>
	/// Builds a talent tab together with its own talent skills, separate from the player-level
	/// talentSkillList.
	/// </summary>
	public static C_TalentSystem S2C_Build_TalentSystem(TalentSystemProto proto)
	{
		C_TalentSystem c_TalentSystem = new C_TalentSystem();
		c_TalentSystem.tabID = proto.tabId;
		c_TalentSystem.isEnabled = proto.isEnabled;
		c_TalentSystem.remainTalent = proto.remainTalent;
		c_TalentSystem.totalTalent = proto.totalTalent;
		c_TalentSystem.talentSkillList = new List<C_TalentSkill>();
		for (int i = 0; i < proto.talentSkills.Count; i++)
		{
			c_TalentSystem.talentSkillList.Add(S2C_Build_TalentSkill(proto.talentSkills[i]));
		}
		return c_TalentSystem;
	}

	public static C_TalentSkill S2C_Build_TalentSkill(TalentSkillProto proto)
	{
		return new C_TalentSkill
		{
			ID = proto.id,
			level = proto.level,
			isLocked = proto.locked
		};
	}

	/// <summary>
	/// Appends weapons and equipped IDs into collections that C_Weapons supplies, so both must
	/// already exist after construction.
	/// </summary>
	public static C_Weapons S2C_Build_Weapons(WeaponsProto proto)
	{
		C_Weapons c_Weapons = new C_Weapons();
		for (int i = 0; i < proto.weapons.Count; i++)
		{
			c_Weapons.Weapons.Add(S2C_Build_Weapon(proto.weapons[i]));
		}
		for (int j = 0; j < proto.equippedIds.values.Count; j++)
		{
			c_Weapons.EquippedIDs.Add(proto.equippedIds.values[j]);
		}
		return c_Weapons;
	}

	/// <summary>
	/// Returns the result of a one-key inlay with all six inlay values as sent.
	/// </summary>
	public static C_WeaponInlayOneKeyResponse S2C_Build_WeaponInlayOneKey(WeaponInlayOneKeyResponseProto proto)
	{
		return new C_WeaponInlayOneKeyResponse
		{
			weaponID = proto.weaponId,
			result = proto.result,
			inlay1 = proto.inlay1,
			inlay2 = proto.inlay2,
			inlay3 = proto.inlay3,
			inlay4 = proto.inlay4,
			inlay5 = proto.inlay5,
			inlay6 = proto.inlay6
		};
	}

	/// <summary>
	/// A null proto yields a default C_Weapon with none of the fields below set.
	/// </summary>
	public static C_Weapon S2C_Build_Weapon(WeaponProto proto)
	{
		C_Weapon c_Weapon = new C_Weapon();
		if (proto != null)
		{
			c_Weapon.ItemID = proto.id;
			c_Weapon.LV = proto.lv;
			c_Weapon.Equipped = proto.equipped;
			c_Weapon.rank = proto.rank;
			c_Weapon.raise = proto.raise;
			c_Weapon.gemSlotList = new List<int>();
			// inlay1 to inlay4 fill gemSlotList in that order. inlay5 and inlay6 are kept
			// separately as the two mystery stone slots.
			c_Weapon.gemSlotList.Add(proto.inlay1);
			c_Weapon.gemSlotList.Add(proto.inlay2);
			c_Weapon.gemSlotList.Add(proto.inlay3);
			c_Weapon.gemSlotList.Add(proto.inlay4);
			c_Weapon.mysteryStoneID1 = proto.inlay5;
			c_Weapon.mysteryStoneID2 = proto.inlay6;
			c_Weapon.gemAbility = new C_WeaponAbility();
			c_Weapon.gemAbility.Hp = proto.hp;
			c_Weapon.gemAbility.damage = proto.clickDamage;
			c_Weapon.gemAbility.reduceDamage = proto.reduceDamage;
			c_Weapon.gemAbility.dps = proto.secondDamage;
			c_Weapon.gemAbility.hpps = proto.recoverHp;
			c_Weapon.gemAbility.criticalRate = proto.CriX;
			c_Weapon.gemAbility.criticalDamage = proto.CriDamage;
			c_Weapon.gemAbility.parryRate = proto.blockX;
			c_Weapon.gemAbility.parryDamage = proto.blockDamage;
			// Equipment type, display name and set bonuses come from config keyed by the weapon's
			// id. The set list is copied entry by entry.
			EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(proto.id);
			c_Weapon.equipmentType = equipmentConfig.itemType;
			c_Weapon.name = equipmentConfig.name;
			c_Weapon.setInfoList = new List<EquipmentConfigManger.EquipmentSetInfo>();
			for (int i = 0; i < equipmentConfig.equipmentSetInfoList.Count; i++)
			{
				c_Weapon.setInfoList.Add(equipmentConfig.equipmentSetInfoList[i]);
			}
			c_Weapon.enchantInfoList = new List<C_WeaponEnchantInfo>();
			// A null enchant list leaves enchantInfoList empty rather than null.
			if (proto.enchant != null)
			{
				for (int j = 0; j < proto.enchant.Count; j++)
				{
					c_Weapon.enchantInfoList.Add(S2C_BuildEnchantInfo(proto.enchant[j]));
				}
			}
			c_Weapon.alchemyAttribute = S2C_BuildAlchemyAttribute(proto.alchemyAttribute);
		}
		return c_Weapon;
	}

	/// <summary>
	/// A null proto returns an enchant with default ID, type and value.
	/// </summary>
	public static C_WeaponEnchantInfo S2C_BuildEnchantInfo(WeaponEnchantProto proto)
	{
		C_WeaponEnchantInfo c_WeaponEnchantInfo = new C_WeaponEnchantInfo();
		if (proto != null)
		{
			c_WeaponEnchantInfo.ID = proto.id;
			c_WeaponEnchantInfo.type = proto.type;
			c_WeaponEnchantInfo.value = proto.value;
		}
		return c_WeaponEnchantInfo;
	}

	/// <summary>
	/// Builds owned cards and market cards. Null entries in either list become cards with ItemID
	/// -1.
	/// </summary>
	public static C_Cards S2C_Build_Cards(CardsProto proto)
	{
		C_Cards c_Cards = new C_Cards();
		for (int i = 0; i < proto.cards.Count; i++)
		{
			c_Cards.Cards.Add(S2C_Build_Card(proto.cards[i]));
		}
		for (int j = 0; j < proto.cardsInMarket.Count; j++)
		{
			c_Cards.CardsInMarket.Add(S2C_Build_Card(proto.cardsInMarket[j]));
		}
		c_Cards.NextCardInstanceID = proto.nextCardInstId;
		c_Cards.BestCardId = proto.bestCardId;
		c_Cards.CardNumLimit = proto.cardNumLimit;
		return c_Cards;
	}

	/// <summary>
	/// A null proto yields a card whose ItemID is -1, with the other fields left at defaults.
	/// </summary>
	public static C_Card S2C_Build_Card(CardProto proto)
	{
		C_Card c_Card = new C_Card();
		if (proto != null)
		{
			c_Card.ItemID = proto.id;
			c_Card.InstanceID = proto.instId;
			c_Card.GlobalID = proto.globalId;
			c_Card.Level = proto.level;
			c_Card.Exp = proto.experience;
			c_Card.AwakeTime = proto.awakeTime;
			c_Card.HPTrain = proto.HPTrain;
			c_Card.ATKTrain = proto.ATKTrain;
			c_Card.DEFTrain = proto.DEFTrain;
			c_Card.MIGTrain = proto.MIGTrain;
			c_Card.AGITrain = proto.AGITrain;
			c_Card.LockEndTime = proto.lockEndTime;
		}
		else
		{
			c_Card.ItemID = -1;
		}
		return c_Card;
	}

	/// <summary>
	/// Keeps only items with a positive Num and a known type. Items of type -1 are logged and
	/// dropped, and items with Num 0 or less are dropped silently.
	/// </summary>
	public static C_Items S2C_Build_Items(ItemsProto proto)
	{
		C_Items c_Items = new C_Items();
		for (int i = 0; i < proto.items.Count; i++)
		{
			C_Item c_Item = S2C_Build_Item(proto.items[i]);
			if (c_Item.Num > 0.0)
			{
				if (c_Item.type != -1)
				{
					c_Items.Items.Add(c_Item);
				}
				else
				{
					UnityEngine.Debug.LogWarning("Drop Item.ID = " + c_Item.ItemID.ToString());
				}
			}
		}
		return c_Items;
	}

	/// <summary>
	/// When the proto type is 0 or less, the type is taken from item config. For example, type 0
	/// with a config itemType of 3 gives 3. If the config lookup returns ID -1, the item is marked
	/// with type -1.
	/// </summary>
	public static C_Item S2C_Build_Item(ItemProto proto)
	{
		C_Item c_Item = new C_Item();
		c_Item.ItemID = proto.id;
		c_Item.Num = proto.num;
		c_Item.type = proto.type;
		if (proto.type <= 0)
		{
			ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(proto.id);
			if (itemConfig.ID != -1)
			{
				c_Item.type = ItemConfigManager.GetItemConfig(proto.id).itemType;
			}
			else
			{
				c_Item.type = -1;
			}
		}
		return c_Item;
	}

	/// <summary>
	/// Same type resolution as the ItemProto overload, but the quantity comes from dNum, and a null
	/// proto returns a default item.
	/// </summary>
	public static C_Item S2C_Build_Item(ActivityItemProto proto)
	{
		C_Item c_Item = new C_Item();
		if (proto != null)
		{
			c_Item.ItemID = proto.id;
			c_Item.Num = proto.dNum;
			c_Item.type = proto.type;
			if (proto.type <= 0)
			{
				ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(proto.id);
				if (itemConfig.ID != -1)
				{
					c_Item.type = ItemConfigManager.GetItemConfig(proto.id).itemType;
				}
				else
				{
					c_Item.type = -1;
				}
			}
		}
		return c_Item;
	}

	/// <summary>
	/// Identical logic for BaseItemProto: dNum as quantity, config fallback for a non-positive
	/// type, and a default item on null.
	/// </summary>
	public static C_Item S2C_Build_Item(BaseItemProto proto)
	{
		C_Item c_Item = new C_Item();
		if (proto != null)
		{
			c_Item.ItemID = proto.id;
			c_Item.Num = proto.dNum;
			c_Item.type = proto.type;
			if (proto.type <= 0)
			{
				ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(proto.id);
				if (itemConfig.ID != -1)
				{
					c_Item.type = ItemConfigManager.GetItemConfig(proto.id).itemType;
				}
				else
				{
					c_Item.type = -1;
				}
			}
		}
		return c_Item;
	}

	/// <summary>
	/// Copies one store slot: its offered item, price, cost type and sold flag.
	/// </summary>
	public static C_SecretStoreItem S2C_BuildSecretStoreItem(RefreshItemProto proto)
	{
		return new C_SecretStoreItem
		{
			storeItemID = proto.id,
			num = proto.num,
			type = proto.type,
			relatedItemID = proto.itemId,
			costType = proto.costType,
			isSold = proto.isSold,
			cost = proto.cost
		};
	}

	/// <summary>
	/// Only the listed stats are copied, so dps and hpps keep their C_WeaponAbility defaults.
	/// </summary>
	public static C_WeaponAbility S2C_Build_WeaponAbility(WeaponAbilityProto proto)
	{
		return new C_WeaponAbility
		{
			Hp = proto.hp,
			damage = proto.damage,
			reduceDamage = proto.reduceDamage,
			criticalRate = proto.CriX,
			criticalDamage = proto.CriDamage,
			parryRate = proto.blockX,
			parryDamage = proto.blockDamage
		};
	}

	/// <summary>
	/// Wraps each changed stat pair in a C_IntPair, keeping the server's order.
	/// </summary>
	public static C_WeaponAbilityChange S2C_Build_WeaponAbilityChange(WeaponAbilityChangeProto proto)
	{
		C_WeaponAbilityChange c_WeaponAbilityChange = new C_WeaponAbilityChange();
		for (int i = 0; i < proto.changes.Count; i++)
		{
			c_WeaponAbilityChange.WeaponAbilityChange.Add(new C_IntPair(proto.changes[i]));
		}
		return c_WeaponAbilityChange;
	}

	/// <summary>
	/// Each gained item is read as a pair: intValue1 is the item ID and intValue2 the quantity. The
	/// type always comes from item config, with no -1 check.
	/// </summary>
	public static C_ItemUseResult S2C_Build_ItemUseResult(ItemUseResultProto proto)
	{
		C_ItemUseResult c_ItemUseResult = new C_ItemUseResult();
		c_ItemUseResult.Result = proto.result;
		c_ItemUseResult.UseInfo = new C_IntPair(proto.useInfo);
		c_ItemUseResult.getItemList = new List<C_Item>();
		for (int i = 0; i < proto.getItems.Count; i++)
		{
			C_Item c_Item = new C_Item();
			c_Item.ItemID = proto.getItems[i].intValue1;
			ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(c_Item.ItemID);
			c_Item.type = itemConfig.itemType;
			c_Item.Num = proto.getItems[i].intValue2;
			c_ItemUseResult.getItemList.Add(c_Item);
		}
		return c_ItemUseResult;
	}

	/// <summary>
	/// Copies the sale result and wraps the sold-item pair in a C_IntPair.
	/// </summary>
	public static C_ItemSoldResult S2C_BuildItemSoldResult(ItemSoldResultProto proto)
	{
		return new C_ItemSoldResult
		{
			result = proto.result,
			soldInfo = new C_IntPair(proto.soldInfo)
		};
	}

	/// <summary>
	/// Copies the boss ID list into a new list, so the result does not share the proto's
	/// collection.
	/// </summary>
	private static SkillBossInfo S2C_Build_SkillBoss(SkillBossInfoProto item)
	{
		return new SkillBossInfo
		{
			bossId = new List<int>(item.bossId),
			appearTime = item.appearTime
		};
	}
}
