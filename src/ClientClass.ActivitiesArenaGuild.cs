/*
 * Converts server messages (the *Proto types) into the client's C_ data objects, with one static
 * builder per message type. Every builder has the same shape: it creates a new C_ object, copies
 * scalar fields one to one, runs a nested builder for an optional sub-message only when that
 * sub-message is non-null, and appends one converted element per entry of each repeated field, in
 * the server's order. Builders call each other to form trees; for example, arena battle info leads
 * to per-round detail, then skill detail, then damage entries. No builder here reads or writes
 * shared state, and each call returns fresh objects.
 */
using System;
using System.Collections.Generic;
using lanmetia;
using UnityEngine;

public partial class ClientClass
{
	/// <summary>
	/// Only content is read. None of the result's other members are set here, and a null content is
	/// passed through unchanged.
	/// </summary>
	public static C_ActivityAnnounceInfo S2C_BuildActivityAnnouncementResponse(ActivityAnnounceProto proto)
	{
		C_ActivityAnnounceInfo c_ActivityAnnounceInfo = new C_ActivityAnnounceInfo();
		c_ActivityAnnounceInfo.content = proto.content;
		return c_ActivityAnnounceInfo;
	}

	/// <summary>
	/// Both sides of the contract are optional. Each side is converted through
	/// S2C_BuildActivityContractPlayerInfo only when it is present, so a message carrying only one
	/// side leaves the other unset. signTime is copied in every case.
	/// </summary>
	public static C_ActivityContractInfo S2C_BuildActivityContractInfo(ActivityContractProto proto)
	{
		C_ActivityContractInfo c_ActivityContractInfo = new C_ActivityContractInfo();
		if (proto.applicant != null)
		{
			c_ActivityContractInfo.applicant = S2C_BuildActivityContractPlayerInfo(proto.applicant);
		}
		if (proto.partner != null)
		{
			c_ActivityContractInfo.partner = S2C_BuildActivityContractPlayerInfo(proto.partner);
		}
		c_ActivityContractInfo.signTime = proto.signTime;
		return c_ActivityContractInfo;
	}

	/// <summary>
	/// Flat copy of id, name, level and battlePower. S2C_BuildActivityContractInfo uses it for both
	/// the applicant and the partner, so a change here affects both sides.
	/// </summary>
	public static C_ContractPlayerInfo S2C_BuildActivityContractPlayerInfo(ContractPlayerInfoProto proto)
	{
		C_ContractPlayerInfo c_ContractPlayerInfo = new C_ContractPlayerInfo();
		c_ContractPlayerInfo.id = proto.id;
		c_ContractPlayerInfo.name = proto.name;
		c_ContractPlayerInfo.level = proto.level;
		c_ContractPlayerInfo.battlePower = proto.battlePower;
		return c_ContractPlayerInfo;
	}

	/// <summary>
	/// Copies result, drawTimes and diamondNum straight across. No item or reward object is built
	/// for this reply.
	/// </summary>
	public static C_TLActivityCubeResponse S2C_BuildActivityCubeResponse(ActivityCubeResponseProto proto)
	{
		C_TLActivityCubeResponse c_TLActivityCubeResponse = new C_TLActivityCubeResponse();
		c_TLActivityCubeResponse.result = proto.result;
		c_TLActivityCubeResponse.drawTimes = proto.drawTimes;
		c_TLActivityCubeResponse.diamondNum = proto.diamondNum;
		return c_TLActivityCubeResponse;
	}

	/// <summary>
	/// Copies the dial's time window and recharge counters, then fills four lists in a fixed order.
	/// rewardList, drawRewardList and luckyRewardList go through S2C_Build_Item, and luckyInfolist
	/// goes through S2C_BuildDialLuckyInfo. Each loop reads Count directly and appends to the list
	/// the result already holds, so an empty proto list leaves that list empty. The code relies on
	/// every proto list being non-null.
	/// </summary>
	public static C_ActivityDialInfo S2C_BuildActivityDialInfo(ActivityDialProto proto)
	{
		C_ActivityDialInfo c_ActivityDialInfo = new C_ActivityDialInfo();
		c_ActivityDialInfo.mainID = proto.mainID;
		c_ActivityDialInfo.startTime = proto.startTime;
		c_ActivityDialInfo.endTime = proto.endTime;
		c_ActivityDialInfo.playerRechargeNum = proto.playerRechargeNum;
		c_ActivityDialInfo.currentNum = proto.currentNum;
		c_ActivityDialInfo.curTotalNum = proto.curTotalNum;
		c_ActivityDialInfo.nextNeedTotalNum = proto.nextNeedTotalNum;
		for (int i = 0; i < proto.rewardList.Count; i++)
		{
			c_ActivityDialInfo.rewardList.Add(S2C_Build_Item(proto.rewardList[i]));
		}
		for (int i = 0; i < proto.drawRewardList.Count; i++)
		{
			c_ActivityDialInfo.drawRewardList.Add(S2C_Build_Item(proto.drawRewardList[i]));
		}
		for (int i = 0; i < proto.luckyRewardList.Count; i++)
		{
			c_ActivityDialInfo.luckyRewardList.Add(S2C_Build_Item(proto.luckyRewardList[i]));
		}
		for (int i = 0; i < proto.luckyInfolist.Count; i++)
		{
			c_ActivityDialInfo.luckyInfolist.Add(S2C_BuildDialLuckyInfo(proto.luckyInfolist[i]));
		}
		return c_ActivityDialInfo;
	}

	/// <summary>
	/// One lucky-player row of the dial, copied as is. S2C_BuildActivityDialInfo calls it once per
	/// luckyInfolist entry.
	/// </summary>
	public static C_DialLuckyInfo S2C_BuildDialLuckyInfo(DialLuckyInfoProto proto)
	{
		C_DialLuckyInfo c_DialLuckyInfo = new C_DialLuckyInfo();
		c_DialLuckyInfo.luckyPlayerName = proto.luckyPlayerName;
		c_DialLuckyInfo.luckyRecharge = proto.luckyRecharge;
		c_DialLuckyInfo.needTotalNum = proto.needTotalNum;
		return c_DialLuckyInfo;
	}

	/// <summary>
	/// The result code is always copied. S2C_Build_Reward runs only when the message carries a
	/// reward, so a reply without one leaves reward unset instead of building an empty reward.
	/// </summary>
	public static C_ActivityLogInGetRewardResult S2C_BuildActivityLogInGetRewardResult(ActivityLoginGetRewardResultProto proto)
	{
		C_ActivityLogInGetRewardResult c_ActivityLogInGetRewardResult = new C_ActivityLogInGetRewardResult();
		c_ActivityLogInGetRewardResult.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivityLogInGetRewardResult.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivityLogInGetRewardResult;
	}

	/// <summary>
	/// Same null-guarded reward handling as the other claim replies, plus remainTimes. remainTimes
	/// is copied whether or not a reward came.
	/// </summary>
	public static C_ActivityNewCubeDrawResponse S2C_BuildActivityNewCubeDrawResponse(ActivityNewCubeResponseProto proto)
	{
		C_ActivityNewCubeDrawResponse c_ActivityNewCubeDrawResponse = new C_ActivityNewCubeDrawResponse();
		c_ActivityNewCubeDrawResponse.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivityNewCubeDrawResponse.reward = S2C_Build_Reward(proto.reward);
		}
		c_ActivityNewCubeDrawResponse.remainTimes = proto.remainTimes;
		return c_ActivityNewCubeDrawResponse;
	}

	/// <summary>
	/// Copies mainID, cost and remainTimes. Each rewardList entry is then converted with
	/// S2C_Build_Item and appended in server order, so duplicates in the message stay duplicated.
	/// </summary>
	public static C_ActivityNewCubeInfo S2C_BuildActivityNewCubeInfo(ActivityNewCubeProto proto)
	{
		C_ActivityNewCubeInfo c_ActivityNewCubeInfo = new C_ActivityNewCubeInfo();
		c_ActivityNewCubeInfo.mainID = proto.mainID;
		c_ActivityNewCubeInfo.cost = proto.cost;
		c_ActivityNewCubeInfo.remainTimes = proto.remainTimes;
		for (int i = 0; i < proto.rewardList.Count; i++)
		{
			c_ActivityNewCubeInfo.rewardList.Add(S2C_Build_Item(proto.rewardList[i]));
		}
		return c_ActivityNewCubeInfo;
	}

	/// <summary>
	/// Copies fourteen scalar fields of the retinue activity, including the current and next rates
	/// with their descriptions and nextScoreNeeded, and converts rareItem only when present.
	/// Compared with S2C_BuildDrawActivityRetinueResponse, this reply carries tabID, the time
	/// window, freeDrawTimes and coolDownDrawTime, but no item list.
	/// </summary>
	public static C_ActivityRetinueResponse S2C_BuildActivityRetinueResponse(ActivityRetinueResponseProto proto)
	{
		C_ActivityRetinueResponse c_ActivityRetinueResponse = new C_ActivityRetinueResponse();
		c_ActivityRetinueResponse.tabID = proto.tabID;
		c_ActivityRetinueResponse.startTime = proto.startTime;
		c_ActivityRetinueResponse.endTime = proto.endTime;
		c_ActivityRetinueResponse.score = proto.score;
		c_ActivityRetinueResponse.rank = proto.rank;
		c_ActivityRetinueResponse.freeDrawTimes = proto.freeDrawTimes;
		c_ActivityRetinueResponse.coolDownDrawTime = proto.coolDownDrawTime;
		c_ActivityRetinueResponse.singleDrawDiamondCost = proto.singleDrawDiamondCost;
		c_ActivityRetinueResponse.nextTenDrawDiamondCost = proto.nextTenDrawDiamondCost;
		c_ActivityRetinueResponse.currentRate = proto.currentRate;
		c_ActivityRetinueResponse.currentRateDescription = proto.currentRateDescription;
		c_ActivityRetinueResponse.nextRate = proto.nextRate;
		c_ActivityRetinueResponse.nextRateDescription = proto.nextRateDescription;
		c_ActivityRetinueResponse.nextScoreNeeded = proto.nextScoreNeeded;
		if (proto.rareItem != null)
		{
			c_ActivityRetinueResponse.rareItem = S2C_Build_Item(proto.rareItem);
		}
		return c_ActivityRetinueResponse;
	}

	/// <summary>
	/// The proto type is ActivityOnceRechargeGetRewardResultProto while the client type says
	/// SingleCharge, so searching by one name will not find the other. The reward is built only
	/// when present.
	/// </summary>
	public static C_ActivitySingleChargeGetRewardResponse S2C_BuildActivitySingleChargeGetRewardResponse(ActivityOnceRechargeGetRewardResultProto proto)
	{
		C_ActivitySingleChargeGetRewardResponse c_ActivitySingleChargeGetRewardResponse = new C_ActivitySingleChargeGetRewardResponse();
		c_ActivitySingleChargeGetRewardResponse.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivitySingleChargeGetRewardResponse.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivitySingleChargeGetRewardResponse;
	}

	/// <summary>
	/// Copies mainID and converts every singleChargeItemList entry through
	/// S2C_Build_ActivitySingleChargeItem. Each converted entry may or may not carry its own
	/// reward.
	/// </summary>
	public static C_ActivitySingleChargeInfo S2C_BuildActivitySingleChargeInfo(ActivityOnceRechargeProto proto)
	{
		C_ActivitySingleChargeInfo c_ActivitySingleChargeInfo = new C_ActivitySingleChargeInfo();
		c_ActivitySingleChargeInfo.mainID = proto.mainID;
		for (int i = 0; i < proto.singleChargeItemList.Count; i++)
		{
			c_ActivitySingleChargeInfo.singleChargeItemList.Add(S2C_Build_ActivitySingleChargeItem(proto.singleChargeItemList[i]));
		}
		return c_ActivitySingleChargeInfo;
	}

	/// <summary>
	/// Spend-activity claim reply. The result is always copied; S2C_Build_Reward runs only when a
	/// reward is present.
	/// </summary>
	public static C_ActivitySpendGetRewardResult S2C_BuildActivitySpendGetRewardResult(ActivitySpendGetRewardResultProto proto)
	{
		C_ActivitySpendGetRewardResult c_ActivitySpendGetRewardResult = new C_ActivitySpendGetRewardResult();
		c_ActivitySpendGetRewardResult.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivitySpendGetRewardResult.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivitySpendGetRewardResult;
	}

	/// <summary>
	/// Upgrade-activity claim reply, with the same shape as the spend and recharge claim replies.
	/// The reward is built only when present.
	/// </summary>
	public static C_ActivityUpgradeGetRewardResult S2C_BuildActivityUpgradeGetRewardResult(ActivityUpgradeGetRewardResultProto proto)
	{
		C_ActivityUpgradeGetRewardResult c_ActivityUpgradeGetRewardResult = new C_ActivityUpgradeGetRewardResult();
		c_ActivityUpgradeGetRewardResult.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivityUpgradeGetRewardResult.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivityUpgradeGetRewardResult;
	}

	/// <summary>
	/// Recharge-activity claim reply. The result is always copied, and the reward goes through
	/// S2C_Build_Reward only when the message has one.
	/// </summary>
	public static C_ActivityRechargeGetRewardResult S2C_BuildAcvitiyRechargeGetRewardResult(ActivityRechargeGetRewardResultProto proto)
	{
		C_ActivityRechargeGetRewardResult c_ActivityRechargeGetRewardResult = new C_ActivityRechargeGetRewardResult();
		c_ActivityRechargeGetRewardResult.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivityRechargeGetRewardResult.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivityRechargeGetRewardResult;
	}

	/// <summary>
	/// Copies the seven combat attributes and curBreakRank one to one, with no scaling or
	/// validation, so units and ranges are whatever the server sent.
	/// </summary>
	public static C_AlchemyAttribute S2C_BuildAlchemyAttribute(AlchemyAttributeProto proto)
	{
		C_AlchemyAttribute c_AlchemyAttribute = new C_AlchemyAttribute();
		c_AlchemyAttribute.HP = proto.HP;
		c_AlchemyAttribute.damageATK = proto.damageATK;
		c_AlchemyAttribute.damageReduction = proto.damageReduction;
		c_AlchemyAttribute.criticalRate = proto.criticalRate;
		c_AlchemyAttribute.criticalDamage = proto.criticalDamage;
		c_AlchemyAttribute.parryRate = proto.parryRate;
		c_AlchemyAttribute.parryDamage = proto.parryDamage;
		c_AlchemyAttribute.curBreakRank = proto.curBreakRank;
		return c_AlchemyAttribute;
	}

	/// <summary>
	/// Break reply: result, weaponID and the new curBreakRank, copied as is. No attribute block is
	/// built here.
	/// </summary>
	public static C_AlchemyBreakResponse S2C_BuildAlchemyBreakResponse(AlchemyBreakResponseProto proto)
	{
		C_AlchemyBreakResponse c_AlchemyBreakResponse = new C_AlchemyBreakResponse();
		c_AlchemyBreakResponse.result = proto.result;
		c_AlchemyBreakResponse.weaponID = proto.weaponID;
		c_AlchemyBreakResponse.curBreakRank = proto.curBreakRank;
		return c_AlchemyBreakResponse;
	}

	/// <summary>
	/// The proto list is named formula and lands in formulaList. Each entry goes through
	/// S2C_Build_AlchemyFormula, which keeps only the id. nextFreeTime is copied after the list.
	/// </summary>
	public static C_AlchemyInfo S2C_BuildAlchemyInfo(AlchemyProto proto)
	{
		C_AlchemyInfo c_AlchemyInfo = new C_AlchemyInfo();
		for (int i = 0; i < proto.formula.Count; i++)
		{
			c_AlchemyInfo.formulaList.Add(S2C_Build_AlchemyFormula(proto.formula[i]));
		}
		c_AlchemyInfo.nextFreeTime = proto.nextFreeTime;
		return c_AlchemyInfo;
	}

	/// <summary>
	/// The two payloads are optional and independent. targetWeaponInfo goes through
	/// S2C_Build_Weapon and newFormula through S2C_Build_AlchemyFormula, each only when non-null,
	/// so a reply may carry either, both or neither.
	/// </summary>
	public static C_AlchemyResponse S2C_BuildAlchemyResponse(AlchemyResponseProto proto)
	{
		C_AlchemyResponse c_AlchemyResponse = new C_AlchemyResponse();
		c_AlchemyResponse.result = proto.result;
		if (proto.targetWeaponInfo != null)
		{
			c_AlchemyResponse.targetWeaponInfo = S2C_Build_Weapon(proto.targetWeaponInfo);
		}
		if (proto.newFormula != null)
		{
			c_AlchemyResponse.newFormula = S2C_Build_AlchemyFormula(proto.newFormula);
		}
		return c_AlchemyResponse;
	}

	/// <summary>
	/// Result code plus the formation that results, with one S2C_Build_RetinueFormation call per
	/// entry in server order.
	/// </summary>
	public static C_ArenaFormationChangeResponse S2C_BuildArenaFormationChangeResponse(ArenaFormationChangeResponseProto proto)
	{
		C_ArenaFormationChangeResponse c_ArenaFormationChangeResponse = new C_ArenaFormationChangeResponse();
		c_ArenaFormationChangeResponse.result = proto.result;
		for (int i = 0; i < proto.retinueFormationList.Count; i++)
		{
			c_ArenaFormationChangeResponse.retinueFormationList.Add(S2C_Build_RetinueFormation(proto.retinueFormationList[i]));
		}
		return c_ArenaFormationChangeResponse;
	}

	/// <summary>
	/// The result is always copied. The single mine detail is rebuilt through
	/// S2C_Build_BackYardMineDetailInfo only when the reply includes it.
	/// </summary>
	public static C_BackYardMineUpgradeResponse S2C_BuildBackYardMineUpgradeResponse(BackyardMineUpgradeResponseProto proto)
	{
		C_BackYardMineUpgradeResponse c_BackYardMineUpgradeResponse = new C_BackYardMineUpgradeResponse();
		c_BackYardMineUpgradeResponse.result = proto.result;
		if (proto.backYardMineDetailInfo != null)
		{
			c_BackYardMineUpgradeResponse.backYardMineDetailInfo = S2C_Build_BackYardMineDetailInfo(proto.backYardMineDetailInfo);
		}
		return c_BackYardMineUpgradeResponse;
	}

	/// <summary>
	/// Result plus one converted item per itemList entry, in the order received.
	/// </summary>
	public static C_BackYardMineGetRewardResponse S2C_BuildBackyardMineGetRewardResponse(BackyardMineGetRewardProto proto)
	{
		C_BackYardMineGetRewardResponse c_BackYardMineGetRewardResponse = new C_BackYardMineGetRewardResponse();
		c_BackYardMineGetRewardResponse.result = proto.result;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_BackYardMineGetRewardResponse.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_BackYardMineGetRewardResponse;
	}

	/// <summary>
	/// Wraps every mine's type and level in backYardMineDetailInfoList, preserving order. This
	/// message carries no result code.
	/// </summary>
	public static C_BackYardMineInfo S2C_BuildBackyardMineInfo(BackyardMineProto proto)
	{
		C_BackYardMineInfo c_BackYardMineInfo = new C_BackYardMineInfo();
		for (int i = 0; i < proto.backYardMineDetailInfoList.Count; i++)
		{
			c_BackYardMineInfo.backYardMineDetailInfoList.Add(S2C_Build_BackYardMineDetailInfo(proto.backYardMineDetailInfoList[i]));
		}
		return c_BackYardMineInfo;
	}

	/// <summary>
	/// Show-reward variant with the same shape as S2C_BuildBackyardMineGetRewardResponse: a result
	/// plus the converted items.
	/// </summary>
	public static C_BackYardMineShowRewardResponse S2C_BuildBackyardMineShowRewardResponse(BackyardMineShowRewardProto proto)
	{
		C_BackYardMineShowRewardResponse c_BackYardMineShowRewardResponse = new C_BackYardMineShowRewardResponse();
		c_BackYardMineShowRewardResponse.result = proto.result;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_BackYardMineShowRewardResponse.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_BackYardMineShowRewardResponse;
	}

	/// <summary>
	/// result and isWin are always copied. battleInfo, opponentInfo and grandSecretInfo are each
	/// converted only when present, through the arena battle, opponent and grand-secret builders,
	/// and the reward items follow in order. Converting battleInfo walks the whole per-round tree
	/// under S2C_BuildArenaBattleInfo.
	/// </summary>
	public static C_BattleGreatSPResponse S2C_BuildBattleGreatSPRepsonse(BattleSecretPlaceResponseProto proto)
	{
		C_BattleGreatSPResponse c_BattleGreatSPResponse = new C_BattleGreatSPResponse();
		c_BattleGreatSPResponse.result = proto.result;
		c_BattleGreatSPResponse.isWin = proto.isWin;
		if (proto.battleInfo != null)
		{
			c_BattleGreatSPResponse.battleInfo = S2C_BuildArenaBattleInfo(proto.battleInfo);
		}
		if (proto.opponentInfo != null)
		{
			c_BattleGreatSPResponse.opponentInfo = S2C_BuildOpponentInfo(proto.opponentInfo);
		}
		if (proto.grandSecretInfo != null)
		{
			c_BattleGreatSPResponse.grandSecretInfo = S2C_BuildGrandSecretInfo(proto.grandSecretInfo);
		}
		for (int i = 0; i < proto.rewardItems.Count; i++)
		{
			c_BattleGreatSPResponse.rewardItems.Add(S2C_Build_Item(proto.rewardItems[i]));
		}
		return c_BattleGreatSPResponse;
	}

	/// <summary>
	/// Casts the raw type number to BattlePowerType. A C# enum cast never throws, so a number with
	/// no matching member is kept as that number rather than rejected.
	/// </summary>
	public static C_BattlePowerChange S2C_BuildBattlePowerChange(BattlePowerChangeProto proto)
	{
		C_BattlePowerChange c_BattlePowerChange = new C_BattlePowerChange();
		c_BattlePowerChange.type = (BattlePowerType)proto.type;
		c_BattlePowerChange.battlePower = proto.battlePower;
		return c_BattlePowerChange;
	}

	/// <summary>
	/// Copies result, highestFloor, energy and nextFloor, then converts each itemList entry in
	/// order.
	/// </summary>
	public static C_BeginAutoUpResponse S2C_BuildBeginAutoUpResponse(BeginAutoUpResponseProto proto)
	{
		C_BeginAutoUpResponse c_BeginAutoUpResponse = new C_BeginAutoUpResponse();
		c_BeginAutoUpResponse.result = proto.result;
		c_BeginAutoUpResponse.highestFloor = proto.highestFloor;
		c_BeginAutoUpResponse.energy = proto.energy;
		c_BeginAutoUpResponse.nextFloor = proto.nextFloor;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_BeginAutoUpResponse.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_BeginAutoUpResponse;
	}

	/// <summary>
	/// The proto's list is items and the client's is itemList. stepInBlock is converted only when
	/// present, through S2C_BuildBeliefGoResult, so it has the same structure as a standalone move
	/// result.
	/// </summary>
	public static C_BeliefFightEndResponse S2C_BuildBeliefFightEndResponse(BeliefFigheEndResponseProto proto)
	{
		C_BeliefFightEndResponse c_BeliefFightEndResponse = new C_BeliefFightEndResponse();
		c_BeliefFightEndResponse.result = proto.result;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_BeliefFightEndResponse.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		if (proto.stepInBlock != null)
		{
			c_BeliefFightEndResponse.stepInBlock = S2C_BuildBeliefGoResult(proto.stepInBlock);
		}
		return c_BeliefFightEndResponse;
	}

	/// <summary>
	/// Builds the board first, with one S2C_Build_BeliefBlockInfo per block in server order, so
	/// list position follows the server's block order. Position, dice and point counters are copied
	/// after that.
	/// </summary>
	public static C_BeliefInfo S2C_BuildBeliefInfo(BeliefProto proto)
	{
		C_BeliefInfo c_BeliefInfo = new C_BeliefInfo();
		for (int i = 0; i < proto.blocks.Count; i++)
		{
			c_BeliefInfo.blockList.Add(S2C_Build_BeliefBlockInfo(proto.blocks[i]));
		}
		c_BeliefInfo.currentBlockIndex = proto.currentBlockIndex;
		c_BeliefInfo.diceNum = proto.diceNum;
		c_BeliefInfo.beliefPoint = proto.beliefPoint;
		c_BeliefInfo.beliefThisRound = proto.beliefThisRound;
		// AddRange copies the ids into the client's own list, so later edits to either list do not
		// affect the other. A null eventIds would throw ArgumentNullException.
		c_BeliefInfo.eventIds.AddRange(proto.eventIds);
		c_BeliefInfo.beliefAddPct = proto.beliefAddPct;
		c_BeliefInfo.battleAddPct = proto.battleAddPct;
		// Renamed on the way in: buyDiceNumToday becomes buyDiceTimes, and buyMobileDiceNumToday
		// becomes buyControlledDiceTimes.
		c_BeliefInfo.buyDiceTimes = proto.buyDiceNumToday;
		c_BeliefInfo.buyControlledDiceTimes = proto.buyMobileDiceNumToday;
		c_BeliefInfo.waitingForBuildIndex = proto.waitingForBuildIndex;
		return c_BeliefInfo;
	}

	/// <summary>
	/// Only the upgraded block's index, its structure id and beliefThisRound come back. Note that
	/// proto.structureId lands in structureID.
	/// </summary>
	public static C_BeliefUpgradeStructureResponse S2C_BuildBeliefUpgradeStructureResponse(BeliefUpgradeSturctureResponseProto proto)
	{
		C_BeliefUpgradeStructureResponse c_BeliefUpgradeStructureResponse = new C_BeliefUpgradeStructureResponse();
		c_BeliefUpgradeStructureResponse.result = proto.result;
		c_BeliefUpgradeStructureResponse.index = proto.index;
		c_BeliefUpgradeStructureResponse.structureID = proto.structureId;
		c_BeliefUpgradeStructureResponse.beliefThisRound = proto.beliefThisRound;
		return c_BeliefUpgradeStructureResponse;
	}

	/// <summary>
	/// Copies result together with rankID, bigStageID and level. No items are converted in this
	/// reply.
	/// </summary>
	public static C_BossAchievementGetRewardResponse S2C_BuildBossAchievementGetRewardResponse(BossAchievementGetRewardResponseProto proto)
	{
		C_BossAchievementGetRewardResponse c_BossAchievementGetRewardResponse = new C_BossAchievementGetRewardResponse();
		c_BossAchievementGetRewardResponse.result = proto.result;
		c_BossAchievementGetRewardResponse.rankID = proto.rankID;
		c_BossAchievementGetRewardResponse.bigStageID = proto.bigStageID;
		c_BossAchievementGetRewardResponse.level = proto.level;
		return c_BossAchievementGetRewardResponse;
	}

	/// <summary>
	/// Flat copy of the purchase outcome. proto.moneyMinus lands in the capitalised MoneyMinus,
	/// while isFirst and diamandGet keep their names.
	/// </summary>
	public static C_BuyDiamandResponse S2C_BuildBuyDiamondResponse(BuyDiamandResponseProto proto)
	{
		C_BuyDiamandResponse c_BuyDiamandResponse = new C_BuyDiamandResponse();
		c_BuyDiamandResponse.result = proto.result;
		c_BuyDiamandResponse.amount = proto.amount;
		c_BuyDiamandResponse.MoneyMinus = proto.moneyMinus;
		c_BuyDiamandResponse.isFirst = proto.isFirst;
		c_BuyDiamandResponse.diamandGet = proto.diamandGet;
		return c_BuyDiamandResponse;
	}

	/// <summary>
	/// Builds a C_BuyTimesResponse: result, type, battleTimes and buyTimes are copied unchanged.
	/// </summary>
	public static C_BuyTimesResponse S2C_BuildBuyItemResult(BuyTimesResponseProto proto)
	{
		C_BuyTimesResponse c_BuyTimesResponse = new C_BuyTimesResponse();
		c_BuyTimesResponse.result = proto.result;
		c_BuyTimesResponse.type = proto.type;
		c_BuyTimesResponse.battleTimes = proto.battleTimes;
		c_BuyTimesResponse.buyTimes = proto.buyTimes;
		return c_BuyTimesResponse;
	}

	/// <summary>
	/// Same fields as the diamond purchase reply plus id and dueDate. dueDate lands in DueDate and
	/// moneyMinus in MoneyMinus.
	/// </summary>
	public static C_BuyMonthCardResponse S2C_BuildBuyMonthCardResponse(BuyMonthCardResponseProto proto)
	{
		C_BuyMonthCardResponse c_BuyMonthCardResponse = new C_BuyMonthCardResponse();
		c_BuyMonthCardResponse.result = proto.result;
		c_BuyMonthCardResponse.id = proto.id;
		c_BuyMonthCardResponse.DueDate = proto.dueDate;
		c_BuyMonthCardResponse.MoneyMinus = proto.moneyMinus;
		c_BuyMonthCardResponse.isFirst = proto.isFirst;
		c_BuyMonthCardResponse.diamandGet = proto.diamandGet;
		return c_BuyMonthCardResponse;
	}

	/// <summary>
	/// Buy-times reply scoped to one boss stage by rankID and stageID. battleTimes and buyTimes are
	/// copied exactly as the server counted them.
	/// </summary>
	public static C_BuyStageBossResponse S2C_BuildBuyStageBossResponse(BuyBossTimesResponseProto proto)
	{
		C_BuyStageBossResponse c_BuyStageBossResponse = new C_BuyStageBossResponse();
		c_BuyStageBossResponse.result = proto.result;
		c_BuyStageBossResponse.rankID = proto.rankID;
		c_BuyStageBossResponse.stageID = proto.stageID;
		c_BuyStageBossResponse.battleTimes = proto.battleTimes;
		c_BuyStageBossResponse.buyTimes = proto.buyTimes;
		return c_BuyStageBossResponse;
	}

	/// <summary>
	/// One received chat line, copied without filtering or formatting: tabId, sender name and id,
	/// content and sendTime.
	/// </summary>
	public static C_ReceiveChatContentResponse S2C_BuildChatContentResponse(ChatProto proto)
	{
		C_ReceiveChatContentResponse c_ReceiveChatContentResponse = new C_ReceiveChatContentResponse();
		c_ReceiveChatContentResponse.tabId = proto.tabId;
		c_ReceiveChatContentResponse.playerName = proto.playerName;
		c_ReceiveChatContentResponse.content = proto.content;
		c_ReceiveChatContentResponse.sendTime = proto.sendTime;
		c_ReceiveChatContentResponse.playerId = proto.playerId;
		return c_ReceiveChatContentResponse;
	}

	/// <summary>
	/// Send acknowledgement that carries only the result code.
	/// </summary>
	public static C_SendChatResponse S2C_BuildChatResultResponse(SendChatResponseProto proto)
	{
		C_SendChatResponse c_SendChatResponse = new C_SendChatResponse();
		c_SendChatResponse.result = proto.result;
		return c_SendChatResponse;
	}

	/// <summary>
	/// One S2C_Build_CliffMountainDetailInfo per mountain. Each of those expands its own mine list,
	/// so the result is a two-level tree.
	/// </summary>
	public static C_CliffMountainInfo S2C_BuildCliffMountainInfo(CliffMountainProto proto)
	{
		C_CliffMountainInfo c_CliffMountainInfo = new C_CliffMountainInfo();
		for (int i = 0; i < proto.mountainDetailInfoList.Count; i++)
		{
			c_CliffMountainInfo.mountainDetailInfoList.Add(S2C_Build_CliffMountainDetailInfo(proto.mountainDetailInfoList[i]));
		}
		return c_CliffMountainInfo;
	}

	/// <summary>
	/// Reads only items; this reply has no result code to copy, unlike the get-reward variant.
	/// </summary>
	public static C_CliffMountainShowReward S2C_BuildCliffMountainShowRewardResponse(CliffMountainShowRewardProto proto)
	{
		C_CliffMountainShowReward c_CliffMountainShowReward = new C_CliffMountainShowReward();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_CliffMountainShowReward.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_CliffMountainShowReward;
	}

	/// <summary>
	/// Result code plus the converted items, in server order.
	/// </summary>
	public static C_CliffMountainGetReward S2C_BuildCliffmountainGetRewardResponse(CliffMountainGetRewardProto proto)
	{
		C_CliffMountainGetReward c_CliffMountainGetReward = new C_CliffMountainGetReward();
		c_CliffMountainGetReward.result = proto.result;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_CliffMountainGetReward.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_CliffMountainGetReward;
	}

	/// <summary>
	/// Each giftList entry goes through S2C_BuildVIPGiftItem, which produces the same entry type
	/// that C_WeeklyGift holds.
	/// </summary>
	public static C_DailyGift S2C_BuildDailyGift(DailyGiftProto proto)
	{
		C_DailyGift c_DailyGift = new C_DailyGift();
		for (int i = 0; i < proto.giftList.Count; i++)
		{
			c_DailyGift.giftList.Add(S2C_BuildVIPGiftItem(proto.giftList[i]));
		}
		return c_DailyGift;
	}

	/// <summary>
	/// Result plus the granted items, in server order.
	/// </summary>
	public static C_DailyGiftResponse S2C_BuildDailyGiftResponse(DailyGiftResponseProto proto)
	{
		C_DailyGiftResponse c_DailyGiftResponse = new C_DailyGiftResponse();
		c_DailyGiftResponse.result = proto.result;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_DailyGiftResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_DailyGiftResponse;
	}

	/// <summary>
	/// The proto family is named EventDamage while the client types say DamageLadder. This end
	/// reply carries only the result code.
	/// </summary>
	public static C_DamageLadderEndResponse S2C_BuildDamageLadderEndResponse(EventDamageEndResponseProto proto)
	{
		C_DamageLadderEndResponse c_DamageLadderEndResponse = new C_DamageLadderEndResponse();
		c_DamageLadderEndResponse.result = proto.result;
		return c_DamageLadderEndResponse;
	}

	/// <summary>
	/// Enter reply: result plus highestDamage, copied unchanged.
	/// </summary>
	public static C_DamageLadderEnterResponse S2C_BuildDamageLadderEnterResponse(EventDamageEnterResponseProto proto)
	{
		C_DamageLadderEnterResponse c_DamageLadderEnterResponse = new C_DamageLadderEnterResponse();
		c_DamageLadderEnterResponse.result = proto.result;
		c_DamageLadderEnterResponse.highestDamage = proto.highestDamage;
		return c_DamageLadderEnterResponse;
	}

	/// <summary>
	/// Start reply: result plus battleTimes, copied unchanged.
	/// </summary>
	public static C_DamageLadderStartResponse S2C_BuildDamageLadderStartResponse(EventDamageStartResponseProto proto)
	{
		C_DamageLadderStartResponse c_DamageLadderStartResponse = new C_DamageLadderStartResponse();
		c_DamageLadderStartResponse.result = proto.result;
		c_DamageLadderStartResponse.battleTimes = proto.battleTimes;
		return c_DamageLadderStartResponse;
	}

	/// <summary>
	/// Two independent item lists, rewardList and newRewardList, are converted in that order. An
	/// empty list on either side leaves the matching client list empty.
	/// </summary>
	public static C_DialGetRewardResult S2C_BuildDialGetRewardResult(ActivityDialGetRewardResultProto proto)
	{
		C_DialGetRewardResult c_DialGetRewardResult = new C_DialGetRewardResult();
		c_DialGetRewardResult.result = proto.result;
		for (int i = 0; i < proto.rewardList.Count; i++)
		{
			c_DialGetRewardResult.rewardList.Add(S2C_Build_Item(proto.rewardList[i]));
		}
		for (int i = 0; i < proto.newRewardList.Count; i++)
		{
			c_DialGetRewardResult.newRewardList.Add(S2C_Build_Item(proto.newRewardList[i]));
		}
		return c_DialGetRewardResult;
	}

	/// <summary>
	/// Purchase outcome with the bought itemID and itemNum as plain numbers; no item object is
	/// built.
	/// </summary>
	public static C_DiamondBuyCommodityResponse S2C_BuildDiamondBuyCommodityResponse(DiamondBuyCommodityResponseProto proto)
	{
		C_DiamondBuyCommodityResponse c_DiamondBuyCommodityResponse = new C_DiamondBuyCommodityResponse();
		c_DiamondBuyCommodityResponse.result = proto.result;
		c_DiamondBuyCommodityResponse.itemID = proto.itemID;
		c_DiamondBuyCommodityResponse.itemNum = proto.itemNum;
		return c_DiamondBuyCommodityResponse;
	}

	/// <summary>
	/// Converted items come first, then score, rank, lastFreeDrawTime and the draw-cost and rate
	/// fields. Compared with S2C_BuildActivityRetinueResponse, this reply has lastFreeDrawTime in
	/// place of freeDrawTimes and coolDownDrawTime, and it has no rareItem.
	/// </summary>
	public static C_DrawActivityRetinueResponse S2C_BuildDrawActivityRetinueResponse(DrawActivityRetinueResponseProto proto)
	{
		C_DrawActivityRetinueResponse c_DrawActivityRetinueResponse = new C_DrawActivityRetinueResponse();
		c_DrawActivityRetinueResponse.result = proto.result;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_DrawActivityRetinueResponse.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		c_DrawActivityRetinueResponse.score = proto.score;
		c_DrawActivityRetinueResponse.rank = proto.rank;
		c_DrawActivityRetinueResponse.lastFreeDrawTime = proto.lastFreeDrawTime;
		c_DrawActivityRetinueResponse.singleDrawDiamondCost = proto.singleDrawDiamondCost;
		c_DrawActivityRetinueResponse.nextTenDrawDiamondCost = proto.nextTenDrawDiamondCost;
		c_DrawActivityRetinueResponse.currentRate = proto.currentRate;
		c_DrawActivityRetinueResponse.currentRateDescription = proto.currentRateDescription;
		c_DrawActivityRetinueResponse.nextRate = proto.nextRate;
		c_DrawActivityRetinueResponse.nextRateDescription = proto.nextRateDescription;
		c_DrawActivityRetinueResponse.nextScoreNeeded = proto.nextScoreNeeded;
		return c_DrawActivityRetinueResponse;
	}

	/// <summary>
	/// Copies the recruit counters freeRecruitTimes, lastRecruitTime and sureTimes. Each drawn card
	/// is converted through S2C_Build_DrawCardReward, keeping the draw order.
	/// </summary>
	public static C_DrawCardResponse S2C_BuildDrawCardResponse(DrawCardResponseProto proto)
	{
		C_DrawCardResponse c_DrawCardResponse = new C_DrawCardResponse();
		c_DrawCardResponse.result = proto.result;
		c_DrawCardResponse.freeRecruitTimes = proto.freeRecruitTimes;
		c_DrawCardResponse.lastRecruitTime = proto.lastRecruitTime;
		c_DrawCardResponse.sureTimes = proto.sureTimes;
		for (int i = 0; i < proto.drawCardRewardList.Count; i++)
		{
			c_DrawCardResponse.drawCardRewardList.Add(S2C_Build_DrawCardReward(proto.drawCardRewardList[i]));
		}
		return c_DrawCardResponse;
	}

	/// <summary>
	/// Copies result, nextFloor, energy and highestFloor, then the rewards. The field set matches
	/// S2C_BuildBeginAutoUpResponse, copied in a different order.
	/// </summary>
	public static C_EndSecretPlaceResponse S2C_BuildEndSecretPlaceResponse(EndSecretPlaceFightResponseProto proto)
	{
		C_EndSecretPlaceResponse c_EndSecretPlaceResponse = new C_EndSecretPlaceResponse();
		c_EndSecretPlaceResponse.result = proto.result;
		c_EndSecretPlaceResponse.nextFloor = proto.nextFloor;
		c_EndSecretPlaceResponse.energy = proto.energy;
		c_EndSecretPlaceResponse.highestFloor = proto.highestFloor;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_EndSecretPlaceResponse.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_EndSecretPlaceResponse;
	}

	/// <summary>
	/// One S2C_Build_EnterActivityDetail per entry, with order kept. This message has no result
	/// code.
	/// </summary>
	public static C_EnterActivityResponse S2C_BuildEnterActivityResponse(EnterActivityProto proto)
	{
		C_EnterActivityResponse c_EnterActivityResponse = new C_EnterActivityResponse();
		for (int i = 0; i < proto.activityDetailList.Count; i++)
		{
			c_EnterActivityResponse.activityDetailList.Add(S2C_Build_EnterActivityDetail(proto.activityDetailList[i]));
		}
		return c_EnterActivityResponse;
	}

	/// <summary>
	/// Result plus one card bag per cardBagDetailList entry. Each bag is built by
	/// S2C_Build_CardBagDetail with its own optional weekCard.
	/// </summary>
	public static C_EnterStoreResponse S2C_BuildEnterStoreResponse(EnterStoreResponseProto proto)
	{
		C_EnterStoreResponse c_EnterStoreResponse = new C_EnterStoreResponse();
		c_EnterStoreResponse.result = proto.result;
		for (int i = 0; i < proto.cardBagDetailList.Count; i++)
		{
			c_EnterStoreResponse.cardBagDetailList.Add(S2C_Build_CardBagDetail(proto.cardBagDetailList[i]));
		}
		return c_EnterStoreResponse;
	}

	/// <summary>
	/// The proto is named EventGBLStartResponseProto. Only result and battleTimes are copied.
	/// </summary>
	public static C_EventGoblinStartResponse S2C_BuildEventGoblinStartResponse(EventGBLStartResponseProto proto)
	{
		C_EventGoblinStartResponse c_EventGoblinStartResponse = new C_EventGoblinStartResponse();
		c_EventGoblinStartResponse.result = proto.result;
		c_EventGoblinStartResponse.battleTimes = proto.battleTimes;
		return c_EventGoblinStartResponse;
	}

	public static C_FirstRechargeReward S2C_BuildFirstChargeRewardResponse(FirstRewardProto proto)
	{
		C_FirstRechargeReward c_FirstRechargeReward = new C_FirstRechargeReward();
		// Assigns a new list before the loop, replacing whatever list the constructor made. The
		// result then holds exactly the message's items.
		c_FirstRechargeReward.rewardItemList = new List<C_Item>();
		c_FirstRechargeReward.result = proto.result;
		for (int i = 0; i < proto.rewardItemList.Count; i++)
		{
			c_FirstRechargeReward.rewardItemList.Add(S2C_Build_Item(proto.rewardItemList[i]));
		}
		return c_FirstRechargeReward;
	}

	/// <summary>
	/// Copies soulID, soulLevel and soulPoint as is.
	/// </summary>
	public static C_FixSoulInfo S2C_BuildFixSoulInfo(FixSoulProto proto)
	{
		C_FixSoulInfo c_FixSoulInfo = new C_FixSoulInfo();
		c_FixSoulInfo.soulID = proto.soulID;
		c_FixSoulInfo.soulLevel = proto.soulLevel;
		c_FixSoulInfo.soulPoint = proto.soulPoint;
		return c_FixSoulInfo;
	}

	/// <summary>
	/// The result is always copied. greateInfo is rebuilt through S2C_BuildGrandSecretInfo only
	/// when present, and the reward items are appended after it.
	/// </summary>
	public static C_GrandSecretPlaceAutoUpResponse S2C_BuildGSPAutoUpResponse(AutoUpGreateSPResponseProto proto)
	{
		C_GrandSecretPlaceAutoUpResponse c_GrandSecretPlaceAutoUpResponse = new C_GrandSecretPlaceAutoUpResponse();
		c_GrandSecretPlaceAutoUpResponse.result = proto.result;
		if (proto.greateInfo != null)
		{
			c_GrandSecretPlaceAutoUpResponse.greateInfo = S2C_BuildGrandSecretInfo(proto.greateInfo);
		}
		for (int i = 0; i < proto.rewardItemList.Count; i++)
		{
			c_GrandSecretPlaceAutoUpResponse.rewardItemList.Add(S2C_Build_Item(proto.rewardItemList[i]));
		}
		return c_GrandSecretPlaceAutoUpResponse;
	}

	/// <summary>
	/// proto.id lands in ID and isUnlock is copied. S2C_BuildGambleStoneResponse calls this once
	/// per master.
	/// </summary>
	public static C_GambleStoneMasterInfo S2C_BuildGambleMasterInfo(GambleStoneMasterProto proto)
	{
		C_GambleStoneMasterInfo c_GambleStoneMasterInfo = new C_GambleStoneMasterInfo();
		c_GambleStoneMasterInfo.ID = proto.id;
		c_GambleStoneMasterInfo.isUnlock = proto.isUnlock;
		return c_GambleStoneMasterInfo;
	}

	/// <summary>
	/// Built from StoneComposeProto. newStone goes through S2C_Build_MysteryStoneInfo only when
	/// present, so a reply without a stone leaves newStone unset.
	/// </summary>
	public static C_GambleStoneRefineResponse S2C_BuildGambleStoneRefineResponse(StoneComposeProto proto)
	{
		C_GambleStoneRefineResponse c_GambleStoneRefineResponse = new C_GambleStoneRefineResponse();
		c_GambleStoneRefineResponse.result = proto.result;
		if (proto.newStone != null)
		{
			c_GambleStoneRefineResponse.newStone = S2C_Build_MysteryStoneInfo(proto.newStone);
		}
		return c_GambleStoneRefineResponse;
	}

	/// <summary>
	/// Copies the result code, then one S2C_BuildOpponentInfo per opponent, in the server's order.
	/// </summary>
	public static C_CurrentOpponentResponse S2C_BuildGetCurrentOpponentResponse(CurrentOpponentResponseProto proto)
	{
		C_CurrentOpponentResponse c_CurrentOpponentResponse = new C_CurrentOpponentResponse();
		c_CurrentOpponentResponse.result = proto.result;
		for (int i = 0; i < proto.opponentInfoList.Count; i++)
		{
			c_CurrentOpponentResponse.opponentInfoList.Add(S2C_BuildOpponentInfo(proto.opponentInfoList[i]));
		}
		return c_CurrentOpponentResponse;
	}

	/// <summary>
	/// Confirm reply: the updated god-hood entry, if sent, is built through S2C_BuildGodHoodInfo.
	/// </summary>
	public static C_GodHoodRefreshConfirmResponse S2C_BuildGodHoodRefreshConfirmResponse(GodhoodRefreshConfirmResponseProto proto)
	{
		C_GodHoodRefreshConfirmResponse c_GodHoodRefreshConfirmResponse = new C_GodHoodRefreshConfirmResponse();
		c_GodHoodRefreshConfirmResponse.result = proto.result;
		if (proto.godHoodInfo != null)
		{
			c_GodHoodRefreshConfirmResponse.godHoodInfo = S2C_BuildGodHoodInfo(proto.godHoodInfo);
		}
		return c_GodHoodRefreshConfirmResponse;
	}

	/// <summary>
	/// Builds the current entry only when present. The rolled values idNew, qualityNew, attackNew,
	/// HPNew and recoverNew are kept as separate scalars beside godHoodInfo rather than merged into
	/// it.
	/// </summary>
	public static C_GodHoodRefreshReponse S2C_BuildGodHoodRefreshResponse(GodhoodRefreshResponseProto proto)
	{
		C_GodHoodRefreshReponse c_GodHoodRefreshReponse = new C_GodHoodRefreshReponse();
		c_GodHoodRefreshReponse.result = proto.result;
		if (proto.godHoodInfo != null)
		{
			c_GodHoodRefreshReponse.godHoodInfo = S2C_BuildGodHoodInfo(proto.godHoodInfo);
		}
		c_GodHoodRefreshReponse.idNew = proto.idNew;
		c_GodHoodRefreshReponse.qualityNew = proto.qualityNew;
		c_GodHoodRefreshReponse.attackNew = proto.attackNew;
		c_GodHoodRefreshReponse.HPNew = proto.HPNew;
		c_GodHoodRefreshReponse.recoverNew = proto.recoverNew;
		return c_GodHoodRefreshReponse;
	}

	/// <summary>
	/// Set reply: result plus the changed entry when present.
	/// </summary>
	public static C_GodHoodSetResponse S2C_BuildGodHoodSetResponse(GodhoodSetResponseProto proto)
	{
		C_GodHoodSetResponse c_GodHoodSetResponse = new C_GodHoodSetResponse();
		c_GodHoodSetResponse.result = proto.result;
		if (proto.godHoodInfo != null)
		{
			c_GodHoodSetResponse.godHoodInfo = S2C_BuildGodHoodInfo(proto.godHoodInfo);
		}
		return c_GodHoodSetResponse;
	}

	/// <summary>
	/// All god-hood entries of one retinue: retinueID first, then one S2C_BuildGodHoodInfo per
	/// entry in order.
	/// </summary>
	public static C_GodHoodsInfo S2C_BuildGodHoodsInfo(GodhoodsProto proto)
	{
		C_GodHoodsInfo c_GodHoodsInfo = new C_GodHoodsInfo();
		c_GodHoodsInfo.retinueID = proto.retinueID;
		for (int i = 0; i < proto.godHoodInfoList.Count; i++)
		{
			c_GodHoodsInfo.godHoodInfoList.Add(S2C_BuildGodHoodInfo(proto.godHoodInfoList[i]));
		}
		return c_GodHoodsInfo;
	}

	/// <summary>
	/// Same shape as S2C_BuildArenaFormationChangeResponse: a result plus the formation entries in
	/// order.
	/// </summary>
	public static C_GrandSecretFormationChangeResponse S2C_BuildGrandSecretFormationChangeResponse(GSPFormationChangeResponseProto proto)
	{
		C_GrandSecretFormationChangeResponse c_GrandSecretFormationChangeResponse = new C_GrandSecretFormationChangeResponse();
		c_GrandSecretFormationChangeResponse.result = proto.result;
		for (int i = 0; i < proto.retinueFormationList.Count; i++)
		{
			c_GrandSecretFormationChangeResponse.retinueFormationList.Add(S2C_Build_RetinueFormation(proto.retinueFormationList[i]));
		}
		return c_GrandSecretFormationChangeResponse;
	}

	/// <summary>
	/// Copies level, highestLevel and challengeTime, and converts the opponent only when present.
	/// The formation list and the reward list are then appended in order.
	/// S2C_BuildBattleGreatSPRepsonse and S2C_BuildGSPAutoUpResponse both nest this builder, so a
	/// change here shows up in both replies.
	/// </summary>
	public static C_GrandSecretInfo S2C_BuildGrandSecretInfo(GreateSecretPlaceProto proto)
	{
		C_GrandSecretInfo c_GrandSecretInfo = new C_GrandSecretInfo();
		c_GrandSecretInfo.level = proto.level;
		c_GrandSecretInfo.highestLevel = proto.highestLevel;
		c_GrandSecretInfo.challengeTime = proto.challengeTime;
		if (proto.opponent != null)
		{
			c_GrandSecretInfo.opponent = S2C_BuildOpponentInfo(proto.opponent);
		}
		for (int i = 0; i < proto.retinueFormationList.Count; i++)
		{
			c_GrandSecretInfo.retinueFormationList.Add(S2C_Build_RetinueFormation(proto.retinueFormationList[i]));
		}
		for (int i = 0; i < proto.rewardItemList.Count; i++)
		{
			c_GrandSecretInfo.rewardItemList.Add(S2C_Build_Item(proto.rewardItemList[i]));
		}
		return c_GrandSecretInfo;
	}

	/// <summary>
	/// Result plus the boss, built through S2C_BuildUnionSingleBossInfo only when present.
	/// </summary>
	public static C_GuildBossBegin S2C_BuildGuildBossBegin(GuildBossBeginBattleResponseProto proto)
	{
		C_GuildBossBegin c_GuildBossBegin = new C_GuildBossBegin();
		c_GuildBossBegin.result = proto.result;
		if (proto.bossInfo != null)
		{
			c_GuildBossBegin.bossInfo = S2C_BuildUnionSingleBossInfo(proto.bossInfo);
		}
		return c_GuildBossBegin;
	}

	/// <summary>
	/// Flat copy of newDamage, contributionPoints, unionGold and challengeTimes together with the
	/// result.
	/// </summary>
	public static C_GuildBossEnd S2C_BuildGuildBossEnd(GuildBossEndBattleResponseProto proto)
	{
		C_GuildBossEnd c_GuildBossEnd = new C_GuildBossEnd();
		c_GuildBossEnd.result = proto.result;
		c_GuildBossEnd.newDamage = proto.newDamage;
		c_GuildBossEnd.contributionPoints = proto.contributionPoints;
		c_GuildBossEnd.unionGold = proto.unionGold;
		c_GuildBossEnd.challengeTimes = proto.challengeTimes;
		return c_GuildBossEnd;
	}

	/// <summary>
	/// Copies result, boxID and unionGold. rewardItem is converted through
	/// S2C_Build_GuildBossRewardItem only when present.
	/// </summary>
	public static C_GuildBossGetRewardResponse S2C_BuildGuildBossGetRewardResponse(GuildBossGetRewardResponseProto proto)
	{
		C_GuildBossGetRewardResponse c_GuildBossGetRewardResponse = new C_GuildBossGetRewardResponse();
		c_GuildBossGetRewardResponse.result = proto.result;
		c_GuildBossGetRewardResponse.boxID = proto.boxID;
		c_GuildBossGetRewardResponse.unionGold = proto.unionGold;
		if (proto.rewardItem != null)
		{
			c_GuildBossGetRewardResponse.rewardItem = S2C_Build_GuildBossRewardItem(proto.rewardItem);
		}
		return c_GuildBossGetRewardResponse;
	}

	/// <summary>
	/// unionGold plus one converted item per box entry, in order.
	/// </summary>
	public static C_GuildBossRewardInfo S2C_BuildGuildBossRewardInfo(GuildBossRewardShowProto proto)
	{
		C_GuildBossRewardInfo c_GuildBossRewardInfo = new C_GuildBossRewardInfo();
		c_GuildBossRewardInfo.unionGold = proto.unionGold;
		for (int i = 0; i < proto.boxItemList.Count; i++)
		{
			c_GuildBossRewardInfo.boxItemList.Add(S2C_Build_Item(proto.boxItemList[i]));
		}
		return c_GuildBossRewardInfo;
	}

	/// <summary>
	/// Shop contents of one type; each entry goes through S2C_BuildGuildShopItem.
	/// </summary>
	public static C_GuildShop S2C_BuildGuildShop(GuildShopProto proto)
	{
		C_GuildShop c_GuildShop = new C_GuildShop();
		c_GuildShop.type = proto.type;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_GuildShop.itemList.Add(S2C_BuildGuildShopItem(proto.itemList[i]));
		}
		return c_GuildShop;
	}

	public static C_GuildShopBuyResponse S2C_BuildGuildShopBuyResponse(GuildShopBuyResponseProto proto)
	{
		C_GuildShopBuyResponse c_GuildShopBuyResponse = new C_GuildShopBuyResponse();
		// Assigns a fresh list first, so the loop below appends to an empty list regardless of the
		// constructor.
		c_GuildShopBuyResponse.itemList = new List<C_GuildShopItem>();
		c_GuildShopBuyResponse.result = proto.result;
		c_GuildShopBuyResponse.id = proto.id;
		// reward is a single item, separate from itemList, which holds shop entries built by
		// S2C_BuildGuildShopItem.
		if (proto.reward != null)
		{
			c_GuildShopBuyResponse.reward = S2C_Build_Item(proto.reward);
		}
		c_GuildShopBuyResponse.type = proto.type;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_GuildShopBuyResponse.itemList.Add(S2C_BuildGuildShopItem(proto.itemList[i]));
		}
		return c_GuildShopBuyResponse;
	}

	public static C_HangUpBagReceive S2C_BuildHangUpBagReceive(HangupBagReceiveProto proto)
	{
		C_HangUpBagReceive c_HangUpBagReceive = new C_HangUpBagReceive();
		// The fresh list receives the items. gold and exp are copied after the loop and do not
		// depend on it.
		c_HangUpBagReceive.itemList = new List<C_Item>();
		c_HangUpBagReceive.result = proto.result;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_HangUpBagReceive.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		c_HangUpBagReceive.gold = proto.gold;
		c_HangUpBagReceive.exp = proto.exp;
		return c_HangUpBagReceive;
	}

	public static C_HangUpItemNumChange S2C_BuildHangUpItemNumChange(HangupItemNumChangeProto proto)
	{
		C_HangUpItemNumChange c_HangUpItemNumChange = new C_HangUpItemNumChange();
		// A fresh list is filled entry by entry, so an empty message yields an empty list, not a
		// null one.
		c_HangUpItemNumChange.itemList = new List<C_Item>();
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_HangUpItemNumChange.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_HangUpItemNumChange;
	}

	/// <summary>
	/// One S2C_Build_AchievementItem per achievement, in server order.
	/// </summary>
	public static C_AchievementInfo S2C_Build_AchievementInfo(AchievementProto proto)
	{
		C_AchievementInfo c_AchievementInfo = new C_AchievementInfo();
		for (int i = 0; i < proto.achievementList.Count; i++)
		{
			c_AchievementInfo.achievementList.Add(S2C_Build_AchievementItem(proto.achievementList[i]));
		}
		return c_AchievementInfo;
	}

	/// <summary>
	/// Returns a new C_AchievementReach without reading anything from the message.
	/// </summary>
	public static C_AchievementReach S2C_Build_AchievementReach(AchievementReachProto proto)
	{
		C_AchievementReach c_AchievementReach = new C_AchievementReach();
		return c_AchievementReach;
	}

	/// <summary>
	/// One S2C_Build_ActivityAltarItem per altar entry, in order.
	/// </summary>
	public static C_TLActivityAltarInfo S2C_Build_ActivityAltarInfo(ActivityAltarProto proto)
	{
		C_TLActivityAltarInfo c_TLActivityAltarInfo = new C_TLActivityAltarInfo();
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivityAltarInfo.itemList.Add(S2C_Build_ActivityAltarItem(proto.itemList[i]));
		}
		return c_TLActivityAltarInfo;
	}

	/// <summary>
	/// Copies relatedMainID and drawTimes, then one cube item per entry, each with its VIP
	/// requirement and time window.
	/// </summary>
	public static C_TLActivityCubeInfo S2C_Build_ActivityCubeInfo(ActivityCubeProto proto)
	{
		C_TLActivityCubeInfo c_TLActivityCubeInfo = new C_TLActivityCubeInfo();
		c_TLActivityCubeInfo.relatedMainID = proto.relatedMainID;
		c_TLActivityCubeInfo.drawTimes = proto.drawTimes;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivityCubeInfo.itemList.Add(S2C_Build_ActivityCubeItem(proto.itemList[i]));
		}
		return c_TLActivityCubeInfo;
	}

	/// <summary>
	/// Copies the tab, time window, drawCost, refreshCost and the two special item counts, then
	/// converts itemList with S2C_Build_Item.
	/// </summary>
	public static C_ActivityEquipmentResponse S2C_Build_ActivityEquipmentResponse(ActivityEquipResponseProto proto)
	{
		C_ActivityEquipmentResponse c_ActivityEquipmentResponse = new C_ActivityEquipmentResponse();
		c_ActivityEquipmentResponse.tabID = proto.tabID;
		c_ActivityEquipmentResponse.startTime = proto.startTime;
		c_ActivityEquipmentResponse.endTime = proto.endTime;
		c_ActivityEquipmentResponse.drawCost = proto.drawCost;
		c_ActivityEquipmentResponse.refreshCost = proto.refreshCost;
		c_ActivityEquipmentResponse.specialItemNum = proto.specialItemNum;
		c_ActivityEquipmentResponse.specialItemTotalNum = proto.specialItemTotalNum;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_ActivityEquipmentResponse.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_ActivityEquipmentResponse;
	}

	/// <summary>
	/// The result is always copied; the reward is built only when present.
	/// </summary>
	public static C_ActivityExchangeExchangeResult S2C_Build_ActivityExchangeExchangeResult(ActivityExchangeExchangeResultProto proto)
	{
		C_ActivityExchangeExchangeResult c_ActivityExchangeExchangeResult = new C_ActivityExchangeExchangeResult();
		c_ActivityExchangeExchangeResult.result = proto.result;
		if (proto.reward != null)
		{
			c_ActivityExchangeExchangeResult.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivityExchangeExchangeResult;
	}

	/// <summary>
	/// Copies mainID and the window. Each exchange entry goes through
	/// S2C_Build_ActivityExchangeItem, which carries both a cost list and a reward list.
	/// </summary>
	public static C_TLActivityExchangeInfo S2C_Build_ActivityExchangeInfo(ActivityExchangeProto proto)
	{
		C_TLActivityExchangeInfo c_TLActivityExchangeInfo = new C_TLActivityExchangeInfo();
		c_TLActivityExchangeInfo.mainID = proto.mainID;
		c_TLActivityExchangeInfo.startTime = proto.startTime;
		c_TLActivityExchangeInfo.endTime = proto.endTime;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivityExchangeInfo.itemList.Add(S2C_Build_ActivityExchangeItem(proto.itemList[i]));
		}
		return c_TLActivityExchangeInfo;
	}

	/// <summary>
	/// Copies mainID, then converts the login entries through S2C_Build_ActivityLoginItem.
	/// </summary>
	public static C_TLActivityLoginInfo S2C_Build_ActivityLoginInfo(ActivityLoginProto proto)
	{
		C_TLActivityLoginInfo c_TLActivityLoginInfo = new C_TLActivityLoginInfo();
		c_TLActivityLoginInfo.mainID = proto.mainID;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivityLoginInfo.itemList.Add(S2C_Build_ActivityLoginItem(proto.itemList[i]));
		}
		return c_TLActivityLoginInfo;
	}

	/// <summary>
	/// Flat copy of result, bossBattleTimes, getDiamond and rewardGotten.
	/// </summary>
	public static C_TLActivityAltarPrayResponse S2C_Build_ActivityPrayResponse(ActivityAltarResponseProto proto)
	{
		C_TLActivityAltarPrayResponse c_TLActivityAltarPrayResponse = new C_TLActivityAltarPrayResponse();
		c_TLActivityAltarPrayResponse.result = proto.result;
		c_TLActivityAltarPrayResponse.bossBattleTimes = proto.bossBattleTimes;
		c_TLActivityAltarPrayResponse.getDiamond = proto.getDiamond;
		c_TLActivityAltarPrayResponse.rewardGotten = proto.rewardGotten;
		return c_TLActivityAltarPrayResponse;
	}

	/// <summary>
	/// Copies myRank and myScore, then converts each rankList entry through
	/// S2C_BuildRankListDetail. Order is kept, so list position follows the server's ordering.
	/// </summary>
	public static C_ActivityRankInfo S2C_Build_ActivityRankInfo(ActivityRankResponseProto proto)
	{
		C_ActivityRankInfo c_ActivityRankInfo = new C_ActivityRankInfo();
		c_ActivityRankInfo.myRank = proto.myRank;
		c_ActivityRankInfo.myScore = proto.myScore;
		for (int i = 0; i < proto.rankList.Count; i++)
		{
			c_ActivityRankInfo.rankList.Add(S2C_BuildRankListDetail(proto.rankList[i]));
		}
		return c_ActivityRankInfo;
	}

	/// <summary>
	/// Copies mainID, then one S2C_Build_ActivityRechargeItem per entry.
	/// </summary>
	public static C_TLActivityRechargeInfo S2C_Build_ActivityRechargeInfo(ActivityRechargeProto proto)
	{
		C_TLActivityRechargeInfo c_TLActivityRechargeInfo = new C_TLActivityRechargeInfo();
		c_TLActivityRechargeInfo.mainID = proto.mainID;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivityRechargeInfo.itemList.Add(S2C_Build_ActivityRechargeItem(proto.itemList[i]));
		}
		return c_TLActivityRechargeInfo;
	}

	/// <summary>
	/// Copies mainID and the time window, then one S2C_Build_ActivitySeckillItem per entry.
	/// </summary>
	public static C_TLSecKillInfo S2C_Build_ActivitySecKillInfo(ActivitySeckillProto proto)
	{
		C_TLSecKillInfo c_TLSecKillInfo = new C_TLSecKillInfo();
		c_TLSecKillInfo.mainID = proto.mainID;
		c_TLSecKillInfo.startTime = proto.startTime;
		c_TLSecKillInfo.endTime = proto.endTime;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLSecKillInfo.itemList.Add(S2C_Build_ActivitySeckillItem(proto.itemList[i]));
		}
		return c_TLSecKillInfo;
	}

	/// <summary>
	/// Copies mainID, then one S2C_Build_ActivitySpendItem per entry.
	/// </summary>
	public static C_TLActivitySpendInfo S2C_Build_ActivitySpendInfo(ActivitySpendProto proto)
	{
		C_TLActivitySpendInfo c_TLActivitySpendInfo = new C_TLActivitySpendInfo();
		c_TLActivitySpendInfo.mainID = proto.mainID;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivitySpendInfo.itemList.Add(S2C_Build_ActivitySpendItem(proto.itemList[i]));
		}
		return c_TLActivitySpendInfo;
	}

	/// <summary>
	/// Copies mainID, then one S2C_Build_ActivityUpgradeItem per entry.
	/// </summary>
	public static C_TLActivityUpgradeInfo S2C_Build_ActivityUpgradeInfo(ActivityUpgradeProto proto)
	{
		C_TLActivityUpgradeInfo c_TLActivityUpgradeInfo = new C_TLActivityUpgradeInfo();
		c_TLActivityUpgradeInfo.mainID = proto.mainID;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_TLActivityUpgradeInfo.itemList.Add(S2C_Build_ActivityUpgradeItem(proto.itemList[i]));
		}
		return c_TLActivityUpgradeInfo;
	}

	/// <summary>
	/// Copies the counters and refreshPrice, converts npcPot only when present, then converts every
	/// pot of potList. npcPot is built as its own object through the same S2C_Build_BlackMarketPot,
	/// even if the same pot also appears in potList.
	/// </summary>
	public static C_BlackMarketInfo S2C_Build_BlackMarketInfo(BlackMarketProto proto)
	{
		C_BlackMarketInfo c_BlackMarketInfo = new C_BlackMarketInfo();
		c_BlackMarketInfo.npcPotID = proto.npcPotID;
		c_BlackMarketInfo.showPlayerHitID = proto.showPlayerHitID;
		c_BlackMarketInfo.hitNum = proto.hitNum;
		c_BlackMarketInfo.captureNum = proto.captureNum;
		c_BlackMarketInfo.refreshNum = proto.refreshNum;
		c_BlackMarketInfo.refreshPrice = proto.refreshPrice;
		if (proto.npcPot != null)
		{
			c_BlackMarketInfo.npcPot = S2C_Build_BlackMarketPot(proto.npcPot);
		}
		for (int i = 0; i < proto.potList.Count; i++)
		{
			c_BlackMarketInfo.potList.Add(S2C_Build_BlackMarketPot(proto.potList[i]));
		}
		return c_BlackMarketInfo;
	}

	/// <summary>
	/// Returns a new C_Boss; nothing is read from the message.
	/// </summary>
	public static C_Boss S2C_Build_Boss(BossProto proto)
	{
		C_Boss c_Boss = new C_Boss();
		return c_Boss;
	}

	/// <summary>
	/// Only requestResult is read, and it lands in RequestResult.
	/// </summary>
	public static C_BossAttackResult S2C_Build_BossAttackResult(BossAttackResultProto proto)
	{
		C_BossAttackResult c_BossAttackResult = new C_BossAttackResult();
		c_BossAttackResult.RequestResult = proto.requestResult;
		return c_BossAttackResult;
	}

	/// <summary>
	/// Returns a new C_BossListBrief without reading the message.
	/// </summary>
	public static C_BossListBrief S2C_Build_BossListBrief(BossListBriefProto proto)
	{
		C_BossListBrief c_BossListBrief = new C_BossListBrief();
		return c_BossListBrief;
	}

	/// <summary>
	/// changeType is copied as sent. The boss is built through S2C_BuildWantedBoss only when
	/// present, so a change without boss data leaves BossInfo unset.
	/// </summary>
	public static C_BossListChange S2C_Build_BossListChange(BossInfoChangeProto proto)
	{
		C_BossListChange c_BossListChange = new C_BossListChange();
		c_BossListChange.changeType = proto.changeType;
		if (proto.bossInfo != null)
		{
			c_BossListChange.BossInfo = S2C_BuildWantedBoss(proto.bossInfo);
		}
		return c_BossListChange;
	}

	/// <summary>
	/// Returns a new C_BossListDetail without reading the message.
	/// </summary>
	public static C_BossListDetail S2C_Build_BossListDetail(BossListDetailProto proto)
	{
		C_BossListDetail c_BossListDetail = new C_BossListDetail();
		return c_BossListDetail;
	}

	/// <summary>
	/// Returns a new C_BossNote without reading the message.
	/// </summary>
	public static C_BossNote S2C_Build_BossNote(BossNoteProto proto)
	{
		C_BossNote c_BossNote = new C_BossNote();
		return c_BossNote;
	}

	/// <summary>
	/// proto.instanId lands in instanceID. The proto's reward list fills the client's rewards list,
	/// one item per entry.
	/// </summary>
	public static C_BossOperate S2C_Build_BossOperate(BossOperateResponseProto proto)
	{
		C_BossOperate c_BossOperate = new C_BossOperate();
		c_BossOperate.result = proto.result;
		c_BossOperate.instanceID = proto.instanId;
		c_BossOperate.isAuto = proto.isAuto;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_BossOperate.rewards.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_BossOperate;
	}

	/// <summary>
	/// Returns a new C_BossReward without reading the message.
	/// </summary>
	public static C_BossReward S2C_Build_BossReward(BossRewardProto proto)
	{
		C_BossReward c_BossReward = new C_BossReward();
		return c_BossReward;
	}

	/// <summary>
	/// Copies eleven fields. recommendType is cast to RECOMMEND_TYPE, and as with any C# enum cast,
	/// a number with no matching member passes through unchanged.
	/// </summary>
	public static C_BriefPlayer S2C_Build_BriefPlayer(BriefPlayerProto proto)
	{
		C_BriefPlayer c_BriefPlayer = new C_BriefPlayer();
		c_BriefPlayer.id = proto.id;
		c_BriefPlayer.name = proto.name;
		c_BriefPlayer.isMale = proto.isMale;
		c_BriefPlayer.level = proto.level;
		c_BriefPlayer.icon = proto.icon;
		c_BriefPlayer.leaveTime = proto.leaveTime;
		c_BriefPlayer.inGame = proto.inGame;
		c_BriefPlayer.isFriend = proto.isFriend;
		c_BriefPlayer.recommendType = (RECOMMEND_TYPE)proto.recommendType;
		c_BriefPlayer.tid = proto.tid;
		c_BriefPlayer.dps = proto.dps;
		return c_BriefPlayer;
	}

	/// <summary>
	/// One S2C_Build_BriefPlayer per player, in server order.
	/// </summary>
	public static C_BriefPlayers S2C_Build_BriefPlayers(BriefPlayersProto proto)
	{
		C_BriefPlayers c_BriefPlayers = new C_BriefPlayers();
		for (int i = 0; i < proto.players.Count; i++)
		{
			c_BriefPlayers.players.Add(S2C_Build_BriefPlayer(proto.players[i]));
		}
		return c_BriefPlayers;
	}

	/// <summary>
	/// broadcastID lands in BroadcastID. The time window and interval are copied without
	/// conversion, so they keep the server's units.
	/// </summary>
	public static C_Broadcast S2C_Build_Broadcast(BroadcastProto proto)
	{
		C_Broadcast c_Broadcast = new C_Broadcast();
		c_Broadcast.BroadcastID = proto.broadcastID;
		c_Broadcast.content = proto.content;
		c_Broadcast.startTime = proto.startTime;
		c_Broadcast.endTime = proto.endTime;
		c_Broadcast.interval = proto.interval;
		return c_Broadcast;
	}

	/// <summary>
	/// Copies result and showCaptureId. The whole black market is rebuilt through
	/// S2C_Build_BlackMarketInfo when sent, and the reward items are appended after it.
	/// </summary>
	public static C_CapturePotResponse S2C_Build_CapturePotResponseProto(CapturePotResponseProto proto)
	{
		C_CapturePotResponse c_CapturePotResponse = new C_CapturePotResponse();
		c_CapturePotResponse.result = proto.result;
		c_CapturePotResponse.showCaptureId = proto.showCaptureId;
		if (proto.blackMarket != null)
		{
			c_CapturePotResponse.blackMarket = S2C_Build_BlackMarketInfo(proto.blackMarket);
		}
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_CapturePotResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_CapturePotResponse;
	}

	/// <summary>
	/// Copies the instance id, awake count and lock end time into the capitalised client fields.
	/// </summary>
	public static C_CardAwakeResult S2C_Build_CardAwakeResult(CardAwakeResultProto proto)
	{
		C_CardAwakeResult c_CardAwakeResult = new C_CardAwakeResult();
		c_CardAwakeResult.CardInstanceID = proto.cardInstanceID;
		c_CardAwakeResult.AwakeTimes = proto.awakeTimes;
		c_CardAwakeResult.LockEndTime = proto.lockEndTime;
		return c_CardAwakeResult;
	}

	/// <summary>
	/// Copies the instance id, level and experience as sent; no level is derived from experience
	/// here.
	/// </summary>
	public static C_CardLevelExperience S2C_Build_CardLevelExperience(CardLevelExperienceProto proto)
	{
		C_CardLevelExperience c_CardLevelExperience = new C_CardLevelExperience();
		c_CardLevelExperience.CardInstanceID = proto.cardInstanceID;
		c_CardLevelExperience.Level = proto.level;
		c_CardLevelExperience.Experience = proto.experience;
		return c_CardLevelExperience;
	}

	/// <summary>
	/// Copies Gold, then converts each box through S2C_Build_Reward, so Boxes holds full reward
	/// objects rather than single items.
	/// </summary>
	public static C_CardSoldResult S2C_Build_CardSoldResult(CardSoldResultProto proto)
	{
		C_CardSoldResult c_CardSoldResult = new C_CardSoldResult();
		c_CardSoldResult.Gold = proto.gold;
		for (int i = 0; i < proto.boxes.Count; i++)
		{
			c_CardSoldResult.Boxes.Add(S2C_Build_Reward(proto.boxes[i]));
		}
		return c_CardSoldResult;
	}

	/// <summary>
	/// Copies the five training values into capitalised fields, unchanged.
	/// </summary>
	public static C_CardStrengthenResult S2C_Build_CardStrengthenResult(CardStrengthenResultProto proto)
	{
		C_CardStrengthenResult c_CardStrengthenResult = new C_CardStrengthenResult();
		c_CardStrengthenResult.InstanceID = proto.instanceID;
		c_CardStrengthenResult.HPTrain = proto.HPTrain;
		c_CardStrengthenResult.ATKTrain = proto.ATKTrain;
		c_CardStrengthenResult.DEFTrain = proto.DEFTrain;
		c_CardStrengthenResult.MIGTrain = proto.MIGTrain;
		c_CardStrengthenResult.AGITrain = proto.AGITrain;
		return c_CardStrengthenResult;
	}

	/// <summary>
	/// Copies signMonth, signNum and lastSignDay, then one day entry per contSignDetailList element
	/// through S2C_Build_ContSignDetail.
	/// </summary>
	public static C_ContSign S2C_Build_ContSign(ContSignProto proto)
	{
		C_ContSign c_ContSign = new C_ContSign();
		c_ContSign.signMonth = proto.signMonth;
		c_ContSign.signNum = proto.signNum;
		c_ContSign.lastSignDay = proto.lastSignDay;
		for (int i = 0; i < proto.contSignDetailList.Count; i++)
		{
			c_ContSign.contSignDetailList.Add(S2C_Build_ContSignDetail(proto.contSignDetailList[i]));
		}
		return c_ContSign;
	}

	/// <summary>
	/// Copies the counters and isGotten, then converts the reward items through
	/// S2C_Build_RewardItem, the same converter the sign day entries use, not S2C_Build_Item.
	/// </summary>
	public static C_ContSignResponse S2C_Build_ContSignResponse(ContSignResponseProto proto)
	{
		C_ContSignResponse c_ContSignResponse = new C_ContSignResponse();
		c_ContSignResponse.result = proto.result;
		c_ContSignResponse.lastSignDay = proto.lastSignDay;
		c_ContSignResponse.signNum = proto.signNum;
		c_ContSignResponse.isGotten = proto.isGotten;
		for (int i = 0; i < proto.rewardItemList.Count; i++)
		{
			c_ContSignResponse.rewardItemList.Add(S2C_Build_RewardItem(proto.rewardItemList[i]));
		}
		return c_ContSignResponse;
	}

	/// <summary>
	/// The client fields Result and Reward are capitalised. The reward is built only when present.
	/// </summary>
	public static C_CouponReward S2C_Build_CouponReward(CouponRewardProto proto)
	{
		C_CouponReward c_CouponReward = new C_CouponReward();
		c_CouponReward.Result = proto.result;
		if (proto.reward != null)
		{
			c_CouponReward.Reward = S2C_Build_Reward(proto.reward);
		}
		return c_CouponReward;
	}

	/// <summary>
	/// Both fields are plain copies, so their order does not matter.
	/// </summary>
	public static C_DiamondComposeResult S2C_Build_DiamondComposeResult(DiamandComposeResultProto proto)
	{
		C_DiamondComposeResult c_DiamondComposeResult = new C_DiamondComposeResult();
		c_DiamondComposeResult.diamond = proto.diamond;
		c_DiamondComposeResult.result = proto.result;
		return c_DiamondComposeResult;
	}

	/// <summary>
	/// proto.itemList is a single reward message, not a list. It is converted through
	/// S2C_Build_Reward when non-null and stored in the client's itemList field.
	/// </summary>
	public static C_DrawActivityEquipmentResponse S2C_Build_DrawActivityEquipmentResponse(DrawActivityEquipResponseProto proto)
	{
		C_DrawActivityEquipmentResponse c_DrawActivityEquipmentResponse = new C_DrawActivityEquipmentResponse();
		c_DrawActivityEquipmentResponse.result = proto.result;
		if (proto.itemList != null)
		{
			c_DrawActivityEquipmentResponse.itemList = S2C_Build_Reward(proto.itemList);
		}
		return c_DrawActivityEquipmentResponse;
	}

	/// <summary>
	/// Returns a new C_EndlessCompleteStageReward without reading the message.
	/// </summary>
	public static C_EndlessCompleteStageReward S2C_Build_EndlessCompleteStageReward(EndlessCompleteStageRewardProto proto)
	{
		C_EndlessCompleteStageReward c_EndlessCompleteStageReward = new C_EndlessCompleteStageReward();
		return c_EndlessCompleteStageReward;
	}

	/// <summary>
	/// Returns a new C_EndlessDifficultyLevelChange without reading the message.
	/// </summary>
	public static C_EndlessDifficultyLevelChange S2C_Build_EndlessDifficultyLevelChange(EndlessDifficultyLevelChangeProto proto)
	{
		C_EndlessDifficultyLevelChange c_EndlessDifficultyLevelChange = new C_EndlessDifficultyLevelChange();
		return c_EndlessDifficultyLevelChange;
	}

	/// <summary>
	/// Returns a new C_EndlessDifficultyRankList without reading the message.
	/// </summary>
	public static C_EndlessDifficultyRankList S2C_Build_EndlessDifficultyRankList(EndlessDifficultyRankListProto proto)
	{
		C_EndlessDifficultyRankList c_EndlessDifficultyRankList = new C_EndlessDifficultyRankList();
		return c_EndlessDifficultyRankList;
	}

	/// <summary>
	/// Returns a new C_EndlessScoreStatistic without reading the message.
	/// </summary>
	public static C_EndlessScoreStatistic S2C_Build_EndlessScoreStatistic(EndlessScoreStatisticProto proto)
	{
		C_EndlessScoreStatistic c_EndlessScoreStatistic = new C_EndlessScoreStatistic();
		return c_EndlessScoreStatistic;
	}

	/// <summary>
	/// Returns a new C_EndlessStageOption without reading the message.
	/// </summary>
	public static C_EndlessStageOption S2C_Build_EndlessStageOption(EndlessStageOptionProto proto)
	{
		C_EndlessStageOption c_EndlessStageOption = new C_EndlessStageOption();
		return c_EndlessStageOption;
	}

	/// <summary>
	/// energy is copied into Energy.
	/// </summary>
	public static C_EnergyChange S2C_Build_EnergyChange(EnergyChangeProto proto)
	{
		C_EnergyChange c_EnergyChange = new C_EnergyChange();
		c_EnergyChange.Energy = proto.energy;
		return c_EnergyChange;
	}

	/// <summary>
	/// Returns a new C_EventBriefInfo without reading the message.
	/// </summary>
	public static C_EventBriefInfo S2C_Build_EventBriefInfo(EventBriefInfoProto proto)
	{
		C_EventBriefInfo c_EventBriefInfo = new C_EventBriefInfo();
		return c_EventBriefInfo;
	}

	/// <summary>
	/// Returns a new C_EventScoreReward without reading the message.
	/// </summary>
	public static C_EventScoreReward S2C_Build_EventScoreReward(EventScoreRewardProto proto)
	{
		C_EventScoreReward c_EventScoreReward = new C_EventScoreReward();
		return c_EventScoreReward;
	}

	/// <summary>
	/// Copies result, soul, soulID, soulLevel and soulPt. This reply uses soulPt where
	/// S2C_BuildFixSoulInfo uses soulPoint.
	/// </summary>
	public static C_FixSoulResponse S2C_Build_FixSoulResponseProto(FixSoulResponseProto proto)
	{
		C_FixSoulResponse c_FixSoulResponse = new C_FixSoulResponse();
		c_FixSoulResponse.result = proto.result;
		c_FixSoulResponse.soul = proto.soul;
		c_FixSoulResponse.soulID = proto.soulID;
		c_FixSoulResponse.soulLevel = proto.soulLevel;
		c_FixSoulResponse.soulPt = proto.soulPt;
		return c_FixSoulResponse;
	}

	/// <summary>
	/// Copies FormationID, then builds one new C_KeyPair per slotCards entry, constructed directly
	/// from the proto element rather than through an S2C builder.
	/// </summary>
	public static C_Formation S2C_Build_Formation(FormationProto proto)
	{
		C_Formation c_Formation = new C_Formation();
		c_Formation.FormationID = proto.formationID;
		for (int i = 0; i < proto.slotCards.Count; i++)
		{
			c_Formation.SlotCards.Add(new C_KeyPair(proto.slotCards[i]));
		}
		return c_Formation;
	}

	/// <summary>
	/// Each formation goes through S2C_Build_Formation. LastUsedFormationId is copied as a plain id
	/// and is not checked against the built list.
	/// </summary>
	public static C_Formations S2C_Build_Formations(FormationsProto proto)
	{
		C_Formations c_Formations = new C_Formations();
		for (int i = 0; i < proto.formations.Count; i++)
		{
			c_Formations.Formations.Add(S2C_Build_Formation(proto.formations[i]));
		}
		c_Formations.LastUsedFormationId = proto.lastUsedFormationId;
		return c_Formations;
	}

	/// <summary>
	/// Returns a new C_HegemonyAttackHistory without reading the message.
	/// </summary>
	public static C_HegemonyAttackHistory S2C_Build_HegemonyAttackHistory(HegemonyAttackHistoryProto proto)
	{
		C_HegemonyAttackHistory c_HegemonyAttackHistory = new C_HegemonyAttackHistory();
		return c_HegemonyAttackHistory;
	}

	/// <summary>
	/// Returns a new C_HegemonyEventStatus without reading the message.
	/// </summary>
	public static C_HegemonyEventStatus S2C_Build_HegemonyEventStatus(HegemonyEventStatusProto proto)
	{
		C_HegemonyEventStatus c_HegemonyEventStatus = new C_HegemonyEventStatus();
		return c_HegemonyEventStatus;
	}

	/// <summary>
	/// Returns a new C_HegemonyKingdomRankList without reading the message.
	/// </summary>
	public static C_HegemonyKingdomRankList S2C_Build_HegemonyKingdomRankList(HegemonyKingdomRankListProto proto)
	{
		C_HegemonyKingdomRankList c_HegemonyKingdomRankList = new C_HegemonyKingdomRankList();
		return c_HegemonyKingdomRankList;
	}

	/// <summary>
	/// Returns a new C_HegemonyNobilityLevelUp without reading the message.
	/// </summary>
	public static C_HegemonyNobilityLevelUp S2C_Build_HegemonyNobilityLevelUp(HegemonyNobilityLevelUpProto proto)
	{
		C_HegemonyNobilityLevelUp c_HegemonyNobilityLevelUp = new C_HegemonyNobilityLevelUp();
		return c_HegemonyNobilityLevelUp;
	}

	/// <summary>
	/// Returns a new C_HegemonyOpponentList without reading the message.
	/// </summary>
	public static C_HegemonyOpponentList S2C_Build_HegemonyOpponentList(HegemonyOpponentListProto proto)
	{
		C_HegemonyOpponentList c_HegemonyOpponentList = new C_HegemonyOpponentList();
		return c_HegemonyOpponentList;
	}

	/// <summary>
	/// Returns a new C_HegemonyScoreStatistic without reading the message.
	/// </summary>
	public static C_HegemonyScoreStatistic S2C_Build_HegemonyScoreStatistic(HegemonyScoreStatisticProto proto)
	{
		C_HegemonyScoreStatistic c_HegemonyScoreStatistic = new C_HegemonyScoreStatistic();
		return c_HegemonyScoreStatistic;
	}

	/// <summary>
	/// Same shape as the capture reply, but with npcPotID and showPlayerHitId. The black market is
	/// rebuilt only when sent, and the rewards are appended after it.
	/// </summary>
	public static C_HitPotResponse S2C_Build_HitPotResponseProto(HitPotResponseProto proto)
	{
		C_HitPotResponse c_HitPotResponse = new C_HitPotResponse();
		c_HitPotResponse.result = proto.result;
		c_HitPotResponse.npcPotID = proto.npcPotID;
		c_HitPotResponse.showPlayerHitId = proto.showPlayerHitId;
		if (proto.blackMarket != null)
		{
			c_HitPotResponse.blackMarket = S2C_Build_BlackMarketInfo(proto.blackMarket);
		}
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_HitPotResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_HitPotResponse;
	}

	/// <summary>
	/// Builds the full battle record. Both sides' retinue lists go through
	/// S2C_BuildArenaRetinueInfo, then one detail entry per arenaBattleInfoDetailList element goes
	/// through S2C_Build_ArenaBattleInfoDetail in server order. The final status is built only when
	/// present.
	/// </summary>
	public static C_ArenaBattleInfo S2C_BuildArenaBattleInfo(ArenaBattleInfoProto proto)
	{
		C_ArenaBattleInfo c_ArenaBattleInfo = new C_ArenaBattleInfo();
		for (int i = 0; i < proto.myArenaRetinueInfoList.Count; i++)
		{
			c_ArenaBattleInfo.myArenaRetinueInfoList.Add(S2C_BuildArenaRetinueInfo(proto.myArenaRetinueInfoList[i]));
		}
		for (int i = 0; i < proto.enemyArenaRetinueInfoList.Count; i++)
		{
			c_ArenaBattleInfo.enemyArenaRetinueInfoList.Add(S2C_BuildArenaRetinueInfo(proto.enemyArenaRetinueInfoList[i]));
		}
		for (int i = 0; i < proto.arenaBattleInfoDetailList.Count; i++)
		{
			c_ArenaBattleInfo.arenaBattleInfoDetailList.Add(S2C_Build_ArenaBattleInfoDetail(proto.arenaBattleInfoDetailList[i]));
		}
		if (proto.finalStatus != null)
		{
			c_ArenaBattleInfo.finalStatus = S2C_Build_ArenaBattleFinalStatus(proto.finalStatus);
		}
		return c_ArenaBattleInfo;
	}

	/// <summary>
	/// Copies twelve scalar fields, then appends bufferList to buffIDList with AddRange, which
	/// copies the ids. Used on its own and also nested in S2C_BuildBeliefFightEndResponse.
	/// </summary>
	public static C_BeliefGoResult S2C_BuildBeliefGoResult(BeliefGoResultProto proto)
	{
		C_BeliefGoResult c_BeliefGoResult = new C_BeliefGoResult();
		c_BeliefGoResult.result = proto.result;
		c_BeliefGoResult.currentIndex = proto.currentIndex;
		c_BeliefGoResult.beliefPoint = proto.beliefPoint;
		c_BeliefGoResult.beliefThisRound = proto.beliefThisRound;
		c_BeliefGoResult.eventId = proto.eventId;
		c_BeliefGoResult.bossId = proto.bossId;
		c_BeliefGoResult.difficulty = proto.difficulty;
		c_BeliefGoResult.battleAddPct = proto.battleAddPct;
		c_BeliefGoResult.beliefAddPct = proto.beliefAddPct;
		c_BeliefGoResult.step = proto.step;
		c_BeliefGoResult.isWaitingForBuild = proto.isWaitingForBuild;
		c_BeliefGoResult.diceNum = proto.diceNum;
		c_BeliefGoResult.buffIDList.AddRange(proto.bufferList);
		return c_BeliefGoResult;
	}

	/// <summary>
	/// Either part may be absent. The ore item and the stone info are each converted only when
	/// non-null, so one reward can carry one, both or neither.
	/// </summary>
	public static C_GambleStoneReward S2C_Build_GambleStoneReward(GambleStoneRewardProto proto)
	{
		C_GambleStoneReward c_GambleStoneReward = new C_GambleStoneReward();
		if (proto.mysteryStoneOreItem != null)
		{
			c_GambleStoneReward.mysteryStoneOreItem = S2C_Build_Item(proto.mysteryStoneOreItem);
		}
		if (proto.mysteryStoneInfo != null)
		{
			c_GambleStoneReward.mysteryStoneInfo = S2C_Build_MysteryStoneInfo(proto.mysteryStoneInfo);
		}
		return c_GambleStoneReward;
	}

	/// <summary>
	/// Copies the hang-up time, gold, exp and kill count, then the items in order.
	/// </summary>
	public static C_NormalStageHangUpInfo S2C_Build_HangUpInfo(HangupInfoProto proto)
	{
		C_NormalStageHangUpInfo c_NormalStageHangUpInfo = new C_NormalStageHangUpInfo();
		c_NormalStageHangUpInfo.currentHangUpTime = proto.currentHangUpTime;
		c_NormalStageHangUpInfo.gold = proto.gold;
		c_NormalStageHangUpInfo.exp = proto.exp;
		c_NormalStageHangUpInfo.killMonsterNum = proto.killMonsterNum;
		for (int i = 0; i < proto.itemList.Count; i++)
		{
			c_NormalStageHangUpInfo.itemList.Add(S2C_Build_Item(proto.itemList[i]));
		}
		return c_NormalStageHangUpInfo;
	}

	/// <summary>
	/// Copies stageID, star, times and buyTimes. S2C_BuildBossIroIroInfo calls it once per small
	/// stage.
	/// </summary>
	public static C_BossIroIroInfoOfTargetSmallStage S2C_Build_BossIroIroInfoOfTargetSmallStage(BossSmallStageProto proto)
	{
		C_BossIroIroInfoOfTargetSmallStage c_BossIroIroInfoOfTargetSmallStage = new C_BossIroIroInfoOfTargetSmallStage();
		c_BossIroIroInfoOfTargetSmallStage.stageID = proto.stageID;
		c_BossIroIroInfoOfTargetSmallStage.star = proto.star;
		c_BossIroIroInfoOfTargetSmallStage.times = proto.times;
		c_BossIroIroInfoOfTargetSmallStage.buyTimes = proto.buyTimes;
		return c_BossIroIroInfoOfTargetSmallStage;
	}

	/// <summary>
	/// The result is always copied; the reward goes through S2C_Build_Reward only when present.
	/// </summary>
	public static C_AchievementGetReward S2C_AchiementGetRewardResult(AchievementGetRewardProto proto)
	{
		C_AchievementGetReward c_AchievementGetReward = new C_AchievementGetReward();
		c_AchievementGetReward.result = proto.result;
		if (proto.reward != null)
		{
			c_AchievementGetReward.reward = S2C_Build_Reward(proto.reward);
		}
		return c_AchievementGetReward;
	}

	/// <summary>
	/// proto.id lands in ID, and rechargeNum and state are copied as plain numbers. The reward is
	/// built only when present.
	/// </summary>
	public static C_ActivitySingleChargeItem S2C_Build_ActivitySingleChargeItem(ActivitySingleChargeItemProto proto)
	{
		C_ActivitySingleChargeItem c_ActivitySingleChargeItem = new C_ActivitySingleChargeItem();
		c_ActivitySingleChargeItem.ID = proto.id;
		c_ActivitySingleChargeItem.rechargeNum = proto.rechargeNum;
		c_ActivitySingleChargeItem.state = proto.state;
		if (proto.reward != null)
		{
			c_ActivitySingleChargeItem.reward = S2C_Build_Reward(proto.reward);
		}
		return c_ActivitySingleChargeItem;
	}

	/// <summary>
	/// Keeps only the id, stored in ID.
	/// </summary>
	public static C_AlchemyFormula S2C_Build_AlchemyFormula(AlchemyFormulaProto proto)
	{
		C_AlchemyFormula c_AlchemyFormula = new C_AlchemyFormula();
		c_AlchemyFormula.ID = proto.id;
		return c_AlchemyFormula;
	}

	/// <summary>
	/// Copies backyardMineType and level; S2C_BuildBackyardMineInfo and the mine upgrade reply
	/// share it.
	/// </summary>
	public static C_BackYardMineDetailInfo S2C_Build_BackYardMineDetailInfo(BackYardMineDetailInfoProto proto)
	{
		C_BackYardMineDetailInfo c_BackYardMineDetailInfo = new C_BackYardMineDetailInfo();
		c_BackYardMineDetailInfo.backyardMineType = proto.backyardMineType;
		c_BackYardMineDetailInfo.level = proto.level;
		return c_BackYardMineDetailInfo;
	}

	/// <summary>
	/// Eight fields per block. brotherIndex is copied as a number and is not checked against the
	/// board's block list.
	/// </summary>
	public static C_BeliefBlockInfo S2C_Build_BeliefBlockInfo(BeliefBlockProto proto)
	{
		C_BeliefBlockInfo c_BeliefBlockInfo = new C_BeliefBlockInfo();
		c_BeliefBlockInfo.index = proto.index;
		c_BeliefBlockInfo.type = proto.type;
		c_BeliefBlockInfo.structureId = proto.structureId;
		c_BeliefBlockInfo.bossId = proto.bossId;
		c_BeliefBlockInfo.bossDifficulty = proto.bossDifficulty;
		c_BeliefBlockInfo.isBigBlock = proto.isBigBlock;
		c_BeliefBlockInfo.brotherIndex = proto.brotherIndex;
		c_BeliefBlockInfo.specialStructureId = proto.specialStructureId;
		return c_BeliefBlockInfo;
	}

	/// <summary>
	/// Converts only the mine list, one S2C_Build_CliffMountainMineInfo per entry.
	/// </summary>
	public static C_CliffMountainDetailInfo S2C_Build_CliffMountainDetailInfo(CliffMountainDetailInfoProto proto)
	{
		C_CliffMountainDetailInfo c_CliffMountainDetailInfo = new C_CliffMountainDetailInfo();
		for (int i = 0; i < proto.cliffMountainMineInfoList.Count; i++)
		{
			c_CliffMountainDetailInfo.cliffMountainMineInfoList.Add(S2C_Build_CliffMountainMineInfo(proto.cliffMountainMineInfoList[i]));
		}
		return c_CliffMountainDetailInfo;
	}

	/// <summary>
	/// Copies type, id, num and isFragMent. Shared by draw card results and by a card bag's
	/// weekCard and reward list.
	/// </summary>
	public static C_DrawCardReward S2C_Build_DrawCardReward(DrawCardRewardProto proto)
	{
		C_DrawCardReward c_DrawCardReward = new C_DrawCardReward();
		c_DrawCardReward.type = proto.type;
		c_DrawCardReward.id = proto.id;
		c_DrawCardReward.num = proto.num;
		c_DrawCardReward.isFragMent = proto.isFragMent;
		return c_DrawCardReward;
	}

	/// <summary>
	/// Copies five descriptive fields as sent.
	/// </summary>
	public static C_EnterActivityDetail S2C_Build_EnterActivityDetail(EnterActivityDetailProto proto)
	{
		C_EnterActivityDetail c_EnterActivityDetail = new C_EnterActivityDetail();
		c_EnterActivityDetail.mainID = proto.mainID;
		c_EnterActivityDetail.activityType = proto.activityType;
		c_EnterActivityDetail.activityTitle = proto.activityTitle;
		c_EnterActivityDetail.activityIcon = proto.activityIcon;
		c_EnterActivityDetail.activityDescription = proto.activityDescription;
		return c_EnterActivityDetail;
	}

	/// <summary>
	/// Copies eight counters, including the bag's vipLevel. weekCard is built only when present,
	/// then drawCardRewardList follows; all of these go through S2C_Build_DrawCardReward.
	/// </summary>
	public static C_CardBagDetail S2C_Build_CardBagDetail(CardBagDetailProto proto)
	{
		C_CardBagDetail c_CardBagDetail = new C_CardBagDetail();
		c_CardBagDetail.cardType = proto.cardType;
		c_CardBagDetail.consumeType = proto.consumeType;
		c_CardBagDetail.consumeOneTime = proto.consumeOneTime;
		c_CardBagDetail.consumeTenTimes = proto.consumeTenTimes;
		c_CardBagDetail.freeRecruitTimes = proto.freeRecruitTimes;
		c_CardBagDetail.lastRecruitTime = proto.lastRecruitTime;
		c_CardBagDetail.sureTimes = proto.sureTimes;
		c_CardBagDetail.vipLevel = proto.vipLevel;
		if (proto.weekCard != null)
		{
			c_CardBagDetail.weekCard = S2C_Build_DrawCardReward(proto.weekCard);
		}
		for (int i = 0; i < proto.drawCardRewardList.Count; i++)
		{
			c_CardBagDetail.drawCardRewardList.Add(S2C_Build_DrawCardReward(proto.drawCardRewardList[i]));
		}
		return c_CardBagDetail;
	}

	/// <summary>
	/// Copies eight fields, with proto.id landing in ID. Shared by the god-hood refresh, confirm,
	/// set and list builders.
	/// </summary>
	public static C_GodHoodInfo S2C_BuildGodHoodInfo(GodhoodProto proto)
	{
		C_GodHoodInfo c_GodHoodInfo = new C_GodHoodInfo();
		c_GodHoodInfo.index = proto.index;
		c_GodHoodInfo.ID = proto.id;
		c_GodHoodInfo.quality = proto.quality;
		c_GodHoodInfo.HP = proto.HP;
		c_GodHoodInfo.ATK = proto.ATK;
		c_GodHoodInfo.recover = proto.recover;
		c_GodHoodInfo.set = proto.set;
		c_GodHoodInfo.enabled = proto.enabled;
		return c_GodHoodInfo;
	}

	/// <summary>
	/// Copies nine fields as sent. hasEnoughPoints comes from the server and is not recomputed from
	/// points and requeiredPoints.
	/// </summary>
	public static C_UnionSingleBossInfo S2C_BuildUnionSingleBossInfo(UnionBossProto proto)
	{
		C_UnionSingleBossInfo c_UnionSingleBossInfo = new C_UnionSingleBossInfo();
		c_UnionSingleBossInfo.instID = proto.instID;
		c_UnionSingleBossInfo.bossID = proto.bossID;
		c_UnionSingleBossInfo.level = proto.level;
		c_UnionSingleBossInfo.points = proto.points;
		c_UnionSingleBossInfo.status = proto.status;
		c_UnionSingleBossInfo.needGuildLevel = proto.needGuildLevel;
		c_UnionSingleBossInfo.hasEnoughPoints = proto.hasEnoughPoints;
		c_UnionSingleBossInfo.hasReward = proto.hasReward;
		c_UnionSingleBossInfo.requeiredPoints = proto.requeiredPoints;
		return c_UnionSingleBossInfo;
	}

	/// <summary>
	/// proto.id lands in ID; the item is built only when present.
	/// </summary>
	public static C_GuildBossRewardItem S2C_Build_GuildBossRewardItem(GuildBossRewardItemProto proto)
	{
		C_GuildBossRewardItem c_GuildBossRewardItem = new C_GuildBossRewardItem();
		c_GuildBossRewardItem.ID = proto.id;
		if (proto.item != null)
		{
			c_GuildBossRewardItem.item = S2C_Build_Item(proto.item);
		}
		return c_GuildBossRewardItem;
	}

	public static C_GuildShopItem S2C_BuildGuildShopItem(GuildShopItemProto proto)
	{
		C_GuildShopItem c_GuildShopItem = new C_GuildShopItem();
		// Assigns a fresh cost list before the loop below appends to it.
		c_GuildShopItem.cost = new List<C_Item>();
		c_GuildShopItem.shopType = proto.shopType;
		c_GuildShopItem.ID = proto.id;
		for (int i = 0; i < proto.cost.Count; i++)
		{
			c_GuildShopItem.cost.Add(S2C_Build_Item(proto.cost[i]));
		}
		// The reward is a single optional item, while cost is a list. After it come the buy
		// counters and guildLevel, which are copied without derivation.
		if (proto.reward != null)
		{
			c_GuildShopItem.reward = S2C_Build_Item(proto.reward);
		}
		c_GuildShopItem.buyNum = proto.buyNum;
		c_GuildShopItem.remainNum = proto.remainNum;
		c_GuildShopItem.totalNum = proto.totalNum;
		c_GuildShopItem.guildLevel = proto.guildLevel;
		return c_GuildShopItem;
	}

	/// <summary>
	/// description, currentNum and maxNum are copied as is, so progress stays exactly what the
	/// server computed. The rewards are converted per entry.
	/// </summary>
	public static C_AchievementItem S2C_Build_AchievementItem(AchievementItemProto proto)
	{
		C_AchievementItem c_AchievementItem = new C_AchievementItem();
		c_AchievementItem.id = proto.id;
		c_AchievementItem.description = proto.description;
		c_AchievementItem.currentNum = proto.currentNum;
		c_AchievementItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_AchievementItem.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		c_AchievementItem.rewardGotten = proto.rewardGotten;
		return c_AchievementItem;
	}

	/// <summary>
	/// Copies id, the begin and end times, and rewardGotten.
	/// </summary>
	public static C_TLActivityAltarItem S2C_Build_ActivityAltarItem(ActivityAltarItemProto proto)
	{
		C_TLActivityAltarItem c_TLActivityAltarItem = new C_TLActivityAltarItem();
		c_TLActivityAltarItem.id = proto.id;
		c_TLActivityAltarItem.beginTime = proto.beginTime;
		c_TLActivityAltarItem.endTime = proto.endTime;
		c_TLActivityAltarItem.rewardGotten = proto.rewardGotten;
		return c_TLActivityAltarItem;
	}

	/// <summary>
	/// Copies seven fields, including VIPLevelNeeded, consume, showLowest and highest, without
	/// checking them against each other.
	/// </summary>
	public static C_TLActivityCubeItem S2C_Build_ActivityCubeItem(ActivityCubeItemProto proto)
	{
		C_TLActivityCubeItem c_TLActivityCubeItem = new C_TLActivityCubeItem();
		c_TLActivityCubeItem.id = proto.id;
		c_TLActivityCubeItem.VIPLevelNeeded = proto.VIPLevelNeeded;
		c_TLActivityCubeItem.consume = proto.consume;
		c_TLActivityCubeItem.showLowest = proto.showLowest;
		c_TLActivityCubeItem.highest = proto.highest;
		c_TLActivityCubeItem.startTime = proto.startTime;
		c_TLActivityCubeItem.endTime = proto.endTime;
		return c_TLActivityCubeItem;
	}

	/// <summary>
	/// needItemList and reward both go through S2C_Build_RewardItem; the cost list is filled first,
	/// then the reward list.
	/// </summary>
	public static C_TLActivityExchangeItem S2C_Build_ActivityExchangeItem(ActivityExchangeItemProto proto)
	{
		C_TLActivityExchangeItem c_TLActivityExchangeItem = new C_TLActivityExchangeItem();
		c_TLActivityExchangeItem.id = proto.id;
		c_TLActivityExchangeItem.currentNum = proto.currentNum;
		c_TLActivityExchangeItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.needItemList.Count; i++)
		{
			c_TLActivityExchangeItem.needItemList.Add(S2C_Build_RewardItem(proto.needItemList[i]));
		}
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_TLActivityExchangeItem.reward.Add(S2C_Build_RewardItem(proto.reward[i]));
		}
		return c_TLActivityExchangeItem;
	}

	/// <summary>
	/// Copies the counters, reward entries, rewardGotten and the time window.
	/// </summary>
	public static C_TLActivityLoginItem S2C_Build_ActivityLoginItem(ActivityLoginItemProto proto)
	{
		C_TLActivityLoginItem c_TLActivityLoginItem = new C_TLActivityLoginItem();
		c_TLActivityLoginItem.id = proto.id;
		c_TLActivityLoginItem.currentNum = proto.currentNum;
		c_TLActivityLoginItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_TLActivityLoginItem.reward.Add(S2C_Build_RewardItem(proto.reward[i]));
		}
		c_TLActivityLoginItem.rewardGotten = proto.rewardGotten;
		c_TLActivityLoginItem.startTime = proto.startTime;
		c_TLActivityLoginItem.endTime = proto.endTime;
		return c_TLActivityLoginItem;
	}

	/// <summary>
	/// Copies the counters, reward entries and rewardGotten; unlike the login and spend entries, it
	/// has no time window.
	/// </summary>
	public static C_TLActivityRechargeItem S2C_Build_ActivityRechargeItem(ActivityRechargeItemProto proto)
	{
		C_TLActivityRechargeItem c_TLActivityRechargeItem = new C_TLActivityRechargeItem();
		c_TLActivityRechargeItem.id = proto.id;
		c_TLActivityRechargeItem.currentNum = proto.currentNum;
		c_TLActivityRechargeItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_TLActivityRechargeItem.reward.Add(S2C_Build_RewardItem(proto.reward[i]));
		}
		c_TLActivityRechargeItem.rewardGotten = proto.rewardGotten;
		return c_TLActivityRechargeItem;
	}

	/// <summary>
	/// The item is built only when present. price, originalPrice, maxNum, currentNum and
	/// serverRestNum are copied separately, none derived from another.
	/// </summary>
	public static C_TLSecKillItem S2C_Build_ActivitySeckillItem(ActivitySeckillItemProto proto)
	{
		C_TLSecKillItem c_TLSecKillItem = new C_TLSecKillItem();
		c_TLSecKillItem.id = proto.id;
		if (proto.item != null)
		{
			c_TLSecKillItem.item = S2C_Build_Item(proto.item);
		}
		c_TLSecKillItem.price = proto.price;
		c_TLSecKillItem.originalPrice = proto.originalPrice;
		c_TLSecKillItem.maxNum = proto.maxNum;
		c_TLSecKillItem.currentNum = proto.currentNum;
		c_TLSecKillItem.serverRestNum = proto.serverRestNum;
		return c_TLSecKillItem;
	}

	/// <summary>
	/// Same shape as the login entry: counters, rewards, rewardGotten and the time window.
	/// </summary>
	public static C_TLActivitySpendItem S2C_Build_ActivitySpendItem(ActivitySpendItemProto proto)
	{
		C_TLActivitySpendItem c_TLActivitySpendItem = new C_TLActivitySpendItem();
		c_TLActivitySpendItem.id = proto.id;
		c_TLActivitySpendItem.currentNum = proto.currentNum;
		c_TLActivitySpendItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_TLActivitySpendItem.reward.Add(S2C_Build_RewardItem(proto.reward[i]));
		}
		c_TLActivitySpendItem.rewardGotten = proto.rewardGotten;
		c_TLActivitySpendItem.startTime = proto.startTime;
		c_TLActivitySpendItem.endTime = proto.endTime;
		return c_TLActivitySpendItem;
	}

	/// <summary>
	/// Counters, rewards and rewardGotten, with no time window.
	/// </summary>
	public static C_TLActivityUpgradeItem S2C_Build_ActivityUpgradeItem(ActivityUpgradeItemProto proto)
	{
		C_TLActivityUpgradeItem c_TLActivityUpgradeItem = new C_TLActivityUpgradeItem();
		c_TLActivityUpgradeItem.id = proto.id;
		c_TLActivityUpgradeItem.currentNum = proto.currentNum;
		c_TLActivityUpgradeItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_TLActivityUpgradeItem.reward.Add(S2C_Build_RewardItem(proto.reward[i]));
		}
		c_TLActivityUpgradeItem.rewardGotten = proto.rewardGotten;
		return c_TLActivityUpgradeItem;
	}

	/// <summary>
	/// Copies id, price and isHit; the item is built only when present.
	/// </summary>
	public static C_BlackMarketPot S2C_Build_BlackMarketPot(BlackMarketPotProto proto)
	{
		C_BlackMarketPot c_BlackMarketPot = new C_BlackMarketPot();
		c_BlackMarketPot.id = proto.id;
		if (proto.item != null)
		{
			c_BlackMarketPot.item = S2C_Build_Item(proto.item);
		}
		c_BlackMarketPot.price = proto.price;
		c_BlackMarketPot.isHit = proto.isHit;
		return c_BlackMarketPot;
	}

	/// <summary>
	/// Copies thirteen fields. curHp and maxHp are copied separately, so any health ratio is left
	/// to the caller.
	/// </summary>
	public static C_WantedBoss S2C_BuildWantedBoss(WantedBossProto proto)
	{
		C_WantedBoss c_WantedBoss = new C_WantedBoss();
		c_WantedBoss.instanceID = proto.instanceID;
		c_WantedBoss.bossID = proto.bossID;
		c_WantedBoss.level = proto.level;
		c_WantedBoss.rarity = proto.rarity;
		c_WantedBoss.maxHp = proto.maxHp;
		c_WantedBoss.curHp = proto.curHp;
		c_WantedBoss.escapeTime = proto.escapeTime;
		c_WantedBoss.finderID = proto.finderID;
		c_WantedBoss.finderName = proto.finderName;
		c_WantedBoss.isAttack = proto.isAttack;
		c_WantedBoss.killerID = proto.killerID;
		c_WantedBoss.killerName = proto.killerName;
		c_WantedBoss.isShare = proto.isShare;
		return c_WantedBoss;
	}

	public static C_ContSignDetail S2C_Build_ContSignDetail(ContSignDetailProto proto)
	{
		C_ContSignDetail c_ContSignDetail = new C_ContSignDetail();
		// A fresh reward list is assigned before it is filled; isGottenState is copied after the
		// loop.
		c_ContSignDetail.rewardList = new List<C_RewardItem>();
		c_ContSignDetail.day = proto.day;
		c_ContSignDetail.vipLevel = proto.vipLevel;
		for (int i = 0; i < proto.rewardList.Count; i++)
		{
			c_ContSignDetail.rewardList.Add(S2C_Build_RewardItem(proto.rewardList[i]));
		}
		c_ContSignDetail.isGottenState = proto.isGottenState;
		return c_ContSignDetail;
	}

	/// <summary>
	/// One detail entry: round, both HP values, then paired my/enemy lists, namely formations,
	/// active skills, first-dead retinues, buff skills, second damage with its dead lists, master
	/// damage, dead skills and third-damage dead lists. The order of these copies has no effect,
	/// because each list is independent.
	/// </summary>
	public static C_ArenaBattleInfoDetail S2C_Build_ArenaBattleInfoDetail(ArenaBattleInfoDetailProto proto)
	{
		C_ArenaBattleInfoDetail c_ArenaBattleInfoDetail = new C_ArenaBattleInfoDetail();
		c_ArenaBattleInfoDetail.round = proto.round;
		c_ArenaBattleInfoDetail.myHP = proto.myHP;
		c_ArenaBattleInfoDetail.enemyHP = proto.enemyHP;
		for (int i = 0; i < proto.myRetinueFormationList.Count; i++)
		{
			c_ArenaBattleInfoDetail.myRetinueFormationList.Add(S2C_Build_RetinueFormation(proto.myRetinueFormationList[i]));
		}
		for (int i = 0; i < proto.enemyRetinueFormationList.Count; i++)
		{
			c_ArenaBattleInfoDetail.enemyRetinueFormationList.Add(S2C_Build_RetinueFormation(proto.enemyRetinueFormationList[i]));
		}
		for (int i = 0; i < proto.myActiveSkill.Count; i++)
		{
			c_ArenaBattleInfoDetail.myActiveSkill.Add(S2C_Build_ArenaBattleSkillDetail(proto.myActiveSkill[i]));
		}
		for (int i = 0; i < proto.enemyActiveSkill.Count; i++)
		{
			c_ArenaBattleInfoDetail.enemyActiveSkill.Add(S2C_Build_ArenaBattleSkillDetail(proto.enemyActiveSkill[i]));
		}
		// AddRange copies the dead-retinue ids into the client's own lists; a null proto list
		// would throw ArgumentNullException.
		c_ArenaBattleInfoDetail.myFirstDeadRetinueList.AddRange(proto.myFirstDeadRetinueList);
		c_ArenaBattleInfoDetail.enemyFirstDeadRetinueList.AddRange(proto.enemyFirstDeadRetinueList);
		for (int i = 0; i < proto.myBuffSkillList.Count; i++)
		{
			c_ArenaBattleInfoDetail.myBuffSkillList.Add(S2C_Build_ArenaBattleSkillDetail(proto.myBuffSkillList[i]));
		}
		for (int i = 0; i < proto.enemyBuffSkillList.Count; i++)
		{
			c_ArenaBattleInfoDetail.enemyBuffSkillList.Add(S2C_Build_ArenaBattleSkillDetail(proto.enemyBuffSkillList[i]));
		}
		// secondDamageList is a single list, not split into my and enemy parts; each entry becomes
		// a C_ArenaBattleDamage.
		for (int i = 0; i < proto.secondDamageList.Count; i++)
		{
			c_ArenaBattleInfoDetail.secondDamageList.Add(S2C_Build_ArenaBattleDamage(proto.secondDamageList[i]));
		}
		// The client field names keep the proto's spellings, so enemySecondDmageDeadRetinueList
		// must be written exactly as it stands.
		c_ArenaBattleInfoDetail.mySecondDamageDeadRetinueList.AddRange(proto.mySecondDamageDeadRetinueList);
		c_ArenaBattleInfoDetail.enemySecondDmageDeadRetinueList.AddRange(proto.enemySecondDmageDeadRetinueList);
		c_ArenaBattleInfoDetail.myMasterDamage = proto.myMasterDamage;
		c_ArenaBattleInfoDetail.enemyMasterDamage = proto.enemyMasterDamage;
		for (int i = 0; i < proto.myDeadSkillList.Count; i++)
		{
			c_ArenaBattleInfoDetail.myDeadSkillList.Add(S2C_Build_ArenaBattleSkillDetail(proto.myDeadSkillList[i]));
		}
		for (int i = 0; i < proto.enemyDeadSkillList.Count; i++)
		{
			c_ArenaBattleInfoDetail.enemyDeadSkillList.Add(S2C_Build_ArenaBattleSkillDetail(proto.enemyDeadSkillList[i]));
		}
		// The third-damage dead lists are copied with AddRange, the same way as the first and
		// second.
		c_ArenaBattleInfoDetail.myThirdDamageDeadRetinueList.AddRange(proto.myThirdDamageDeadRetinueList);
		c_ArenaBattleInfoDetail.enemyThirdDmageDeadRetinueList.AddRange(proto.enemyThirdDmageDeadRetinueList);
		return c_ArenaBattleInfoDetail;
	}

	/// <summary>
	/// Copies both HP values, then the two formation lists in order through
	/// S2C_Build_RetinueFormation.
	/// </summary>
	public static C_ArenaBattleFinalStatus S2C_Build_ArenaBattleFinalStatus(ArenaBattleFinalStatusProto proto)
	{
		C_ArenaBattleFinalStatus c_ArenaBattleFinalStatus = new C_ArenaBattleFinalStatus();
		c_ArenaBattleFinalStatus.myHP = proto.myHP;
		c_ArenaBattleFinalStatus.enemyHP = proto.enemyHP;
		for (int i = 0; i < proto.myFormationList.Count; i++)
		{
			c_ArenaBattleFinalStatus.myFormationList.Add(S2C_Build_RetinueFormation(proto.myFormationList[i]));
		}
		for (int i = 0; i < proto.enemyFormationList.Count; i++)
		{
			c_ArenaBattleFinalStatus.enemyFormationList.Add(S2C_Build_RetinueFormation(proto.enemyFormationList[i]));
		}
		return c_ArenaBattleFinalStatus;
	}

	/// <summary>
	/// Copies seven mine fields; the holder is converted through S2C_BuildOpponentInfo only when
	/// present.
	/// </summary>
	public static C_CliffMountainMineInfo S2C_Build_CliffMountainMineInfo(CliffMountainMineProto proto)
	{
		C_CliffMountainMineInfo c_CliffMountainMineInfo = new C_CliffMountainMineInfo();
		c_CliffMountainMineInfo.id = proto.id;
		c_CliffMountainMineInfo.mineType = proto.mineType;
		c_CliffMountainMineInfo.level = proto.level;
		c_CliffMountainMineInfo.ownTime = proto.ownTime;
		c_CliffMountainMineInfo.quitTime = proto.quitTime;
		c_CliffMountainMineInfo.outputNum = proto.outputNum;
		c_CliffMountainMineInfo.remainNum = proto.remainNum;
		if (proto.opponentInfo != null)
		{
			c_CliffMountainMineInfo.opponentInfo = S2C_BuildOpponentInfo(proto.opponentInfo);
		}
		return c_CliffMountainMineInfo;
	}

	/// <summary>
	/// Copies type, skillID, enemyskillID, value and isDisabled, then converts each damageList
	/// entry through S2C_Build_ArenaBattleDamage.
	/// </summary>
	public static C_ArenaBattleSkillDetail S2C_Build_ArenaBattleSkillDetail(ArenaBattleSkillDetailProto proto)
	{
		C_ArenaBattleSkillDetail c_ArenaBattleSkillDetail = new C_ArenaBattleSkillDetail();
		c_ArenaBattleSkillDetail.type = proto.type;
		c_ArenaBattleSkillDetail.skillID = proto.skillID;
		c_ArenaBattleSkillDetail.enemyskillID = proto.enemyskillID;
		c_ArenaBattleSkillDetail.value = proto.value;
		c_ArenaBattleSkillDetail.isDisabled = proto.isDisabled;
		for (int i = 0; i < proto.damageList.Count; i++)
		{
			c_ArenaBattleSkillDetail.damageList.Add(S2C_Build_ArenaBattleDamage(proto.damageList[i]));
		}
		return c_ArenaBattleSkillDetail;
	}

	/// <summary>
	/// Leaf of the arena tree: only enemyPosition and damage are copied.
	/// </summary>
	public static C_ArenaBattleDamage S2C_Build_ArenaBattleDamage(ArenaBattleDamageProto proto)
	{
		C_ArenaBattleDamage c_ArenaBattleDamage = new C_ArenaBattleDamage();
		c_ArenaBattleDamage.enemyPosition = proto.enemyPosition;
		c_ArenaBattleDamage.damage = proto.damage;
		return c_ArenaBattleDamage;
	}

	/// <summary>
	/// The challenge records of a daily reset, in the server's order.
	/// </summary>
	public static List<C_ChallengeInfo> S2C_BuildChallengeInfoList(ChallengeTimesProto proto)
	{
		// The list is always new and non-null; an empty challenges list gives an empty result.
		List<C_ChallengeInfo> list = new List<C_ChallengeInfo>();
		for (int i = 0; i < proto.challenges.Count; i++)
		{
			list.Add(S2C_Build_ChallengeInfo(proto.challenges[i]));
		}
		return list;
	}

	/// <summary>
	/// Holds only the functions named in the message (the constructor's 99 locked entries are
	/// dropped), so a merge touches only those ids.
	/// </summary>
	public static C_FunctionUnlock S2C_BuildFunctionUnlock(FunctionLockChangeProto proto)
	{
		C_FunctionUnlock c_FunctionUnlock = new C_FunctionUnlock();
		// Clearing must come before the loop. The list then holds exactly the message's entries,
		// in its order, with duplicate ids kept.
		c_FunctionUnlock.functionUnlockItemList.Clear();
		for (int i = 0; i < proto.functions.Count; i++)
		{
			// Each entry pairs intValue with boolValue; nothing is looked up or validated.
			c_FunctionUnlock.functionUnlockItemList.Add(new C_FunctionUnlockItem(proto.functions[i].intValue, proto.functions[i].boolValue));
		}
		return c_FunctionUnlock;
	}

	/// <summary>
	/// Each entry of masterInfoList becomes one list of masters.
	/// </summary>
	public static C_GambleStoneResponse S2C_BuildGambleStoneResponse(GambleStoneResponseProto proto)
	{
		// Rewards are converted first, each through S2C_Build_GambleStoneReward, into
		// gamebleStoneRewardList.
		C_GambleStoneResponse c_GambleStoneResponse = new C_GambleStoneResponse();
		c_GambleStoneResponse.result = proto.result;
		for (int i = 0; i < proto.rewards.Count; i++)
		{
			c_GambleStoneResponse.gamebleStoneRewardList.Add(S2C_Build_GambleStoneReward(proto.rewards[i]));
		}
		for (int i = 0; i < proto.masterInfoList.Count; i++)
		{
			// An inner list is created even when gsMaster is empty, which keeps outer indexes
			// aligned. For example, three entries holding 2, 0 and 4 masters give three lists of
			// lengths 2, 0 and 4.
			List<C_GambleStoneMasterInfo> masterList = new List<C_GambleStoneMasterInfo>();
			for (int j = 0; j < proto.masterInfoList[i].gsMaster.Count; j++)
			{
				masterList.Add(S2C_BuildGambleMasterInfo(proto.masterInfoList[i].gsMaster[j]));
			}
			c_GambleStoneResponse.masterInfoListList.Add(masterList);
		}
		return c_GambleStoneResponse;
	}

	/// <summary>
	/// Builds the boss progress of every (rank, big stage) the server sent.
	/// </summary>
	public static C_BossIroIroInfo S2C_BuildBossIroIroInfo(BossStageInfoProto proto)
	{
		// Builds each big stage record inline rather than through a separate builder.
		C_BossIroIroInfo c_BossIroIroInfo = new C_BossIroIroInfo();
		for (int i = 0; i < proto.bigStages.Count; i++)
		{
			BossBigStageProto bigStageProto = proto.bigStages[i];
			C_BossIroIroInfoOfTargetBigStage bigStageInfo = new C_BossIroIroInfoOfTargetBigStage();
			bigStageInfo.rankID = bigStageProto.rankID;
			bigStageInfo.bigStageID = bigStageProto.bigStageID;
			// sentLevels is copied by AddRange before the small stages are built; both keep the
			// server's order.
			bigStageInfo.sentLevels.AddRange(bigStageProto.sentLevels);
			for (int j = 0; j < bigStageProto.smallStages.Count; j++)
			{
				// Each small stage becomes one entry, so a big stage with no small stages still
				// appears with an empty list.
				bigStageInfo.smallStageIroIroInfoList.Add(S2C_Build_BossIroIroInfoOfTargetSmallStage(bigStageProto.smallStages[j]));
			}
			c_BossIroIroInfo.bigStageInfoList.Add(bigStageInfo);
		}
		return c_BossIroIroInfo;
	}

	/// <summary>
	/// Each byte holds eight ids, lowest bit first, as System.Collections.BitArray reads bytes; a
	/// short array is padded with false up to C_Handbook.MinBits.
	/// </summary>
	public static C_Handbook S2C_Build_Handbook(HandbookProto proto)
	{
		C_Handbook c_Handbook = new C_Handbook();
		// A null bits1 leaves BitArray1 unset; bits2 is handled independently, so the two arrays
		// can differ in length or presence.
		if (proto.bits1 != null)
		{
			// The BitArray constructor gives eight bits per byte, so 3 bytes give a length of 24.
			c_Handbook.BitArray1 = new System.Collections.BitArray(proto.bits1);
			// Only a shorter array is extended. A longer one keeps its full length, because
			// nothing here shortens it.
			if (c_Handbook.BitArray1.Length < C_Handbook.MinBits)
			{
				c_Handbook.BitArray1.Length = C_Handbook.MinBits;
			}
		}
		if (proto.bits2 != null)
		{
			// Same steps as for BitArray1, applied to bits2.
			c_Handbook.BitArray2 = new System.Collections.BitArray(proto.bits2);
			if (c_Handbook.BitArray2.Length < C_Handbook.MinBits)
			{
				c_Handbook.BitArray2.Length = C_Handbook.MinBits;
			}
		}
		return c_Handbook;
	}
}
