/*
 * Turns server reply messages (the proto types) into the client's C_ objects, with one static
 * builder per message type. Each builder creates a fresh client object and copies the scalar
 * fields across. For each nested message it calls another builder in this class, so a large reply
 * such as a player detail or a stage step is converted by a tree of calls. That tree bottoms out
 * in small shared builders such as the item, reward, tool and enemy-detail ones. Optional
 * sub-messages are null-checked and left unassigned when absent, and repeated fields are walked
 * front to back, so client lists keep the server's order. No builder keeps state between calls, so
 * they may be called in any order.
 */
using System;
using System.Collections.Generic;
using lanmetia;
using UnityEngine;

/// <summary>
/// Builders of the client classes from their server contracts (the rest of ClientClass.cs).
/// </summary>
public partial class ClientClass
{
	/// <summary>
	/// Only the unread system-mail count is read from the reply; it is copied as sent, with no
	/// range check, so a negative or zero value reaches the caller unchanged.
	/// </summary>
	public static C_MailNum S2C_Build_MailNum(MailNumProto proto)
	{
		C_MailNum c_MailNum = new C_MailNum();
		c_MailNum.UnreadSystemMailNum = proto.unreadSystemMailNum;
		return c_MailNum;
	}

	/// <summary>
	/// Copies the mail's scalar fields first, then builds each attached reward through
	/// S2C_Build_Item and appends it, so rewardItemList matches proto.rewardItems item for item and
	/// in the same order.
	/// </summary>
	public static C_Mail S2C_Build_Mail(MailProto proto)
	{
		C_Mail c_Mail = new C_Mail();
		c_Mail.mailId = proto.mailId;
		c_Mail.typeGroup = proto.typeGroup;
		c_Mail.title = proto.title;
		c_Mail.content = proto.content;
		c_Mail.senderName = proto.senderName;
		c_Mail.sendTime = proto.sendTime;
		c_Mail.status = proto.status;
		// The loop appends to rewardItemList without creating it, so C_Mail must already hold a
		// list when constructed; a mail with no rewards leaves that list as the constructor made
		// it.
		for (int i = 0; i < proto.rewardItems.Count; i++)
		{
			c_Mail.rewardItemList.Add(S2C_Build_Item(proto.rewardItems[i]));
		}
		return c_Mail;
	}

	/// <summary>
	/// typeGroup is copied once for the whole page, and every mail is then built by S2C_Build_Mail,
	/// which copies its own typeGroup too. A reply with two mails yields two C_Mail objects in the
	/// server's order.
	/// </summary>
	public static C_MailList S2C_Build_MailList(MailListProto proto)
	{
		C_MailList c_MailList = new C_MailList();
		c_MailList.typeGroup = proto.typeGroup;
		for (int i = 0; i < proto.mails.Count; i++)
		{
			c_MailList.mailList.Add(S2C_Build_Mail(proto.mails[i]));
		}
		return c_MailList;
	}

	/// <summary>
	/// Result of claiming a mail: only the result code and the mail ID are read, so the caller
	/// matches the reply to its mail by mailId.
	/// </summary>
	public static C_MailGottenResult S2C_BuildMailGottenResult(MailGottenProto proto)
	{
		C_MailGottenResult c_MailGottenResult = new C_MailGottenResult();
		c_MailGottenResult.result = proto.result;
		c_MailGottenResult.mailId = proto.mailId;
		return c_MailGottenResult;
	}

	/// <summary>
	/// Maps one rebirth entry, its rebirthType and id; S2C_BuildRebirthResponse calls this for
	/// every element of rebirthItems.
	/// </summary>
	public static C_RebirthItem S2C_BuildRebirthItem(RebirthItemProto proto)
	{
		C_RebirthItem c_RebirthItem = new C_RebirthItem();
		c_RebirthItem.rebirthType = proto.rebirthType;
		c_RebirthItem.id = proto.id;
		return c_RebirthItem;
	}

	/// <summary>
	/// Manual miner reset: the result code and battleTimes are copied as sent, with nothing nested.
	/// </summary>
	public static C_ResetMinerResponse S2C_BuildMineManulRest(ResetMinerResponseProto proto)
	{
		C_ResetMinerResponse c_ResetMinerResponse = new C_ResetMinerResponse();
		c_ResetMinerResponse.result = proto.result;
		c_ResetMinerResponse.battleTimes = proto.battleTimes;
		return c_ResetMinerResponse;
	}

	/// <summary>
	/// Builds a mining reply in two layers: level and counters are copied directly, then every
	/// mineDetails entry goes through S2C_BuildMineDetail, which in turn builds that round's items.
	/// A reply with three rounds yields three C_MineDetail objects in the same order.
	/// </summary>
	public static C_MineResponse S2C_BuildMineResponse(MineResponseProto proto)
	{
		C_MineResponse c_MineResponse = new C_MineResponse();
		c_MineResponse.result = proto.result;
		c_MineResponse.level = proto.level;
		c_MineResponse.mineTimes = proto.mineTimes;
		c_MineResponse.accumulatedTimes = proto.accumulatedTimes;
		for (int i = 0; i < proto.mineDetails.Count; i++)
		{
			c_MineResponse.mineDetailList.Add(S2C_BuildMineDetail(proto.mineDetails[i]));
		}
		return c_MineResponse;
	}

	/// <summary>
	/// One mining round: crit and luck values are copied, then the round's items are built one by
	/// one with S2C_Build_Item; a round without items keeps itemList empty.
	/// </summary>
	public static C_MineDetail S2C_BuildMineDetail(MineDetailProto proto)
	{
		C_MineDetail c_MineDetail = new C_MineDetail();
		c_MineDetail.critValue = proto.critValue;
		c_MineDetail.luckValue = proto.luckValue;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_MineDetail.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_MineDetail;
	}

	/// <summary>
	/// Plain copy of the miner status (level, total mine times, today's mine times) with no nested
	/// messages.
	/// </summary>
	public static C_MineInfo S2C_BuildMineInfo(MinerProto proto)
	{
		C_MineInfo c_MineInfo = new C_MineInfo();
		c_MineInfo.level = proto.level;
		c_MineInfo.mineTimes = proto.mineTimes;
		c_MineInfo.todayMineTimes = proto.todayMineTimes;
		return c_MineInfo;
	}

	/// <summary>
	/// Each refreshed mine slot is built by S2C_Build_CliffMountainMineInfo, the same builder the
	/// take/give-up and rob replies use for their single newMineInfo, so slots look alike whichever
	/// reply delivered them.
	/// </summary>
	public static C_RefreshCliffMountainResponse S2C_BuildRefreshCliffMountainResponse(RefreshCliffMountainResponseProto proto)
	{
		C_RefreshCliffMountainResponse c_RefreshCliffMountainResponse = new C_RefreshCliffMountainResponse();
		c_RefreshCliffMountainResponse.result = proto.result;
		for (int i = 0; i < proto.mineDetail.Count; i++)
		{
			c_RefreshCliffMountainResponse.mineDetailList.Add(S2C_Build_CliffMountainMineInfo(proto.mineDetail[i]));
		}
		return c_RefreshCliffMountainResponse;
	}

	/// <summary>
	/// newMineInfo is optional: when the server sends none, newCliffMountainMineInfo is not
	/// assigned, and readers must allow for that before using it.
	/// </summary>
	public static C_TakeOrGiveUpMineResponse S2C_BuildTakeOrGiveUpMineResponse(TakeOrGiveUpResponseProto proto)
	{
		C_TakeOrGiveUpMineResponse c_TakeOrGiveUpMineResponse = new C_TakeOrGiveUpMineResponse();
		c_TakeOrGiveUpMineResponse.result = proto.result;
		if (proto.newMineInfo != null)
		{
			c_TakeOrGiveUpMineResponse.newCliffMountainMineInfo = S2C_Build_CliffMountainMineInfo(proto.newMineInfo);
		}
		return c_TakeOrGiveUpMineResponse;
	}

	/// <summary>
	/// A rob reply can carry any mix of battle info, new mine info and opponent. Each is tested and
	/// built on its own, so a reply holding only result and isWin still yields an object, with the
	/// other three fields unassigned.
	/// </summary>
	public static C_RobMineResponse S2C_BuildRobMineResponse(RobMineResponseProto proto)
	{
		C_RobMineResponse c_RobMineResponse = new C_RobMineResponse();
		c_RobMineResponse.result = proto.result;
		c_RobMineResponse.isWin = proto.isWin;
		if (proto.battleInfo != null)
		{
			c_RobMineResponse.battleInfo = S2C_BuildArenaBattleInfo(proto.battleInfo);
		}
		if (proto.newMineInfo != null)
		{
			c_RobMineResponse.newMineInfo = S2C_Build_CliffMountainMineInfo(proto.newMineInfo);
		}
		if (proto.opponent != null)
		{
			c_RobMineResponse.opponentInfo = S2C_BuildOpponentInfo(proto.opponent);
		}
		return c_RobMineResponse;
	}

	/// <summary>
	/// Every opponent goes through S2C_BuildOpponentInfo, the same builder used for the single
	/// opponent of a rob reply and for the opponent list of the arena start reply.
	/// </summary>
	public static C_RefreshOpponentResponse S2C_BuildRefreshOpponentResult(RefreshOpponentResponseProto proto)
	{
		C_RefreshOpponentResponse c_RefreshOpponentResponse = new C_RefreshOpponentResponse();
		c_RefreshOpponentResponse.result = proto.result;
		for (int i = 0; i < proto.opponents.Count; i++)
		{
			c_RefreshOpponentResponse.opponentInfoList.Add(S2C_BuildOpponentInfo(proto.opponents[i]));
		}
		return c_RefreshOpponentResponse;
	}

	/// <summary>
	/// result and battleTimes are always copied; the place info is built by
	/// S2C_BuildGrandSecretInfo only when greateSecretPlace is present, and otherwise
	/// grandSecretInfo is not assigned.
	/// </summary>
	public static C_ResetGreatSPResponse S2C_Build_ResetGreateSPResponse(ResetGreateSPResponseProto proto)
	{
		C_ResetGreatSPResponse c_ResetGreatSPResponse = new C_ResetGreatSPResponse();
		c_ResetGreatSPResponse.result = proto.result;
		c_ResetGreatSPResponse.battleTimes = proto.battleTimes;
		if (proto.greateSecretPlace != null)
		{
			c_ResetGreatSPResponse.grandSecretInfo = S2C_BuildGrandSecretInfo(proto.greateSecretPlace);
		}
		return c_ResetGreatSPResponse;
	}

	/// <summary>
	/// Generic reset reply: the result code and battleTimes only.
	/// </summary>
	public static C_ResetResponse S2C_BuildResetResponse(ResetResponseProto proto)
	{
		C_ResetResponse c_ResetResponse = new C_ResetResponse();
		c_ResetResponse.result = proto.result;
		c_ResetResponse.battleTimes = proto.battleTimes;
		return c_ResetResponse;
	}

	/// <summary>
	/// Start of a secret-place fight: currentFloor and energy are copied, then the items are built
	/// into a list created here.
	/// </summary>
	public static C_BeginSecretPlaceFightResponse S2C_BuildSecretPlaceFightResponse(BeginSecretPlaceFightResponseProto proto)
	{
		C_BeginSecretPlaceFightResponse c_BeginSecretPlaceFightResponse = new C_BeginSecretPlaceFightResponse();
		c_BeginSecretPlaceFightResponse.result = proto.result;
		c_BeginSecretPlaceFightResponse.currentFloor = proto.currentFloor;
		c_BeginSecretPlaceFightResponse.energy = proto.energy;
		// Assigning a new list discards whatever the constructor put in itemList, so the result
		// holds only this reply's items.
		c_BeginSecretPlaceFightResponse.itemList = new List<C_Item>();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_BeginSecretPlaceFightResponse.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_BeginSecretPlaceFightResponse;
	}

	/// <summary>
	/// Each gsMaster entry becomes a gamble-stone master record through S2C_BuildGambleMasterInfo
	/// and is appended to the constructor's list in server order.
	/// </summary>
	public static C_SummonCainResponse S2C_Build_SummonCainResponse(SummonCainResponseProto proto)
	{
		C_SummonCainResponse c_SummonCainResponse = new C_SummonCainResponse();
		c_SummonCainResponse.result = proto.result;
		for (int i = 0; i < proto.gsMaster.Count; i++)
		{
			c_SummonCainResponse.gambleStoneMasterInfoList.Add(S2C_BuildGambleMasterInfo(proto.gsMaster[i]));
		}
		return c_SummonCainResponse;
	}

	/// <summary>
	/// Full mystery-cave state: counters are copied first, then tools go through S2C_BuildTool and
	/// items through S2C_Build_Item, each into its own list. The zero-o'clock refresh builds its
	/// cave tools with the same S2C_BuildTool, so both paths produce matching C_Tool objects.
	/// </summary>
	public static C_MysteryCaveInfo S2C_Build_MysteryCaveInfo(MysteryCaveProto proto)
	{
		C_MysteryCaveInfo c_MysteryCaveInfo = new C_MysteryCaveInfo();
		c_MysteryCaveInfo.advanceExp = proto.advanceExp;
		c_MysteryCaveInfo.curLevel = proto.curLevel;
		c_MysteryCaveInfo.dayRemain = proto.dayRemain;
		c_MysteryCaveInfo.turnRemain = proto.turnRemain;
		c_MysteryCaveInfo.countDown = proto.countDown;
		for (int i = 0; i < proto.tools.Count; i++)
		{
			c_MysteryCaveInfo.toolList.Add(S2C_BuildTool(proto.tools[i]));
		}
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_MysteryCaveInfo.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_MysteryCaveInfo;
	}

	/// <summary>
	/// A tool is just its type and level, copied without validation; both the cave info and the
	/// zero-o'clock refresh rely on this builder.
	/// </summary>
	public static C_Tool S2C_BuildTool(ToolProto proto)
	{
		C_Tool c_Tool = new C_Tool();
		c_Tool.type = proto.type;
		c_Tool.level = proto.level;
		return c_Tool;
	}

	/// <summary>
	/// The outcome flags and values (isIncrease, isCritical, increaseValue, upgradeToolType) are
	/// copied directly, while the whole cave state is rebuilt only when mysteryCaveInfo is present,
	/// so readers of that field must handle it being unassigned.
	/// </summary>
	public static C_MysteryCaveResponse S2C_Build_MysteryCaveResponse(MysteryCaveResponseProto proto)
	{
		C_MysteryCaveResponse c_MysteryCaveResponse = new C_MysteryCaveResponse();
		c_MysteryCaveResponse.result = proto.result;
		c_MysteryCaveResponse.isIncrease = proto.isIncrease;
		c_MysteryCaveResponse.isCritical = proto.isCritical;
		c_MysteryCaveResponse.increaseValue = proto.increaseValue;
		c_MysteryCaveResponse.upgradeToolType = proto.upgradeToolType;
		if (proto.mysteryCaveInfo != null)
		{
			c_MysteryCaveResponse.mysteryCaveInfo = S2C_Build_MysteryCaveInfo(proto.mysteryCaveInfo);
		}
		return c_MysteryCaveResponse;
	}

	/// <summary>
	/// Copies one item grant (type, ID, count) together with the cave counters that come with it;
	/// nothing is nested, so no other builder is called.
	/// </summary>
	public static C_MysteryCaveGetItem S2C_Build_MysteryCaveGetItem(GetItemProto proto)
	{
		C_MysteryCaveGetItem c_MysteryCaveGetItem = new C_MysteryCaveGetItem();
		c_MysteryCaveGetItem.result = proto.result;
		c_MysteryCaveGetItem.itemtype = proto.itemtype;
		c_MysteryCaveGetItem.itemId = proto.itemId;
		c_MysteryCaveGetItem.itemnum = proto.itemnum;
		c_MysteryCaveGetItem.advanceExp = proto.advanceExp;
		c_MysteryCaveGetItem.curLevel = proto.curLevel;
		c_MysteryCaveGetItem.dayRemain = proto.dayRemain;
		c_MysteryCaveGetItem.turnRemain = proto.turnRemain;
		return c_MysteryCaveGetItem;
	}

	/// <summary>
	/// Tool upgrade reply: which toolType changed and its newToolLevel, copied as sent.
	/// </summary>
	public static C_UpToolLevelResponse S2C_Build_UpToolLevelResponseProto(UpToolLevelResponseProto proto)
	{
		C_UpToolLevelResponse c_UpToolLevelResponse = new C_UpToolLevelResponse();
		c_UpToolLevelResponse.result = proto.result;
		c_UpToolLevelResponse.toolType = proto.toolType;
		c_UpToolLevelResponse.newToolLevel = proto.newToolLevel;
		return c_UpToolLevelResponse;
	}

	/// <summary>
	/// The proto's id and stoneId are two separate fields: id goes to id and stoneId to stoneID, so
	/// keep the two apart when changing either.
	/// </summary>
	public static C_MysteryStoneInfo S2C_Build_MysteryStoneInfo(MysteryStoneInfoProto proto)
	{
		C_MysteryStoneInfo c_MysteryStoneInfo = new C_MysteryStoneInfo();
		c_MysteryStoneInfo.id = proto.id;
		c_MysteryStoneInfo.stoneID = proto.stoneId;
		c_MysteryStoneInfo.level = proto.level;
		c_MysteryStoneInfo.num = proto.num;
		c_MysteryStoneInfo.isInLay = proto.isInLay;
		return c_MysteryStoneInfo;
	}

	/// <summary>
	/// The stone record is built only when mysteryStoneInfo is present, but mysteryStoneOreNum is
	/// copied in every case, so the ore count is available even in a reply without stone info.
	/// </summary>
	public static C_OperationMysteryStoneResponse S2C_Build_OperateMysteryStone(OperationMysteryStoneResponseProto proto)
	{
		C_OperationMysteryStoneResponse c_OperationMysteryStoneResponse = new C_OperationMysteryStoneResponse();
		c_OperationMysteryStoneResponse.result = proto.result;
		if (proto.mysteryStoneInfo != null)
		{
			c_OperationMysteryStoneResponse.mysteryStoneInfo = S2C_Build_MysteryStoneInfo(proto.mysteryStoneInfo);
		}
		c_OperationMysteryStoneResponse.mysteryStoneOreNum = proto.mysteryStoneOreNum;
		return c_OperationMysteryStoneResponse;
	}

	/// <summary>
	/// One-button breakdown: apartNum and the ore total are copied, then each changed stone in
	/// changeInfo is built by S2C_Build_MysteryStoneInfo, the same builder the single-stone reply
	/// uses.
	/// </summary>
	public static C_MysteryStoneOneBtnApartResultResponse S2C_Build_MysteryStoneOneBtnApartResult(oneKeyApartResponseProto proto)
	{
		C_MysteryStoneOneBtnApartResultResponse c_MysteryStoneOneBtnApartResultResponse = new C_MysteryStoneOneBtnApartResultResponse();
		c_MysteryStoneOneBtnApartResultResponse.result = proto.result;
		c_MysteryStoneOneBtnApartResultResponse.apartNum = proto.apartNum;
		c_MysteryStoneOneBtnApartResultResponse.mysteryStoneOreNum = proto.mysteryStoneOreNum;
		for (int i = 0; i < proto.changeInfo.Count; i++)
		{
			c_MysteryStoneOneBtnApartResultResponse.changeInfoList.Add(S2C_Build_MysteryStoneInfo(proto.changeInfo[i]));
		}
		return c_MysteryStoneOneBtnApartResultResponse;
	}

	/// <summary>
	/// Level, rank and star replies share one shape; a zero level, rank or raise means unchanged.
	/// </summary>
	public static C_RetinueChange S2C_BuildRetinueChange(RetinueLevelUpResponseProto proto)
	{
		C_RetinueChange c_RetinueChange = new C_RetinueChange();
		c_RetinueChange.result = proto.result;
		c_RetinueChange.id = proto.id;
		c_RetinueChange.level = proto.level;
		c_RetinueChange.rank = proto.rank;
		c_RetinueChange.raise = proto.raise;
		c_RetinueChange.deltaRaise = proto.deltaRaise;
		// The rune ability goes through S2C_Build_WeaponAbility, the same builder weapon replies
		// use for newWeaponAbility; with no new ability in the reply, newRuneAbility is not
		// assigned.
		if (proto.newRuneAbility != null)
		{
			c_RetinueChange.newRuneAbility = S2C_Build_WeaponAbility(proto.newRuneAbility);
		}
		return c_RetinueChange;
	}

	/// <summary>
	/// Same body as the level-up overload; C# picks the overload from the proto's static type, so
	/// rank-up replies land here. A mapping change made in one of the three S2C_BuildRetinueChange
	/// overloads has to be made in all three to keep level, rank and star results alike.
	/// </summary>
	public static C_RetinueChange S2C_BuildRetinueChange(RetinueRankUpResponseProto proto)
	{
		C_RetinueChange c_RetinueChange = new C_RetinueChange();
		c_RetinueChange.result = proto.result;
		c_RetinueChange.id = proto.id;
		c_RetinueChange.level = proto.level;
		c_RetinueChange.rank = proto.rank;
		c_RetinueChange.raise = proto.raise;
		c_RetinueChange.deltaRaise = proto.deltaRaise;
		if (proto.newRuneAbility != null)
		{
			c_RetinueChange.newRuneAbility = S2C_Build_WeaponAbility(proto.newRuneAbility);
		}
		return c_RetinueChange;
	}

	/// <summary>
	/// Star-up variant of the same mapping; raise and deltaRaise are both copied, so the new value
	/// and the amount of change arrive in one object.
	/// </summary>
	public static C_RetinueChange S2C_BuildRetinueChange(RetinueStarUpResponseProto proto)
	{
		C_RetinueChange c_RetinueChange = new C_RetinueChange();
		c_RetinueChange.result = proto.result;
		c_RetinueChange.id = proto.id;
		c_RetinueChange.level = proto.level;
		c_RetinueChange.rank = proto.rank;
		c_RetinueChange.raise = proto.raise;
		c_RetinueChange.deltaRaise = proto.deltaRaise;
		if (proto.newRuneAbility != null)
		{
			c_RetinueChange.newRuneAbility = S2C_Build_WeaponAbility(proto.newRuneAbility);
		}
		return c_RetinueChange;
	}

	/// <summary>
	/// Compose reply: the result code and the retinue ID, nothing nested.
	/// </summary>
	public static C_RetinueComposeResponse S2C_BuildRetinueCompose(RetinueComposeResponseProto proto)
	{
		C_RetinueComposeResponse c_RetinueComposeResponse = new C_RetinueComposeResponse();
		c_RetinueComposeResponse.result = proto.result;
		c_RetinueComposeResponse.id = proto.id;
		return c_RetinueComposeResponse;
	}

	/// <summary>
	/// Gathers several retinues' experience updates into one object: each retinueExpInfo entry
	/// becomes a C_RetinueExpInfo through S2C_BuildRetinueExpDetail, appended in server order.
	/// </summary>
	public static C_RetinueExpChange S2C_BuildRetinueExpInfo(RetinueExpChangeProto proto)
	{
		C_RetinueExpChange c_RetinueExpChange = new C_RetinueExpChange();
		for (int i = 0; i < proto.retinueExpInfo.Count; i++)
		{
			c_RetinueExpChange.retinueExpInfoList.Add(S2C_BuildRetinueExpDetail(proto.retinueExpInfo[i]));
		}
		return c_RetinueExpChange;
	}

	/// <summary>
	/// Field names differ between the two sides here: formation is stored in formatioin and
	/// secondId in secondID; the second formation and ID are copied along with the first pair.
	/// </summary>
	public static C_RetinueInBattleResponse S2C_BuildRetinueInBattleResponse(RetinueInBattleResponseProto proto)
	{
		C_RetinueInBattleResponse c_RetinueInBattleResponse = new C_RetinueInBattleResponse();
		c_RetinueInBattleResponse.result = proto.result;
		c_RetinueInBattleResponse.formatioin = proto.formation;
		c_RetinueInBattleResponse.id = proto.id;
		c_RetinueInBattleResponse.secondFormation = proto.secondFormation;
		c_RetinueInBattleResponse.secondID = proto.secondId;
		return c_RetinueInBattleResponse;
	}

	/// <summary>
	/// The six rune holes are six separate fields with no loop: runeHole0 through runeHole5 each
	/// map by their own line, so every hole has its own assignment.
	/// </summary>
	public static C_RetinueInLayOneKey S2C_BuildRetinueInLayOneKey(RetinueInlayOneKeyResponseProto proto)
	{
		C_RetinueInLayOneKey c_RetinueInLayOneKey = new C_RetinueInLayOneKey();
		c_RetinueInLayOneKey.result = proto.result;
		c_RetinueInLayOneKey.id = proto.id;
		c_RetinueInLayOneKey.runeHole0 = proto.runeHole0;
		c_RetinueInLayOneKey.runeHole1 = proto.runeHole1;
		c_RetinueInLayOneKey.runeHole2 = proto.runeHole2;
		c_RetinueInLayOneKey.runeHole3 = proto.runeHole3;
		c_RetinueInLayOneKey.runeHole4 = proto.runeHole4;
		c_RetinueInLayOneKey.runeHole5 = proto.runeHole5;
		return c_RetinueInLayOneKey;
	}

	/// <summary>
	/// Single inlay: runesHole and runesId (stored as runesID) are copied with the retinue id and
	/// result code.
	/// </summary>
	public static C_RetinueRunesInLay S2C_BuildRetinueRunesInLay(RetinueRunesInlayResponseProto proto)
	{
		C_RetinueRunesInLay c_RetinueRunesInLay = new C_RetinueRunesInLay();
		c_RetinueRunesInLay.result = proto.result;
		c_RetinueRunesInLay.id = proto.id;
		c_RetinueRunesInLay.runesHole = proto.runesHole;
		c_RetinueRunesInLay.runesID = proto.runesId;
		return c_RetinueRunesInLay;
	}

	/// <summary>
	/// Putting retinues and weapons on and off comes as four replies; the two Off replies carry
	/// only result and id.
	/// </summary>
	public static C_RetinueMyRetinueOffResponse S2C_BuildRetinueMyRetinueOff(RetinueMyRetinueOffResponse proto)
	{
		C_RetinueMyRetinueOffResponse c_RetinueMyRetinueOffResponse = new C_RetinueMyRetinueOffResponse();
		c_RetinueMyRetinueOffResponse.result = proto.result;
		c_RetinueMyRetinueOffResponse.id = proto.id;
		return c_RetinueMyRetinueOffResponse;
	}

	/// <summary>
	/// The On reply adds myRetinueId on top of result and id.
	/// </summary>
	public static C_RetinueMyRetinueOnResponse S2C_BuildRetinueMyRetinueOn(RetinueMyRetinueOnResponse proto)
	{
		C_RetinueMyRetinueOnResponse c_RetinueMyRetinueOnResponse = new C_RetinueMyRetinueOnResponse();
		c_RetinueMyRetinueOnResponse.result = proto.result;
		c_RetinueMyRetinueOnResponse.id = proto.id;
		c_RetinueMyRetinueOnResponse.myRetinueId = proto.myRetinueId;
		return c_RetinueMyRetinueOnResponse;
	}

	public static C_RetinueMyWeaponOffResponse S2C_BuildRetinueMyWeaponOff(RetinueMyWeaponOffResponse proto)
	{
		C_RetinueMyWeaponOffResponse c_RetinueMyWeaponOffResponse = new C_RetinueMyWeaponOffResponse();
		c_RetinueMyWeaponOffResponse.result = proto.result;
		c_RetinueMyWeaponOffResponse.id = proto.id;
		return c_RetinueMyWeaponOffResponse;
	}

	/// <summary>
	/// Like the retinue On reply, this adds the attached item's ID, here myWeaponId.
	/// </summary>
	public static C_RetinueMyWeaponOnResponse S2C_BuildRetinueMyWeaponOn(RetinueMyWeaponOnResponse proto)
	{
		C_RetinueMyWeaponOnResponse c_RetinueMyWeaponOnResponse = new C_RetinueMyWeaponOnResponse();
		c_RetinueMyWeaponOnResponse.result = proto.result;
		c_RetinueMyWeaponOnResponse.id = proto.id;
		c_RetinueMyWeaponOnResponse.myWeaponId = proto.myWeaponId;
		return c_RetinueMyWeaponOnResponse;
	}

	/// <summary>
	/// Rune compose result: runeId is stored as runeID, and num and runeMana are copied as sent.
	/// </summary>
	public static C_RuneComposeResult S2C_BuildRuneComposeResult(RuleComposeResultProto proto)
	{
		C_RuneComposeResult c_RuneComposeResult = new C_RuneComposeResult();
		c_RuneComposeResult.result = proto.result;
		c_RuneComposeResult.runeID = proto.runeId;
		c_RuneComposeResult.num = proto.num;
		c_RuneComposeResult.runeMana = proto.runeMana;
		return c_RuneComposeResult;
	}

	/// <summary>
	/// A reward is a list of reward items, each built by S2C_Build_RewardItem. An empty items list
	/// yields a C_Reward whose Items list is empty, which is how a reward with nothing in it
	/// appears when the sub-message itself is present.
	/// </summary>
	public static C_Reward S2C_Build_Reward(RewardProto proto)
	{
		C_Reward c_Reward = new C_Reward();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_Reward.Items.Add(S2C_Build_RewardItem(proto.items[i]));
		}
		return c_Reward;
	}

	public static C_RewardItem S2C_Build_RewardItem(RewardItemProto proto)
	{
		C_RewardItem c_RewardItem = new C_RewardItem();
		// An int-to-enum cast never fails in C#: a type number with no REWARD_ITEM_TYPE member
		// becomes an unnamed enum value instead of throwing, so code that switches on Type needs a
		// default branch.
		c_RewardItem.Type = (REWARD_ITEM_TYPE)proto.type;
		c_RewardItem.ID = proto.id;
		c_RewardItem.Num = proto.num;
		return c_RewardItem;
	}

	/// <summary>
	/// Seckill buy: the reward is built only when proto.reward is present; a reply without one
	/// leaves reward unassigned.
	/// </summary>
	public static C_SecKillBuyResult S2C_BuildSecKillBuyResult(ActivitySeckillBuyResultProto proto)
	{
		C_SecKillBuyResult c_SecKillBuyResult = new C_SecKillBuyResult();
		c_SecKillBuyResult.result = proto.result;
		if (proto.reward != null)
		{
			c_SecKillBuyResult.reward = S2C_Build_Reward(proto.reward);
		}
		return c_SecKillBuyResult;
	}

	/// <summary>
	/// Same reward pattern as the seckill buy: the result is always copied, the reward only when
	/// sent.
	/// </summary>
	public static C_SevenDaysGetReward S2C_Build_SevenDaysGetReward(SevenDaysGetRewardProto proto)
	{
		C_SevenDaysGetReward c_SevenDaysGetReward = new C_SevenDaysGetReward();
		c_SevenDaysGetReward.result = proto.result;
		if (proto.reward != null)
		{
			c_SevenDaysGetReward.reward = S2C_Build_Reward(proto.reward);
		}
		return c_SevenDaysGetReward;
	}

	/// <summary>
	/// The proto's currentNum lands in the field spelled currenNum, while day and itemId identify
	/// which store entry changed.
	/// </summary>
	public static C_SevenDaysStoreNumChange S2C_BuildSevenDaysStoreNumChange(SevenDaysStoreNumChangeProto proto)
	{
		C_SevenDaysStoreNumChange c_SevenDaysStoreNumChange = new C_SevenDaysStoreNumChange();
		c_SevenDaysStoreNumChange.day = proto.day;
		c_SevenDaysStoreNumChange.itemID = proto.itemId;
		c_SevenDaysStoreNumChange.currenNum = proto.currentNum;
		return c_SevenDaysStoreNumChange;
	}

	/// <summary>
	/// Shares S2C_Build_Reward with the seven-days and seckill replies, so all three give the
	/// caller the same C_Reward shape.
	/// </summary>
	public static C_VitalityGetReward S2C_Build_VitalityGetReward(VitalityGetRewardProto proto)
	{
		C_VitalityGetReward c_VitalityGetReward = new C_VitalityGetReward();
		c_VitalityGetReward.result = proto.result;
		if (proto.reward != null)
		{
			c_VitalityGetReward.reward = S2C_Build_Reward(proto.reward);
		}
		return c_VitalityGetReward;
	}

	/// <summary>
	/// Each refreshed equipment item goes through S2C_Build_Item into the constructor's itemList,
	/// following the server's order.
	/// </summary>
	public static C_RefreshActivityEquip S2C_Build_RefreshActivityEquip(RefreshActivityEquipProto proto)
	{
		C_RefreshActivityEquip c_RefreshActivityEquip = new C_RefreshActivityEquip();
		c_RefreshActivityEquip.result = proto.result;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_RefreshActivityEquip.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_RefreshActivityEquip;
	}

	/// <summary>
	/// Talent replies all carry tabId and id to point at one talent within one tab; the create
	/// reply adds recentTalentPt, copied as sent.
	/// </summary>
	public static C_TalentCreateResponse S2C_BuildTalentCreateResponse(TalentCreateResponseProto proto)
	{
		C_TalentCreateResponse c_TalentCreateResponse = new C_TalentCreateResponse();
		c_TalentCreateResponse.result = proto.result;
		c_TalentCreateResponse.tabID = proto.tabId;
		c_TalentCreateResponse.id = proto.id;
		c_TalentCreateResponse.recentTalentPt = proto.recentTalentPt;
		return c_TalentCreateResponse;
	}

	/// <summary>
	/// Level-up reply: besides tab and ID it carries the new level and a talent value, both copied
	/// unchanged.
	/// </summary>
	public static C_TalentLevelUpResponse S2C_BuildTalentLevelUpResponse(TalentLevelupResponseProto proto)
	{
		C_TalentLevelUpResponse c_TalentLevelUpResponse = new C_TalentLevelUpResponse();
		c_TalentLevelUpResponse.result = proto.result;
		c_TalentLevelUpResponse.tabID = proto.tabId;
		c_TalentLevelUpResponse.id = proto.id;
		c_TalentLevelUpResponse.level = proto.level;
		c_TalentLevelUpResponse.talent = proto.talent;
		return c_TalentLevelUpResponse;
	}

	/// <summary>
	/// The lock reply carries the locked flag for the talent named by tabId and id.
	/// </summary>
	public static C_TalentLockResponse S2C_BuildTalentLockResponse(TalentLockResponseProto proto)
	{
		C_TalentLockResponse c_TalentLockResponse = new C_TalentLockResponse();
		c_TalentLockResponse.result = proto.result;
		c_TalentLockResponse.tabID = proto.tabId;
		c_TalentLockResponse.id = proto.id;
		c_TalentLockResponse.locked = proto.locked;
		return c_TalentLockResponse;
	}

	/// <summary>
	/// Several talents can go in one remove reply: proto.ids is appended to idList in a single
	/// AddRange that keeps its order, and the talent and diamond values are copied alongside.
	/// </summary>
	public static C_TalentRemoveResponse S2C_BuildTalentRemoveResponse(TalentRemoveResponseProto proto)
	{
		C_TalentRemoveResponse c_TalentRemoveResponse = new C_TalentRemoveResponse();
		c_TalentRemoveResponse.result = proto.result;
		c_TalentRemoveResponse.tabID = proto.tabId;
		c_TalentRemoveResponse.idList.AddRange(proto.ids);
		c_TalentRemoveResponse.talent = proto.talent;
		c_TalentRemoveResponse.diamond = proto.diamond;
		return c_TalentRemoveResponse;
	}

	/// <summary>
	/// Only the order ID is carried into the charge-success object.
	/// </summary>
	public static C_TalkingDataChargeSuccess S2C_BuildTalkingDataChargeSuccess(TalkingDataChargeSuccessProto proto)
	{
		C_TalkingDataChargeSuccess c_TalkingDataChargeSuccess = new C_TalkingDataChargeSuccess();
		c_TalkingDataChargeSuccess.orderID = proto.orderId;
		return c_TalkingDataChargeSuccess;
	}

	/// <summary>
	/// The purchase record copies item, count and price as sent, with no conversion.
	/// </summary>
	public static C_TalkingDataOnPurchase S2C_BuildTalkingDataOnPurchase(TalkingDataOnPurchaseProto proto)
	{
		C_TalkingDataOnPurchase c_TalkingDataOnPurchase = new C_TalkingDataOnPurchase();
		c_TalkingDataOnPurchase.item = proto.item;
		c_TalkingDataOnPurchase.itemNumber = proto.itemNumber;
		c_TalkingDataOnPurchase.price = proto.price;
		return c_TalkingDataOnPurchase;
	}

	/// <summary>
	/// amount and reason are copied as sent.
	/// </summary>
	public static C_TalkingDataOnReward S2C_Build_TalkingDataOnReward(TalkingDataOnRewardProto proto)
	{
		C_TalkingDataOnReward c_TalkingDataOnReward = new C_TalkingDataOnReward();
		c_TalkingDataOnReward.amount = proto.amount;
		c_TalkingDataOnReward.reason = proto.reason;
		return c_TalkingDataOnReward;
	}

	/// <summary>
	/// Compose result: the result code and weaponId, stored as weaponID.
	/// </summary>
	public static C_WeaponComposeResult S2C_BuildWeaponComposeResult(WeaponComposeResultProto proto)
	{
		C_WeaponComposeResult c_WeaponComposeResult = new C_WeaponComposeResult();
		c_WeaponComposeResult.result = proto.result;
		c_WeaponComposeResult.weaponID = proto.weaponId;
		return c_WeaponComposeResult;
	}

	/// <summary>
	/// Single enchant refresh: the enchant is optional and built by S2C_BuildEnchantInfo only when
	/// sent, otherwise enchantInfo is not assigned.
	/// </summary>
	public static C_WeaponEnchantRefresh S2C_BuildWeaponEnchantRefresh(WeaponEnchantRefreshProto proto)
	{
		C_WeaponEnchantRefresh c_WeaponEnchantRefresh = new C_WeaponEnchantRefresh();
		c_WeaponEnchantRefresh.result = proto.result;
		c_WeaponEnchantRefresh.weaponID = proto.weaponId;
		if (proto.enchant != null)
		{
			c_WeaponEnchantRefresh.enchantInfo = S2C_BuildEnchantInfo(proto.enchant);
		}
		return c_WeaponEnchantRefresh;
	}

	/// <summary>
	/// The all-refresh variant builds every entry of proto.enchant with the same
	/// S2C_BuildEnchantInfo, so one enchant and a list of them look alike to the caller.
	/// </summary>
	public static C_WeaponEnchantRefreshAll S2C_BuildWeaponEnchantRefreshAll(WeaponEnchantAllRefreshProto proto)
	{
		C_WeaponEnchantRefreshAll c_WeaponEnchantRefreshAll = new C_WeaponEnchantRefreshAll();
		c_WeaponEnchantRefreshAll.result = proto.result;
		c_WeaponEnchantRefreshAll.weaponId = proto.weaponId;
		for (int i = 0; i < proto.enchant.Count; i++)
		{
			c_WeaponEnchantRefreshAll.enchantInfoList.Add(S2C_BuildEnchantInfo(proto.enchant[i]));
		}
		return c_WeaponEnchantRefreshAll;
	}

	/// <summary>
	/// Level, rank and raise replies share C_WeaponChange: each overload copies the same six
	/// scalars and builds the two optional parts, the new weapon ability and the new enchant, each
	/// tested on its own.
	/// </summary>
	public static C_WeaponChange S2C_Build_WeaponChange(WeaponLevelChangeProto proto)
	{
		C_WeaponChange c_WeaponChange = new C_WeaponChange();
		c_WeaponChange.result = proto.result;
		c_WeaponChange.weaponID = proto.weaponId;
		c_WeaponChange.level = proto.level;
		c_WeaponChange.rank = proto.rank;
		c_WeaponChange.raise = proto.raise;
		c_WeaponChange.deltaRaise = proto.deltaRaise;
		if (proto.newWeaponAbility != null)
		{
			c_WeaponChange.newWeaponAbility = S2C_Build_WeaponAbility(proto.newWeaponAbility);
		}
		if (proto.newEnchant != null)
		{
			c_WeaponChange.newEnchantInfo = S2C_BuildEnchantInfo(proto.newEnchant);
		}
		return c_WeaponChange;
	}

	/// <summary>
	/// Same body as the level overload, chosen by the proto type at compile time; keep the three
	/// overloads in step when the mapping changes.
	/// </summary>
	public static C_WeaponChange S2C_Build_WeaponChange(WeaponRankChangeProto proto)
	{
		C_WeaponChange c_WeaponChange = new C_WeaponChange();
		c_WeaponChange.result = proto.result;
		c_WeaponChange.weaponID = proto.weaponId;
		c_WeaponChange.level = proto.level;
		c_WeaponChange.rank = proto.rank;
		c_WeaponChange.raise = proto.raise;
		c_WeaponChange.deltaRaise = proto.deltaRaise;
		if (proto.newWeaponAbility != null)
		{
			c_WeaponChange.newWeaponAbility = S2C_Build_WeaponAbility(proto.newWeaponAbility);
		}
		if (proto.newEnchant != null)
		{
			c_WeaponChange.newEnchantInfo = S2C_BuildEnchantInfo(proto.newEnchant);
		}
		return c_WeaponChange;
	}

	/// <summary>
	/// Raise variant of the same mapping, with deltaRaise copied next to raise so both the value
	/// and its change arrive together.
	/// </summary>
	public static C_WeaponChange S2C_Build_WeaponChange(WeaponRaiseChangeProto proto)
	{
		C_WeaponChange c_WeaponChange = new C_WeaponChange();
		c_WeaponChange.result = proto.result;
		c_WeaponChange.weaponID = proto.weaponId;
		c_WeaponChange.level = proto.level;
		c_WeaponChange.rank = proto.rank;
		c_WeaponChange.raise = proto.raise;
		c_WeaponChange.deltaRaise = proto.deltaRaise;
		if (proto.newWeaponAbility != null)
		{
			c_WeaponChange.newWeaponAbility = S2C_Build_WeaponAbility(proto.newWeaponAbility);
		}
		if (proto.newEnchant != null)
		{
			c_WeaponChange.newEnchantInfo = S2C_BuildEnchantInfo(proto.newEnchant);
		}
		return c_WeaponChange;
	}

	/// <summary>
	/// Inlay reply: the weapon ID, inlayNum and itemId are copied with the result code.
	/// </summary>
	public static C_WeaponInlayChange S2C_Build_WeaponInlayChange(WeaponInlayChangeProto proto)
	{
		C_WeaponInlayChange c_WeaponInlayChange = new C_WeaponInlayChange();
		c_WeaponInlayChange.result = proto.result;
		c_WeaponInlayChange.weaponID = proto.weaponId;
		c_WeaponInlayChange.inlayNum = proto.inlayNum;
		c_WeaponInlayChange.itemId = proto.itemId;
		return c_WeaponInlayChange;
	}

	/// <summary>
	/// Stamina, its last-use time and the reason code; S2C_Build_StageBlock calls this same builder
	/// for its optional stamina change.
	/// </summary>
	public static C_StaminaChange S2C_Build_StaminaChange(StaminaChangeProto proto)
	{
		C_StaminaChange c_StaminaChange = new C_StaminaChange();
		c_StaminaChange.Stamina = proto.stamina;
		c_StaminaChange.LastStaminaUseTime = proto.lastStaminaUseTime;
		c_StaminaChange.Reason = proto.reason;
		return c_StaminaChange;
	}

	/// <summary>
	/// One rank entry (type, rank, value) copied straight across.
	/// </summary>
	public static C_RankChange S2C_BuildRankChange(RankPersonProto proto)
	{
		C_RankChange c_RankChange = new C_RankChange();
		c_RankChange.type = proto.type;
		c_RankChange.rank = proto.rank;
		c_RankChange.value = proto.value;
		return c_RankChange;
	}

	/// <summary>
	/// Secret-store buy: storeId and storeItemId, stored as storeID and storeItemID, say which slot
	/// the result belongs to.
	/// </summary>
	public static C_SecretStoreBuyItemResponse S2C_BuildSecretStoreBuyItemResponse(StoreBuyItemResponseProto proto)
	{
		C_SecretStoreBuyItemResponse c_SecretStoreBuyItemResponse = new C_SecretStoreBuyItemResponse();
		c_SecretStoreBuyItemResponse.result = proto.result;
		c_SecretStoreBuyItemResponse.storeID = proto.storeId;
		c_SecretStoreBuyItemResponse.storeItemID = proto.storeItemId;
		return c_SecretStoreBuyItemResponse;
	}

	public static C_SecretStoreRefreshResponse S2C_BuildSecretStoreRefreshResponse(StoreRefreshResponseProto proto)
	{
		C_SecretStoreRefreshResponse c_SecretStoreRefreshResponse = new C_SecretStoreRefreshResponse();
		c_SecretStoreRefreshResponse.result = proto.result;
		c_SecretStoreRefreshResponse.storeID = proto.storeId;
		// A new list replaces the constructor's before filling, so the refreshed store holds only
		// the goods in this reply, each built by S2C_BuildSecretStoreItem.
		c_SecretStoreRefreshResponse.secretStoreItemList = new List<C_SecretStoreItem>();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_SecretStoreRefreshResponse.secretStoreItemList.Add(S2C_BuildSecretStoreItem(proto.items[i]));
		}
		return c_SecretStoreRefreshResponse;
	}

	/// <summary>
	/// VIP level, total VIP exp and the increase, copied in one object.
	/// </summary>
	public static C_VIPExpChange S2C_BuildVIPExpChangeResponse(VipExpChangeProto proto)
	{
		C_VIPExpChange c_VIPExpChange = new C_VIPExpChange();
		c_VIPExpChange.vipLevel = proto.vipLevel;
		c_VIPExpChange.vipExp = proto.vipExp;
		c_VIPExpChange.increaseExp = proto.increaseExp;
		return c_VIPExpChange;
	}

	/// <summary>
	/// Realm level-up: the result code and the level, copied as sent.
	/// </summary>
	public static C_RealmUpResponse S2C_BuildRealmUpResponse(RealmUpLevelResponseProto proto)
	{
		C_RealmUpResponse c_RealmUpResponse = new C_RealmUpResponse();
		c_RealmUpResponse.result = proto.result;
		c_RealmUpResponse.level = proto.level;
		return c_RealmUpResponse;
	}

	/// <summary>
	/// Rule level-up: besides the scalars, talentIds and ownedTalentIds are appended as two
	/// separate lists onto lists the constructor must already have created.
	/// </summary>
	public static C_RuleLevelResponse S2C_BuildRuleLevelResponse(RuleUpLevelResponseProto proto)
	{
		C_RuleLevelResponse c_RuleLevelResponse = new C_RuleLevelResponse();
		c_RuleLevelResponse.result = proto.result;
		c_RuleLevelResponse.rule = proto.rule;
		c_RuleLevelResponse.manner = proto.manner;
		c_RuleLevelResponse.level = proto.level;
		c_RuleLevelResponse.status = proto.status;
		c_RuleLevelResponse.talentIdList.AddRange(proto.talentIds);
		c_RuleLevelResponse.ownedTalentedIdList.AddRange(proto.ownedTalentIds);
		return c_RuleLevelResponse;
	}

	public static C_PvPBrief S2C_Build_PvPBrief(PvPBriefProto proto)
	{
		C_PvPBrief c_PvPBrief = new C_PvPBrief();
		return c_PvPBrief;
	}

	public static C_PvPAttackCompleteResult S2C_Build_PvPAttackCompleteResult(PvPAttackCompleteResultProto proto)
	{
		C_PvPAttackCompleteResult c_PvPAttackCompleteResult = new C_PvPAttackCompleteResult();
		return c_PvPAttackCompleteResult;
	}

	public static C_PvPAttackResult S2C_Build_PvPAttackResult(PvPAttackResultProto proto)
	{
		C_PvPAttackResult c_PvPAttackResult = new C_PvPAttackResult();
		c_PvPAttackResult.RequestResult = proto.result;
		return c_PvPAttackResult;
	}

	public static C_PvPOpponentBrief S2C_Build_PvPOpponentBrief(PvPOpponentBriefProto proto)
	{
		C_PvPOpponentBrief c_PvPOpponentBrief = new C_PvPOpponentBrief();
		return c_PvPOpponentBrief;
	}

	public static C_PvPReward S2C_Build_PvPReward(PvPRewardProto proto)
	{
		C_PvPReward c_PvPReward = new C_PvPReward();
		return c_PvPReward;
	}

	public static C_RaidbossKillRankList S2C_Build_RaidbossKillRankList(RaidbossKillRankListProto proto)
	{
		C_RaidbossKillRankList c_RaidbossKillRankList = new C_RaidbossKillRankList();
		return c_RaidbossKillRankList;
	}

	public static C_RaidbossScoreStatistic S2C_Build_RaidbossScoreStatistic(RaidbossScoreStatisticProto proto)
	{
		C_RaidbossScoreStatistic c_RaidbossScoreStatistic = new C_RaidbossScoreStatistic();
		return c_RaidbossScoreStatistic;
	}

	public static C_RaidpvpMaxContWinRankList S2C_Build_RaidpvpMaxContWinRankList(RaidpvpMaxContWinRankListProto proto)
	{
		C_RaidpvpMaxContWinRankList c_RaidpvpMaxContWinRankList = new C_RaidpvpMaxContWinRankList();
		return c_RaidpvpMaxContWinRankList;
	}

	public static C_RaidpvpScoreStatistic S2C_Build_RaidpvpScoreStatistic(RaidpvpScoreStatisticProto proto)
	{
		C_RaidpvpScoreStatistic c_RaidpvpScoreStatistic = new C_RaidpvpScoreStatistic();
		return c_RaidpvpScoreStatistic;
	}

	public static C_RankList S2C_Build_RankList(RankListProto proto)
	{
		C_RankList c_RankList = new C_RankList();
		return c_RankList;
	}

	public static C_ScuffleContWinChange S2C_Build_ScuffleContWinChange(ScuffleContWinChangeProto proto)
	{
		C_ScuffleContWinChange c_ScuffleContWinChange = new C_ScuffleContWinChange();
		return c_ScuffleContWinChange;
	}

	public static C_ScuffleContWinRankList S2C_Build_ScuffleContWinRankList(ScuffleContWinRankListProto proto)
	{
		C_ScuffleContWinRankList c_ScuffleContWinRankList = new C_ScuffleContWinRankList();
		return c_ScuffleContWinRankList;
	}

	public static C_ScuffleContWinReward S2C_Build_ScuffleContWinReward(ScuffleContWinRewardProto proto)
	{
		C_ScuffleContWinReward c_ScuffleContWinReward = new C_ScuffleContWinReward();
		return c_ScuffleContWinReward;
	}

	public static C_ScuffleStageOption S2C_Build_ScuffleStageOption(ScuffleStageOptionProto proto)
	{
		C_ScuffleStageOption c_ScuffleStageOption = new C_ScuffleStageOption();
		return c_ScuffleStageOption;
	}

	public static C_TreasureHunterLevelChange S2C_Build_TreasureHunterLevelChange(TreasureHunterLevelChangeProto proto)
	{
		C_TreasureHunterLevelChange c_TreasureHunterLevelChange = new C_TreasureHunterLevelChange();
		return c_TreasureHunterLevelChange;
	}

	public static C_TreasureScoreStatistic S2C_Build_TreasureScoreStatistic(TreasureScoreStatisticProto proto)
	{
		C_TreasureScoreStatistic c_TreasureScoreStatistic = new C_TreasureScoreStatistic();
		return c_TreasureScoreStatistic;
	}

	public static C_TreasureStageOption S2C_Build_TreasureStageOption(TreasureStageOptionProto proto)
	{
		C_TreasureStageOption c_TreasureStageOption = new C_TreasureStageOption();
		return c_TreasureStageOption;
	}

	public static C_TreasureTotalLevelRankList S2C_Build_TreasureTotalLevelRankList(TreasureTotalLevelRankListProto proto)
	{
		C_TreasureTotalLevelRankList c_TreasureTotalLevelRankList = new C_TreasureTotalLevelRankList();
		return c_TreasureTotalLevelRankList;
	}

	public static C_TreasureTreasureLevelPieceNumChange S2C_Build_TreasureTreasureLevelPieceNumChange(TreasureTreasureLevelPieceNumChangeProto proto)
	{
		C_TreasureTreasureLevelPieceNumChange c_TreasureTreasureLevelPieceNumChange = new C_TreasureTreasureLevelPieceNumChange();
		return c_TreasureTreasureLevelPieceNumChange;
	}

	public static C_RechargeReward S2C_Build_RechargeReward(RechargeRewardProto proto)
	{
		C_RechargeReward c_RechargeReward = new C_RechargeReward();
		return c_RechargeReward;
	}

	public static C_RechargeStaticInfo S2C_Build_RechargeStaticInfo(RechargeStaticInfoProto proto)
	{
		C_RechargeStaticInfo c_RechargeStaticInfo = new C_RechargeStaticInfo();
		return c_RechargeStaticInfo;
	}

	public static C_RefreshShopResponse S2C_BuildRefreshShop(RefreshShopResponseProto proto)
	{
		C_RefreshShopResponse c_RefreshShopResponse = new C_RefreshShopResponse();
		return c_RefreshShopResponse;
	}

	public static C_StoreProductRefresh S2C_Build_StoreProductRefresh(StoreProductRefreshProto proto)
	{
		C_StoreProductRefresh c_StoreProductRefresh = new C_StoreProductRefresh();
		return c_StoreProductRefresh;
	}

	public static C_VitalityChange S2C_Build_VitalityChange(VitalityChangeProto proto)
	{
		C_VitalityChange c_VitalityChange = new C_VitalityChange();
		return c_VitalityChange;
	}

	public static C_Notice S2C_Build_Notice(NoticeProto proto)
	{
		C_Notice c_Notice = new C_Notice();
		return c_Notice;
	}

	public static C_MysteryStore S2C_Build_MysteryStore(MysteryStoreProto proto)
	{
		C_MysteryStore c_MysteryStore = new C_MysteryStore();
		return c_MysteryStore;
	}

	public static C_MysteryStoreBuyResult S2C_Build_MysteryStoreBuyResult(MysteryStoreBuyResultProto proto)
	{
		C_MysteryStoreBuyResult c_MysteryStoreBuyResult = new C_MysteryStoreBuyResult();
		return c_MysteryStoreBuyResult;
	}

	public static C_MysteryStoreRefreshResult S2C_Build_MysteryRefreshResult(MysteryStoreRefreshResultProto proto)
	{
		C_MysteryStoreRefreshResult c_MysteryStoreRefreshResult = new C_MysteryStoreRefreshResult();
		return c_MysteryStoreRefreshResult;
	}

	public static C_MonsterKillInfo S2C_BuildMonsterKillInfo(MonsterKillProto proto)
	{
		C_MonsterKillInfo c_MonsterKillInfo = new C_MonsterKillInfo();
		return c_MonsterKillInfo;
	}

	/// <summary>
	/// The opened-stage detail is optional and goes through S2C_Build_NormalStageOpenInfo, which
	/// also works out its long ID; the other fields are plain copies placed around it.
	/// </summary>
	public static C_NormalStage S2C_Build_NormalStage(NormalStageProto proto)
	{
		C_NormalStage c_NormalStage = new C_NormalStage();
		c_NormalStage.currentStageID = proto.currentStageId;
		if (proto.openedStageDetail != null)
		{
			c_NormalStage.opendStageDetail = S2C_Build_NormalStageOpenInfo(proto.openedStageDetail);
		}
		c_NormalStage.level = proto.level;
		c_NormalStage.bossID = proto.bossId;
		c_NormalStage.progress = proto.progress;
		c_NormalStage.difficulty = proto.difficulty;
		return c_NormalStage;
	}

	/// <summary>
	/// Scalars are copied first, then every enemy entry is built through
	/// S2C_Build_NormalStageDetail; recentFightingEnemyID and recentProgress are copied last and do
	/// not depend on the list.
	/// </summary>
	public static C_NormalStageBrief S2C_Build_NormalStageBrief(NormalStageBriefProto proto)
	{
		C_NormalStageBrief c_NormalStageBrief = new C_NormalStageBrief();
		c_NormalStageBrief.result = proto.result;
		c_NormalStageBrief.stageID = proto.stageId;
		c_NormalStageBrief.stageType = proto.stageType;
		c_NormalStageBrief.level = proto.level;
		c_NormalStageBrief.bossID = proto.bossId;
		c_NormalStageBrief.progress = proto.progress;
		c_NormalStageBrief.difficulty = proto.difficulty;
		c_NormalStageBrief.rankID = proto.rankId;
		// The server's enemies replace the placeholder ones the constructor makes.
		c_NormalStageBrief.normalStageDetailList = new List<C_NormalStageDetail>();
		for (int i = 0; i < proto.details.Count; i++)
		{
			c_NormalStageBrief.normalStageDetailList.Add(S2C_Build_NormalStageDetail(proto.details[i]));
		}
		c_NormalStageBrief.recentFightingEnemyID = proto.recentFightingEnemyId;
		c_NormalStageBrief.recentProgress = proto.recentProgress;
		return c_NormalStageBrief;
	}

	/// <summary>
	/// One enemy entry with its drops. The stage brief, stage completion and stage step replies all
	/// use this builder, so a change here affects all three.
	/// </summary>
	public static C_NormalStageDetail S2C_Build_NormalStageDetail(NormalStageDetailProto proto)
	{
		C_NormalStageDetail c_NormalStageDetail = new C_NormalStageDetail();
		c_NormalStageDetail.process = proto.process;
		c_NormalStageDetail.enemyID = proto.enemyId;
		c_NormalStageDetail.enemyPrefixID = proto.enemyPrefixId;
		// A new list is made before filling, so itemlist holds only this entry's items even if the
		// constructor made one.
		c_NormalStageDetail.itemlist = new List<C_Item>();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_NormalStageDetail.itemlist.Add(S2C_Build_Item(proto.items[i]));
		}
		c_NormalStageDetail.enemyLevel = proto.enemyLevel;
		c_NormalStageDetail.gold = proto.gold;
		c_NormalStageDetail.exp = proto.exp;
		c_NormalStageDetail.type = proto.type;
		return c_NormalStageDetail;
	}

	/// <summary>
	/// Each detail is built by the same S2C_Build_NormalStageDetail as in the brief, but here it is
	/// appended to the constructor's detailList rather than to a list created in this method.
	/// </summary>
	public static C_StageComplete S2C_Build_StageComplete(StageCompleteProto proto)
	{
		C_StageComplete c_StageComplete = new C_StageComplete();
		c_StageComplete.result = proto.result;
		c_StageComplete.stageID = proto.stageId;
		for (int i = 0; i < proto.details.Count; i++)
		{
			c_StageComplete.detailList.Add(S2C_Build_NormalStageDetail(proto.details[i]));
		}
		return c_StageComplete;
	}

	/// <summary>
	/// A step can bring a master level-up, the current enemy detail and the next enemy detail. Each
	/// is optional and tested separately, while currentStageID, rankID, progress and nextProcessID
	/// are always copied.
	/// </summary>
	public static C_StageStep S2C_Build_StageStep(StageStepProto proto)
	{
		C_StageStep c_StageStep = new C_StageStep();
		c_StageStep.result = proto.result;
		c_StageStep.currentStageID = proto.currentStageId;
		c_StageStep.rankID = proto.rankId;
		c_StageStep.progress = proto.progress;
		if (proto.heroLevelUp != null)
		{
			c_StageStep.heroLevelUp = S2C_Build_MasterLevelUp(proto.heroLevelUp);
		}
		if (proto.detail != null)
		{
			c_StageStep.detail = S2C_Build_NormalStageDetail(proto.detail);
		}
		c_StageStep.nextProcessID = proto.nextProcessId;
		if (proto.nextDetail != null)
		{
			c_StageStep.nextDetail = S2C_Build_NormalStageDetail(proto.nextDetail);
		}
		return c_StageStep;
	}

	/// <summary>
	/// Old and new level and exp are copied together with increaseExp. IsLevelUp is taken from the
	/// server, not worked out here from the levels: OldLevel 10 and NewLevel 11 still give whatever
	/// isLevelUp the reply holds.
	/// </summary>
	public static C_MasterLevelUp S2C_Build_MasterLevelUp(MasterLevelUpProto proto)
	{
		C_MasterLevelUp c_MasterLevelUp = new C_MasterLevelUp();
		c_MasterLevelUp.IsLevelUp = proto.isLevelUp;
		c_MasterLevelUp.OldLevel = proto.oldLevel;
		c_MasterLevelUp.NewLevel = proto.newLevel;
		c_MasterLevelUp.OldExp = proto.oldExp;
		c_MasterLevelUp.NewExp = proto.newExp;
		c_MasterLevelUp.increaseExp = proto.increaseExp;
		return c_MasterLevelUp;
	}

	/// <summary>
	/// Boss stage brief: the same fields as an enemy detail plus stage, rank and difficulty, with
	/// the items appended to the constructor's itemList.
	/// </summary>
	public static C_BossStageBrief S2C_Build_StageBossInfo(StageBossBattleInfoProto proto)
	{
		C_BossStageBrief c_BossStageBrief = new C_BossStageBrief();
		c_BossStageBrief.result = proto.result;
		c_BossStageBrief.stageID = proto.stageId;
		c_BossStageBrief.rankID = proto.rankId;
		c_BossStageBrief.difficulty = proto.difficulty;
		c_BossStageBrief.enemyID = proto.enemyId;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_BossStageBrief.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		c_BossStageBrief.enemyLevel = proto.enemyLevel;
		c_BossStageBrief.gold = proto.gold;
		c_BossStageBrief.exp = proto.exp;
		return c_BossStageBrief;
	}

	/// <summary>
	/// Twelve scalars and nothing nested; the next big-stage, small-stage and rank IDs are copied
	/// together, so the caller gets the next position in one object.
	/// </summary>
	public static C_StageBossBattleResult S2C_Build_StageBossBattleResult(StageBossBattleResultProto proto)
	{
		C_StageBossBattleResult c_StageBossBattleResult = new C_StageBossBattleResult();
		c_StageBossBattleResult.result = proto.result;
		c_StageBossBattleResult.stageID = proto.stageId;
		c_StageBossBattleResult.rankID = proto.rankId;
		c_StageBossBattleResult.nextBigStageID = proto.nextBigStageId;
		c_StageBossBattleResult.nextSmallStageID = proto.nextSmallStageId;
		c_StageBossBattleResult.nextRankID = proto.nextRankId;
		c_StageBossBattleResult.battleTimes = proto.battleTimes;
		c_StageBossBattleResult.stageTimes = proto.stageTimes;
		c_StageBossBattleResult.star = proto.star;
		c_StageBossBattleResult.maxStar = proto.maxStar;
		c_StageBossBattleResult.lastChallengeFailTime = proto.lastChallengeFailTime;
		c_StageBossBattleResult.hardStageFailTimesToday = proto.hardStageFailTimesToday;
		return c_StageBossBattleResult;
	}

	/// <summary>
	/// Boss clear: itemList is replaced with a fresh list before the items are appended, so only
	/// this reply's drops remain.
	/// </summary>
	public static C_StageBossClearResult S2C_Build_StageBossClearResult(StageBossClearResultProto proto)
	{
		C_StageBossClearResult c_StageBossClearResult = new C_StageBossClearResult();
		c_StageBossClearResult.result = proto.result;
		c_StageBossClearResult.stageID = proto.stageId;
		c_StageBossClearResult.rankID = proto.rankId;
		c_StageBossClearResult.battleTimes = proto.battleTimes;
		c_StageBossClearResult.bossID = proto.bossId;
		c_StageBossClearResult.bossLevel = proto.bossLevel;
		c_StageBossClearResult.gold = proto.gold;
		c_StageBossClearResult.exp = proto.exp;
		c_StageBossClearResult.stageTimes = proto.stageTimes;
		c_StageBossClearResult.itemList = new List<C_Item>();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_StageBossClearResult.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_StageBossClearResult;
	}

	/// <summary>
	/// PVE begin: stage, rank and progress are copied together with the seed, which is passed on
	/// unchanged.
	/// </summary>
	public static C_StagePVEBeginResponse S2C_BuildStagePVEBeginResponse(StagePveBeginResponseProto proto)
	{
		C_StagePVEBeginResponse c_StagePVEBeginResponse = new C_StagePVEBeginResponse();
		c_StagePVEBeginResponse.result = proto.result;
		c_StagePVEBeginResponse.stageID = proto.stageId;
		c_StagePVEBeginResponse.rankID = proto.rankId;
		c_StagePVEBeginResponse.progress = proto.progress;
		c_StagePVEBeginResponse.seed = proto.seed;
		return c_StagePVEBeginResponse;
	}

	/// <summary>
	/// The block message carries no enemy, boss, PvP or player part: Enemy, Boss, PvpBrief and
	/// PlayerInfo stay null.
	/// </summary>
	public static C_StageBlock S2C_Build_StageBlock(StageBlockProto proto)
	{
		C_StageBlock c_StageBlock = new C_StageBlock();
		c_StageBlock.Index = proto.index;
		// Cast without checking, as with reward types: a type number EVENT_TYPE does not name
		// becomes an unnamed value, not an error.
		c_StageBlock.Type = (EVENT_TYPE)proto.type;
		c_StageBlock.ContentID = proto.contentId;
		c_StageBlock.Seed = proto.seed;
		if (proto.reward != null)
		{
			c_StageBlock.Reward = S2C_Build_Reward(proto.reward);
		}
		if (proto.staminaChange != null)
		{
			c_StageBlock.StaminaChange = S2C_Build_StaminaChange(proto.staminaChange);
		}
		// The elite percentages are appended to the list the constructor made, keeping the proto's
		// order.
		c_StageBlock.EliteAPct.AddRange(proto.eliteAPct);
		c_StageBlock.EmptyBlockExp = proto.emptyBlockExp;
		if (proto.levelUpMaster != null)
		{
			c_StageBlock.LevelUpMaster = S2C_Build_MasterLevelUp(proto.levelUpMaster);
		}
		return c_StageBlock;
	}

	/// <summary>
	/// The result carries no card level-ups: LevelUpCards stays null.
	/// </summary>
	public static C_PveBattleResult S2C_Build_PveBattleResult(PveBattleResultProto proto)
	{
		C_PveBattleResult c_PveBattleResult = new C_PveBattleResult();
		c_PveBattleResult.Winner = proto.winner;
		c_PveBattleResult.ExpGain.AddRange(proto.expGain);
		c_PveBattleResult.Energy = proto.energy;
		c_PveBattleResult.DropCardId = proto.dropCardId;
		c_PveBattleResult.CatchRate = proto.catchRate;
		c_PveBattleResult.SurpriseBossId = proto.surpriseBossId;
		// Each card's current HP arrives as a key/value proto and is wrapped by S2C_Build_KeyPair
		// into a C_KeyPair, appended in server order.
		for (int i = 0; i < proto.cardCurHps.Count; i++)
		{
			c_PveBattleResult.CardCurHps.Add(S2C_Build_KeyPair(proto.cardCurHps[i]));
		}
		if (proto.levelUpMaster != null)
		{
			c_PveBattleResult.LevelUpMaster = S2C_Build_MasterLevelUp(proto.levelUpMaster);
		}
		return c_PveBattleResult;
	}

	/// <summary>
	/// Skill-battle entry: hit count, damage and current rank are copied, and reward gets a new
	/// list filled from proto.reward.
	/// </summary>
	public static C_SkillBattleEnterResponse S2C_BuildSkillBattleEnterResponse(SkillProto proto)
	{
		C_SkillBattleEnterResponse c_SkillBattleEnterResponse = new C_SkillBattleEnterResponse();
		c_SkillBattleEnterResponse.hitNum = proto.hitNum;
		c_SkillBattleEnterResponse.damage = proto.damage;
		c_SkillBattleEnterResponse.curRank = proto.curRank;
		c_SkillBattleEnterResponse.reward = new List<C_Item>();
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_SkillBattleEnterResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_SkillBattleEnterResponse;
	}

	/// <summary>
	/// A new bossInfo list is made, then each boss is built by S2C_Build_SkillBoss in server order.
	/// </summary>
	public static C_SkillBattleBeginResponse S2C_BuildSkillBattleStartResponse(SkillBattleBeginResponseProto proto)
	{
		C_SkillBattleBeginResponse c_SkillBattleBeginResponse = new C_SkillBattleBeginResponse();
		c_SkillBattleBeginResponse.result = proto.result;
		c_SkillBattleBeginResponse.bossInfo = new List<SkillBossInfo>();
		for (int i = 0; i < proto.bossInfo.Count; i++)
		{
			c_SkillBattleBeginResponse.bossInfo.Add(S2C_Build_SkillBoss(proto.bossInfo[i]));
		}
		return c_SkillBattleBeginResponse;
	}

	/// <summary>
	/// Battle end: hitNum, damage and rank are copied with the result, with nothing nested.
	/// </summary>
	public static C_SkillBattleEndResponse S2C_BuildSkillBattleEndResponse(SkillBattleEndResponseProto proto)
	{
		C_SkillBattleEndResponse c_SkillBattleEndResponse = new C_SkillBattleEndResponse();
		c_SkillBattleEndResponse.result = proto.result;
		c_SkillBattleEndResponse.hitNum = proto.hitNum;
		c_SkillBattleEndResponse.damage = proto.damage;
		c_SkillBattleEndResponse.rank = proto.rank;
		return c_SkillBattleEndResponse;
	}

	/// <summary>
	/// The wave is optional and built with S2C_BuildSurvivorWaveInfo, the same builder as the trial
	/// end reply.
	/// </summary>
	public static C_SurvivorTrialBeginResponse S2C_BuildSurvivorTrialBeginResponse(SurvivalBattleBeginResponseProto proto)
	{
		C_SurvivorTrialBeginResponse c_SurvivorTrialBeginResponse = new C_SurvivorTrialBeginResponse();
		c_SurvivorTrialBeginResponse.result = proto.result;
		if (proto.wave != null)
		{
			c_SurvivorTrialBeginResponse.wave = S2C_BuildSurvivorWaveInfo(proto.wave);
		}
		return c_SurvivorTrialBeginResponse;
	}

	/// <summary>
	/// Wave info is a straight copy of six IDs and the difficulty; both the begin and end replies
	/// reach it.
	/// </summary>
	public static C_SurvivorWaveInfo S2C_BuildSurvivorWaveInfo(SurvivalWaveProto proto)
	{
		C_SurvivorWaveInfo c_SurvivorWaveInfo = new C_SurvivorWaveInfo();
		c_SurvivorWaveInfo.waveID = proto.waveId;
		c_SurvivorWaveInfo.bossID = proto.bossId;
		c_SurvivorWaveInfo.prefixID = proto.prefixId;
		c_SurvivorWaveInfo.addSkillID = proto.addSkillId;
		c_SurvivorWaveInfo.difficulty = proto.difficulty;
		c_SurvivorWaveInfo.altarID = proto.altarId;
		return c_SurvivorWaveInfo;
	}

	/// <summary>
	/// rankType is set once for the list, then each row goes through S2C_BuildRankListDetail,
	/// appended in rank-list order.
	/// </summary>
	public static C_RankListResponse S2C_BuildRankListResponse(RankListResponseProto proto)
	{
		C_RankListResponse c_RankListResponse = new C_RankListResponse();
		c_RankListResponse.rankType = proto.rankType;
		for (int i = 0; i < proto.details.Count; i++)
		{
			c_RankListResponse.rankListDetailList.Add(S2C_BuildRankListDetail(proto.details[i]));
		}
		return c_RankListResponse;
	}

	/// <summary>
	/// One rank row: identity and combat stats are copied field by field, the reward only when
	/// rewardItems is present, and each retinue through S2C_BuildArenaRetinueInfo.
	/// </summary>
	public static C_RankListResponseDetail S2C_BuildRankListDetail(RankListDetailProto proto)
	{
		C_RankListResponseDetail c_RankListResponseDetail = new C_RankListResponseDetail();
		c_RankListResponseDetail.rank = proto.rank;
		c_RankListResponseDetail.playerID = proto.playerId;
		c_RankListResponseDetail.playerName = proto.playerName;
		c_RankListResponseDetail.playerLevel = proto.playerLevel;
		c_RankListResponseDetail.playerIcon = proto.playerIcon;
		c_RankListResponseDetail.reborns = proto.reborns;
		c_RankListResponseDetail.hitNum = proto.hitNum;
		c_RankListResponseDetail.damage = proto.damage;
		c_RankListResponseDetail.battlePower = proto.battlePower;
		c_RankListResponseDetail.hp = proto.hp;
		c_RankListResponseDetail.clickDamage = proto.clickDamage;
		c_RankListResponseDetail.reduceDamage = proto.reduceDamage;
		c_RankListResponseDetail.dps = proto.dps;
		c_RankListResponseDetail.hpps = proto.hpps;
		c_RankListResponseDetail.criticalRate = proto.criticalRate;
		c_RankListResponseDetail.criticalDamage = proto.criticalDamage;
		c_RankListResponseDetail.parryRate = proto.parryRate;
		c_RankListResponseDetail.parryDamage = proto.parryDamage;
		if (proto.rewardItems != null)
		{
			c_RankListResponseDetail.rewardItems = S2C_Build_Reward(proto.rewardItems);
		}
		c_RankListResponseDetail.isMale = proto.isMale;
		for (int i = 0; i < proto.retinueInfo.Count; i++)
		{
			c_RankListResponseDetail.arenaRetinueInfoList.Add(S2C_BuildArenaRetinueInfo(proto.retinueInfo[i]));
		}
		return c_RankListResponseDetail;
	}

	/// <summary>
	/// A store holds two separate lists, card bags and plain items, each built by its own builder
	/// and kept in server order.
	/// </summary>
	public static C_Store S2C_Build_Store(StoreProto proto)
	{
		C_Store c_Store = new C_Store();
		c_Store.StoreType = proto.storeType;
		for (int i = 0; i < proto.cardBags.Count; i++)
		{
			c_Store.CardBags.Add(S2C_Build_StoreCardBag(proto.cardBags[i]));
		}
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_Store.Items.Add(S2C_Build_StoreItem(proto.items[i]));
		}
		return c_Store;
	}

	public static C_StoreCardBag S2C_Build_StoreCardBag(StoreCardBagProto proto)
	{
		C_StoreCardBag c_StoreCardBag = new C_StoreCardBag();
		c_StoreCardBag.CardBagID = proto.cardBagId;
		c_StoreCardBag.Name = proto.name;
		c_StoreCardBag.Desc = proto.desc;
		c_StoreCardBag.BuyNumLeft = proto.buyNumLeft;
		c_StoreCardBag.BuyTimeLeft = proto.buyTimeLeft;
		c_StoreCardBag.RefreshType = proto.refreshType;
		c_StoreCardBag.ConsumeItemID = proto.consumeItemId;
		c_StoreCardBag.DiamondPrice = proto.diamondPrice;
		c_StoreCardBag.MultiDrawNum = proto.multiDrawNum;
		c_StoreCardBag.MultiDrawPrice = proto.multiDrawPrice;
		c_StoreCardBag.SalesInfo = proto.salesInfo;
		c_StoreCardBag.Status = proto.status;
		c_StoreCardBag.IconType = proto.iconType;
		c_StoreCardBag.IconName = proto.iconName;
		c_StoreCardBag.IconBorder = proto.iconBorder;
		c_StoreCardBag.BgID = proto.bgId;
		c_StoreCardBag.BuyNumTotal = proto.buyNumTotal;
		c_StoreCardBag.priority = proto.priority;
		// The shown cards are appended in one AddRange onto the constructor's ShowCards list.
		c_StoreCardBag.ShowCards.AddRange(proto.showCards);
		return c_StoreCardBag;
	}

	/// <summary>
	/// Store item: straight copy of price, stock, refresh and display fields, with nothing nested.
	/// </summary>
	public static C_StoreItem S2C_Build_StoreItem(StoreItemProto proto)
	{
		C_StoreItem c_StoreItem = new C_StoreItem();
		c_StoreItem.ItemID = proto.itemId;
		c_StoreItem.Name = proto.name;
		c_StoreItem.Desc = proto.desc;
		c_StoreItem.BuyNumLeft = proto.buyNumLeft;
		c_StoreItem.BuyTimeLeft = proto.buyTimeLeft;
		c_StoreItem.RefreshType = proto.refreshType;
		c_StoreItem.Price = proto.price;
		c_StoreItem.OriginalPrice = proto.originalPrice;
		c_StoreItem.MultiBuyNum = proto.multiBuyNum;
		c_StoreItem.MultiBuyPrice = proto.multiBuyPrice;
		c_StoreItem.SalesInfo = proto.salesInfo;
		c_StoreItem.Status = proto.status;
		c_StoreItem.IconName = proto.iconName;
		c_StoreItem.IconBorder = proto.iconBorder;
		c_StoreItem.BgID = proto.bgId;
		c_StoreItem.BuyNumTotal = proto.buyNumTotal;
		c_StoreItem.priority = proto.priority;
		return c_StoreItem;
	}

	public static C_BuyCardBagResult S2C_Build_StoreCardDrawed(StoreBuyCardBagResultProto proto)
	{
		C_BuyCardBagResult c_BuyCardBagResult = new C_BuyCardBagResult();
		c_BuyCardBagResult.result = proto.result;
		c_BuyCardBagResult.productID = proto.productId;
		c_BuyCardBagResult.buyNumLeft = proto.buyNumLeft;
		// A new List<int> replaces the constructor's before AddRange, so only this draw's card IDs
		// remain. Duplicates are kept: cardIds 7, 7, 12 gives three entries.
		c_BuyCardBagResult.cardIDList = new List<int>();
		c_BuyCardBagResult.cardIDList.AddRange(proto.cardIds);
		return c_BuyCardBagResult;
	}

	/// <summary>
	/// wantedList and shareList both go through S2C_BuildWantedBoss, and rewardList through
	/// S2C_Build_WantedReward. alreadyGot is appended to alreadyGotList, and the two counters are
	/// copied last.
	/// </summary>
	public static C_Wanted S2C_Build_Wanted(WantedProto proto)
	{
		C_Wanted c_Wanted = new C_Wanted();
		for (int i = 0; i < proto.wantedList.Count; i++)
		{
			c_Wanted.wantedList.Add(S2C_BuildWantedBoss(proto.wantedList[i]));
		}
		for (int i = 0; i < proto.shareList.Count; i++)
		{
			c_Wanted.shareList.Add(S2C_BuildWantedBoss(proto.shareList[i]));
		}
		for (int i = 0; i < proto.rewardList.Count; i++)
		{
			c_Wanted.rewardList.Add(S2C_Build_WantedReward(proto.rewardList[i]));
		}
		c_Wanted.alreadyGotList.AddRange(proto.alreadyGot);
		c_Wanted.diamondTimes = proto.diamondTimes;
		c_Wanted.killNum = proto.killNum;
		return c_Wanted;
	}

	/// <summary>
	/// One wanted reward tier: its ID, its items built one by one with S2C_Build_Item, and the
	/// killNum it belongs to.
	/// </summary>
	public static C_WantedReward S2C_Build_WantedReward(WantedRewardProto proto)
	{
		C_WantedReward c_WantedReward = new C_WantedReward();
		c_WantedReward.id = proto.id;
		for (int i = 0; i < proto.rewards.Count; i++)
		{
			c_WantedReward.rewards.Add(S2C_Build_Item(proto.rewards[i]));
		}
		c_WantedReward.killNum = proto.killNum;
		return c_WantedReward;
	}

	/// <summary>
	/// Straight copy of one wanted boss; S2C_Build_WantedBattleBegin uses this builder for its
	/// optional bossInfo.
	/// </summary>
	public static C_WantedBossInfo S2C_Build_WantedBossInfo(WantedBossInfoProto proto)
	{
		C_WantedBossInfo c_WantedBossInfo = new C_WantedBossInfo();
		c_WantedBossInfo.instanceID = proto.instanceId;
		c_WantedBossInfo.bossID = proto.bossId;
		c_WantedBossInfo.level = proto.level;
		c_WantedBossInfo.curHp = proto.curHp;
		c_WantedBossInfo.quality = proto.quality;
		c_WantedBossInfo.finderID = proto.finderId;
		c_WantedBossInfo.finderName = proto.finderName;
		c_WantedBossInfo.hasShared = proto.hasShared;
		c_WantedBossInfo.difficulty = proto.difficulty;
		c_WantedBossInfo.multiValue = proto.multiValue;
		return c_WantedBossInfo;
	}

	/// <summary>
	/// Refresh reply: the result code and isAuto are copied, then each boss goes through the same
	/// S2C_BuildWantedBoss as the full wanted list.
	/// </summary>
	public static C_RefreshWanted S2C_Build_RefreshWanted(WantedRefreshResponseProto proto)
	{
		C_RefreshWanted c_RefreshWanted = new C_RefreshWanted();
		c_RefreshWanted.result = proto.result;
		c_RefreshWanted.isAuto = proto.isAuto;
		for (int i = 0; i < proto.wantedList.Count; i++)
		{
			c_RefreshWanted.wantedList.Add(S2C_BuildWantedBoss(proto.wantedList[i]));
		}
		return c_RefreshWanted;
	}

	/// <summary>
	/// Battle begin: the boss is built only when bossInfo is present.
	/// </summary>
	public static C_WantedBattleBegin S2C_Build_WantedBattleBegin(WantedBattleBeginResponseProto proto)
	{
		C_WantedBattleBegin c_WantedBattleBegin = new C_WantedBattleBegin();
		c_WantedBattleBegin.result = proto.result;
		c_WantedBattleBegin.battleType = proto.battleType;
		if (proto.bossInfo != null)
		{
			c_WantedBattleBegin.bossInfo = S2C_Build_WantedBossInfo(proto.bossInfo);
		}
		return c_WantedBattleBegin;
	}

	/// <summary>
	/// Names change on the way in: instanId becomes instanceID, curHP becomes bossCurHp and
	/// playerCurHP becomes playerHp. The four rewards are single optional items, each built only
	/// when sent.
	/// </summary>
	public static C_WantedBattleEnd S2C_Build_WantedBattleEnd(WantedBattleEndResponseProto proto)
	{
		C_WantedBattleEnd c_WantedBattleEnd = new C_WantedBattleEnd();
		c_WantedBattleEnd.result = proto.result;
		c_WantedBattleEnd.instanceID = proto.instanId;
		c_WantedBattleEnd.hasShared = proto.hasShared;
		c_WantedBattleEnd.bossCurHp = proto.curHP;
		c_WantedBattleEnd.finderID = proto.finderId;
		if (proto.findReward != null)
		{
			c_WantedBattleEnd.findReward = S2C_Build_Item(proto.findReward);
		}
		if (proto.attackReward != null)
		{
			c_WantedBattleEnd.attackReward = S2C_Build_Item(proto.attackReward);
		}
		if (proto.killReward != null)
		{
			c_WantedBattleEnd.killReward = S2C_Build_Item(proto.killReward);
		}
		if (proto.attendReward != null)
		{
			c_WantedBattleEnd.attendReward = S2C_Build_Item(proto.attendReward);
		}
		c_WantedBattleEnd.playerHp = proto.playerCurHP;
		c_WantedBattleEnd.killNum = proto.killNum;
		return c_WantedBattleEnd;
	}

	/// <summary>
	/// The damage reward is a whole wanted-reward tier, built only when present.
	/// </summary>
	public static C_WantedDamageReward S2C_Build_WantedDamageReward(WantedDamageRewardResponseProto proto)
	{
		C_WantedDamageReward c_WantedDamageReward = new C_WantedDamageReward();
		c_WantedDamageReward.result = proto.result;
		if (proto.reward != null)
		{
			c_WantedDamageReward.reward = S2C_Build_WantedReward(proto.reward);
		}
		return c_WantedDamageReward;
	}

	/// <summary>
	/// The union state for this player; unionApplyIds are appended to the constructor's
	/// unionApplyIDList.
	/// </summary>
	public static C_UnionInfo S2C_Build_UnionInfo(UnionInfoProto proto)
	{
		C_UnionInfo c_UnionInfo = new C_UnionInfo();
		c_UnionInfo.unionGold = proto.unionGold;
		c_UnionInfo.unionID = proto.unionId;
		c_UnionInfo.lastQuitTime = proto.lastQuitTime;
		c_UnionInfo.bossChallengeTimes = proto.bossChallengeTimes;
		c_UnionInfo.bossBoxClaimed = proto.bossBoxClaimed;
		c_UnionInfo.bossUnionGoldClaimed = proto.bossUnionGoldClaimed;
		c_UnionInfo.unionApplyIDList.AddRange(proto.unionApplyIds);
		return c_UnionInfo;
	}

	/// <summary>
	/// One member row, copied field by field; the detail builder uses it for both members and join
	/// requests.
	/// </summary>
	public static C_UnionMemeber S2C_BuildUnionMember(UnionMemberProto proto)
	{
		C_UnionMemeber c_UnionMemeber = new C_UnionMemeber();
		c_UnionMemeber.id = proto.id;
		c_UnionMemeber.type = proto.type;
		c_UnionMemeber.lastOnlineTime = proto.lastOnlineTime;
		c_UnionMemeber.name = proto.name;
		c_UnionMemeber.lv = proto.lv;
		c_UnionMemeber.reborns = proto.reborns;
		c_UnionMemeber.icon = proto.icon;
		c_UnionMemeber.isMale = proto.isMale;
		c_UnionMemeber.lastDonateTime = proto.lastDonateTime;
		return c_UnionMemeber;
	}

	/// <summary>
	/// Summary used by both the union list and the search reply, so the two show the same fields.
	/// </summary>
	public static C_UnionSummary S2C_BuildUnionSummary(UnionSummaryProto proto)
	{
		C_UnionSummary c_UnionSummary = new C_UnionSummary();
		c_UnionSummary.id = proto.id;
		c_UnionSummary.unionName = proto.unionName;
		c_UnionSummary.unionLevel = proto.unionLevel;
		c_UnionSummary.unionIcon = proto.unionIcon;
		c_UnionSummary.recruit = proto.recruit;
		c_UnionSummary.unionExp = proto.unionExp;
		c_UnionSummary.num = proto.num;
		c_UnionSummary.guildMasterName = proto.guildMasterName;
		return c_UnionSummary;
	}

	/// <summary>
	/// members and requestMembers are built by the same S2C_BuildUnionMember into two separate
	/// lists; an entry's list is the only thing telling a member from a request.
	/// </summary>
	public static C_UnionDetail S2C_BuildUnionDetail(UnionDetailProto proto)
	{
		C_UnionDetail c_UnionDetail = new C_UnionDetail();
		c_UnionDetail.id = proto.id;
		c_UnionDetail.unionName = proto.unionName;
		c_UnionDetail.unionLevel = proto.unionLevel;
		c_UnionDetail.unionIcon = proto.unionIcon;
		c_UnionDetail.recruitment = proto.recruitment;
		c_UnionDetail.notice = proto.notice;
		c_UnionDetail.unionExp = proto.unionExp;
		for (int i = 0; i < proto.members.Count; i++)
		{
			c_UnionDetail.memberList.Add(S2C_BuildUnionMember(proto.members[i]));
		}
		for (int i = 0; i < proto.requestMembers.Count; i++)
		{
			c_UnionDetail.requestMemeberList.Add(S2C_BuildUnionMember(proto.requestMembers[i]));
		}
		return c_UnionDetail;
	}

	public static C_UnionListResponse S2C_BuildUnionListResponse(UnionListResponseProto proto)
	{
		C_UnionListResponse c_UnionListResponse = new C_UnionListResponse();
		c_UnionListResponse.result = proto.result;
		// A fresh list replaces the constructor's, so the result holds only the unions in this
		// reply.
		c_UnionListResponse.unionSummaryList = new List<C_UnionSummary>();
		for (int i = 0; i < proto.unions.Count; i++)
		{
			c_UnionListResponse.unionSummaryList.Add(S2C_BuildUnionSummary(proto.unions[i]));
		}
		return c_UnionListResponse;
	}

	/// <summary>
	/// The detail is optional; without it unionDetail is not assigned.
	/// </summary>
	public static C_UnionDetailResponse S2C_BuildUnionDetailResponse(UnionDetailResponseProto proto)
	{
		C_UnionDetailResponse c_UnionDetailResponse = new C_UnionDetailResponse();
		c_UnionDetailResponse.result = proto.result;
		if (proto.unionDetail != null)
		{
			c_UnionDetailResponse.unionDetail = S2C_BuildUnionDetail(proto.unionDetail);
		}
		return c_UnionDetailResponse;
	}

	/// <summary>
	/// Create reply: name, icon and the new union's id are copied as sent.
	/// </summary>
	public static C_UnionCreateResponse S2C_BuildUnionCreateResponse(UnionCreateResponseProto proto)
	{
		C_UnionCreateResponse c_UnionCreateResponse = new C_UnionCreateResponse();
		c_UnionCreateResponse.result = proto.result;
		c_UnionCreateResponse.name = proto.name;
		c_UnionCreateResponse.icon = proto.icon;
		c_UnionCreateResponse.id = proto.id;
		return c_UnionCreateResponse;
	}

	/// <summary>
	/// A search returns at most one summary, built only when unionSummary is present.
	/// </summary>
	public static C_UnionSearchResponse S2C_BuildUnionSearchResponse(UnionSearchResponseProto proto)
	{
		C_UnionSearchResponse c_UnionSearchResponse = new C_UnionSearchResponse();
		c_UnionSearchResponse.result = proto.result;
		if (proto.unionSummary != null)
		{
			c_UnionSearchResponse.unionSummary = S2C_BuildUnionSummary(proto.unionSummary);
		}
		return c_UnionSearchResponse;
	}

	/// <summary>
	/// Apply reply: the target id and the action code are copied with the result.
	/// </summary>
	public static C_UnionApplyResponse S2C_BuildUnionApplyResponse(UnionApplyResponseProto proto)
	{
		C_UnionApplyResponse c_UnionApplyResponse = new C_UnionApplyResponse();
		c_UnionApplyResponse.result = proto.result;
		c_UnionApplyResponse.id = proto.id;
		c_UnionApplyResponse.action = proto.action;
		return c_UnionApplyResponse;
	}

	/// <summary>
	/// Here proto.id lands in ID and unionId in unionID, next to the action code.
	/// </summary>
	public static C_UnionApplyProcessResponse S2C_BuildUnionApplyProcessResponse(UnionApplyProcessResponseProto proto)
	{
		C_UnionApplyProcessResponse c_UnionApplyProcessResponse = new C_UnionApplyProcessResponse();
		c_UnionApplyProcessResponse.result = proto.result;
		c_UnionApplyProcessResponse.ID = proto.id;
		c_UnionApplyProcessResponse.action = proto.action;
		c_UnionApplyProcessResponse.unionID = proto.unionId;
		return c_UnionApplyProcessResponse;
	}

	/// <summary>
	/// Info change: manner and content are copied as sent.
	/// </summary>
	public static C_UnionInfoChange S2C_BuildUnionInfoChangeResponse(UnionInfoResponseProto proto)
	{
		C_UnionInfoChange c_UnionInfoChange = new C_UnionInfoChange();
		c_UnionInfoChange.result = proto.result;
		c_UnionInfoChange.manner = proto.manner;
		c_UnionInfoChange.content = proto.content;
		return c_UnionInfoChange;
	}

	public static C_UnionMessageResponse S2C_BuildUnionMessageResponse(UnionMessageResponseProto proto)
	{
		C_UnionMessageResponse c_UnionMessageResponse = new C_UnionMessageResponse();
		c_UnionMessageResponse.result = proto.result;
		// A new message list is made, then filled through S2C_BuildUnionMessageInfo in server
		// order.
		c_UnionMessageResponse.unionMessageInfoList = new List<C_UnionMessageInfo>();
		for (int i = 0; i < proto.messages.Count; i++)
		{
			c_UnionMessageResponse.unionMessageInfoList.Add(S2C_BuildUnionMessageInfo(proto.messages[i]));
		}
		return c_UnionMessageResponse;
	}

	public static C_UnionMessageInfo S2C_BuildUnionMessageInfo(UnionMessageInfoProto proto)
	{
		C_UnionMessageInfo c_UnionMessageInfo = new C_UnionMessageInfo();
		c_UnionMessageInfo.type = proto.type;
		c_UnionMessageInfo.info = proto.info;
		c_UnionMessageInfo.time = proto.time;
		return c_UnionMessageInfo;
	}

	/// <summary>
	/// The proto's increaseExp is stored as increaseEXP, next to level and exp.
	/// </summary>
	public static C_UnionExpChange S2C_BuildUnionExpChange(UnionExpChangeProto proto)
	{
		C_UnionExpChange c_UnionExpChange = new C_UnionExpChange();
		c_UnionExpChange.level = proto.level;
		c_UnionExpChange.exp = proto.exp;
		c_UnionExpChange.increaseEXP = proto.increaseExp;
		return c_UnionExpChange;
	}

	public static C_UnionDonateResponse S2C_BuildUnionDonateResponse(UnionDonateResponseProto proto)
	{
		C_UnionDonateResponse c_UnionDonateResponse = new C_UnionDonateResponse();
		c_UnionDonateResponse.result = proto.result;
		c_UnionDonateResponse.process = proto.process;
		// Both reward lists are replaced with new List<int> objects before AddRange, so only this
		// reply's reached and gotten reward IDs remain.
		c_UnionDonateResponse.reachedRewardList = new List<int>();
		c_UnionDonateResponse.reachedRewardList.AddRange(proto.reachedRewards);
		c_UnionDonateResponse.gottenRewardList = new List<int>();
		c_UnionDonateResponse.gottenRewardList.AddRange(proto.gottenRewards);
		c_UnionDonateResponse.gottenProcess = proto.gottenProcess;
		c_UnionDonateResponse.gottenExp = proto.gottenExp;
		c_UnionDonateResponse.isCritical = proto.isCritical;
		c_UnionDonateResponse.unionGold = proto.unionGold;
		return c_UnionDonateResponse;
	}

	public static C_UnionDonateGetRewardResponse S2C_BuildUnionDonateGetRewardResponse(UnionDonateRewardResponseProto proto)
	{
		C_UnionDonateGetRewardResponse c_UnionDonateGetRewardResponse = new C_UnionDonateGetRewardResponse();
		c_UnionDonateGetRewardResponse.result = proto.result;
		// gottenRewardList is made fresh, while rewardItemList is appended to the constructor's
		// list.
		c_UnionDonateGetRewardResponse.gottenRewardList = new List<int>();
		c_UnionDonateGetRewardResponse.gottenRewardList.AddRange(proto.gottenRewards);
		for (int i = 0; i < proto.rewardItems.Count; i++)
		{
			c_UnionDonateGetRewardResponse.rewardItemList.Add(S2C_Build_Item(proto.rewardItems[i]));
		}
		return c_UnionDonateGetRewardResponse;
	}

	public static C_UnionDonateInfoResponse S2C_BuildUnionDonateInfoResponse(UnionDonateInfoResponseProto proto)
	{
		C_UnionDonateInfoResponse c_UnionDonateInfoResponse = new C_UnionDonateInfoResponse();
		c_UnionDonateInfoResponse.result = proto.result;
		c_UnionDonateInfoResponse.process = proto.process;
		c_UnionDonateInfoResponse.hasDonated = proto.hasDonated;
		c_UnionDonateInfoResponse.todayAlreadyDonatedNum = proto.todayAlreadyDonatedNum;
		// Unlike the donate reply, these two AddRange calls append to the lists the constructor
		// created rather than to new ones.
		c_UnionDonateInfoResponse.reachedRewardList.AddRange(proto.reachedRewards);
		c_UnionDonateInfoResponse.gottenRewardList.AddRange(proto.gottenRewards);
		return c_UnionDonateInfoResponse;
	}

	/// <summary>
	/// Quit reply: the result code and lastQuitTime, copied as sent.
	/// </summary>
	public static C_UnionMemberQuitResponse S2C_BuildUnionMemberQuitResponse(UnionMemberQuitResponseProto proto)
	{
		C_UnionMemberQuitResponse c_UnionMemberQuitResponse = new C_UnionMemberQuitResponse();
		c_UnionMemberQuitResponse.result = proto.result;
		c_UnionMemberQuitResponse.lastQuitTime = proto.lastQuitTime;
		return c_UnionMemberQuitResponse;
	}

	/// <summary>
	/// Vice-chairman change: proto.id lands in ID next to the action code.
	/// </summary>
	public static C_UnionViceChairmenResponse S2C_BuildViceChairmenResponse(UnionViceChairmenResponseProto proto)
	{
		C_UnionViceChairmenResponse c_UnionViceChairmenResponse = new C_UnionViceChairmenResponse();
		c_UnionViceChairmenResponse.result = proto.result;
		c_UnionViceChairmenResponse.ID = proto.id;
		c_UnionViceChairmenResponse.action = proto.action;
		return c_UnionViceChairmenResponse;
	}

	/// <summary>
	/// Brief event info with three rates copied one by one as rate1, rate2 and rate3.
	/// </summary>
	public static C_TimesBriefInfo S2C_BuildTimesBriefInfo(TimesInfoProto proto)
	{
		C_TimesBriefInfo c_TimesBriefInfo = new C_TimesBriefInfo();
		c_TimesBriefInfo.id = proto.id;
		c_TimesBriefInfo.name = proto.name;
		c_TimesBriefInfo.tab = proto.tab;
		c_TimesBriefInfo.desc = proto.desc;
		c_TimesBriefInfo.leftDay = proto.leftDay;
		c_TimesBriefInfo.rate1 = proto.rate1;
		c_TimesBriefInfo.rate2 = proto.rate2;
		c_TimesBriefInfo.rate3 = proto.rate3;
		return c_TimesBriefInfo;
	}

	public static C_TimesTargetItem S2C_BuildTimesTargetItem(TimesTargetItemProto proto)
	{
		C_TimesTargetItem c_TimesTargetItem = new C_TimesTargetItem();
		c_TimesTargetItem.id = proto.id;
		c_TimesTargetItem.description = proto.description;
		c_TimesTargetItem.type = proto.type;
		c_TimesTargetItem.maxNum = proto.maxNum;
		c_TimesTargetItem.currentNum = proto.currentNum;
		c_TimesTargetItem.achieved = proto.achieved;
		c_TimesTargetItem.gotten = proto.gotten;
		c_TimesTargetItem.peakName = proto.peakName;
		// The reward of a target step is optional and built with S2C_Build_Reward only when sent.
		if (proto.rewardItem != null)
		{
			c_TimesTargetItem.rewardItem = S2C_Build_Reward(proto.rewardItem);
		}
		c_TimesTargetItem.peakID = proto.peakId;
		return c_TimesTargetItem;
	}

	/// <summary>
	/// Three target groups, peak, personal and server, each filled through S2C_BuildTimesTargetItem
	/// in server order.
	/// </summary>
	public static C_TimesTargetInfo S2C_BuildTimesTargetInfo(TimesTargetInfoProto proto)
	{
		C_TimesTargetInfo c_TimesTargetInfo = new C_TimesTargetInfo();
		for (int i = 0; i < proto.peakItems.Count; i++)
		{
			c_TimesTargetInfo.peakItemList.Add(S2C_BuildTimesTargetItem(proto.peakItems[i]));
		}
		for (int i = 0; i < proto.personalItems.Count; i++)
		{
			c_TimesTargetInfo.personalItemList.Add(S2C_BuildTimesTargetItem(proto.personalItems[i]));
		}
		for (int i = 0; i < proto.serverItems.Count; i++)
		{
			c_TimesTargetInfo.serverItemList.Add(S2C_BuildTimesTargetItem(proto.serverItems[i]));
		}
		return c_TimesTargetInfo;
	}

	/// <summary>
	/// Same three-group shape as the target info, so reached targets can be handled by the same
	/// code that reads the info.
	/// </summary>
	public static C_TimesTargetReach S2C_BuildTimesTargetReach(TimesTargetReachProto proto)
	{
		C_TimesTargetReach c_TimesTargetReach = new C_TimesTargetReach();
		for (int i = 0; i < proto.peakItems.Count; i++)
		{
			c_TimesTargetReach.peakItemList.Add(S2C_BuildTimesTargetItem(proto.peakItems[i]));
		}
		for (int i = 0; i < proto.personalItems.Count; i++)
		{
			c_TimesTargetReach.personalItemList.Add(S2C_BuildTimesTargetItem(proto.personalItems[i]));
		}
		for (int i = 0; i < proto.serverItems.Count; i++)
		{
			c_TimesTargetReach.serverItemList.Add(S2C_BuildTimesTargetItem(proto.serverItems[i]));
		}
		return c_TimesTargetReach;
	}

	/// <summary>
	/// Reward claim: type and id name the target, and the reward is built only when present.
	/// </summary>
	public static C_TimesGetReward S2C_BuildTimesTargetGetReward(TimesGetRewardProto proto)
	{
		C_TimesGetReward c_TimesGetReward = new C_TimesGetReward();
		c_TimesGetReward.result = proto.result;
		c_TimesGetReward.type = proto.type;
		c_TimesGetReward.id = proto.id;
		if (proto.reward != null)
		{
			c_TimesGetReward.reward = S2C_Build_Reward(proto.reward);
		}
		return c_TimesGetReward;
	}

	/// <summary>
	/// Vote state: endTime, voteValue and haveVoted are copied, then each plane goes through
	/// S2C_Build_PlaneVoteInfo.
	/// </summary>
	public static C_PlanesVote S2C_Build_PlanesVote(PlanesVoteProto proto)
	{
		C_PlanesVote c_PlanesVote = new C_PlanesVote();
		c_PlanesVote.endTime = proto.endTime;
		c_PlanesVote.voteValue = proto.voteValue;
		c_PlanesVote.haveVoted = proto.haveVoted;
		for (int i = 0; i < proto.planes.Count; i++)
		{
			c_PlanesVote.planesVoteInfoList.Add(S2C_Build_PlaneVoteInfo(proto.planes[i]));
		}
		return c_PlanesVote;
	}

	/// <summary>
	/// One plane in the vote: the scalars are copied and its items built one by one with
	/// S2C_Build_Item.
	/// </summary>
	public static C_PlaneVoteInfo S2C_Build_PlaneVoteInfo(PlaneVoteInfoProto proto)
	{
		C_PlaneVoteInfo c_PlaneVoteInfo = new C_PlaneVoteInfo();
		c_PlaneVoteInfo.planeID = proto.planeId;
		c_PlaneVoteInfo.planeName = proto.planeName;
		c_PlaneVoteInfo.planeType = proto.planeType;
		c_PlaneVoteInfo.votes = proto.votes;
		c_PlaneVoteInfo.guildTarget = proto.guildTarget;
		c_PlaneVoteInfo.planesSqure = proto.planesSqure;
		c_PlaneVoteInfo.guardEnemy = proto.guardEnemy;
		c_PlaneVoteInfo.mainEnemy = proto.mainEnemy;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_PlaneVoteInfo.itemList.Add(S2C_Build_Item(proto.items[i]));
		}
		return c_PlaneVoteInfo;
	}

	/// <summary>
	/// One retinue's level and exp, keyed by retinueId stored as retinueID.
	/// </summary>
	public static C_RetinueExpInfo S2C_BuildRetinueExpDetail(RetinueExpInfoProto proto)
	{
		C_RetinueExpInfo c_RetinueExpInfo = new C_RetinueExpInfo();
		c_RetinueExpInfo.retinueID = proto.retinueId;
		c_RetinueExpInfo.level = proto.level;
		c_RetinueExpInfo.exp = proto.exp;
		return c_RetinueExpInfo;
	}

	/// <summary>
	/// Trial end: the wave is optional and built by the same S2C_BuildSurvivorWaveInfo as the begin
	/// reply.
	/// </summary>
	public static C_SurvivorTrialEndResponse S2C_BuildSurvivorTrialEndResponse(SurvivalBattleEndResponseProto proto)
	{
		C_SurvivorTrialEndResponse c_SurvivorTrialEndResponse = new C_SurvivorTrialEndResponse();
		c_SurvivorTrialEndResponse.result = proto.result;
		if (proto.wave != null)
		{
			c_SurvivorTrialEndResponse.wave = S2C_BuildSurvivorWaveInfo(proto.wave);
		}
		return c_SurvivorTrialEndResponse;
	}

	public static C_SecKillNumChange S2C_BuildSecKillNumChange(ActivitySeckillNumChangeProto proto)
	{
		C_SecKillNumChange c_SecKillNumChange = new C_SecKillNumChange();
		return c_SecKillNumChange;
	}

	/// <summary>
	/// Each detail entry goes through S2C_Build_CliffMountainDetailInfo and is appended in server
	/// order.
	/// </summary>
	public static C_OpenCliffMountainResponse S2C_BuildOpenCliffMountainResponse(OpenCliffMountainResponseProto proto)
	{
		C_OpenCliffMountainResponse c_OpenCliffMountainResponse = new C_OpenCliffMountainResponse();
		c_OpenCliffMountainResponse.result = proto.result;
		for (int i = 0; i < proto.detailInfo.Count; i++)
		{
			c_OpenCliffMountainResponse.detailInfoList.Add(S2C_Build_CliffMountainDetailInfo(proto.detailInfo[i]));
		}
		return c_OpenCliffMountainResponse;
	}

	/// <summary>
	/// Messages from many players: each broadcast is built with its own builder.
	/// </summary>
	public static C_WorldBroadcast S2C_Build_WorldBroadcast(WorldBroadcastProto proto)
	{
		C_WorldBroadcast c_WorldBroadcast = new C_WorldBroadcast();
		// Broadcasts are built one at a time and appended in the order received.
		for (int i = 0; i < proto.broadcasts.Count; i++)
		{
			c_WorldBroadcast.Broadcasts.Add(S2C_Build_Broadcast(proto.broadcasts[i]));
		}
		return c_WorldBroadcast;
	}

	/// <summary>
	/// Gathers the daily counters of several systems into one object. Cave tools use the same
	/// S2C_BuildTool as the cave info, wantedAlreadyGot is appended, and proto.killNum lands in
	/// wantedBossKillNum.
	/// </summary>
	public static C_ZeroClockRefreshResponse S2C_BuildZeroClockRefresh(ZeroOclockRefreshProto proto)
	{
		C_ZeroClockRefreshResponse c_ZeroClockRefreshResponse = new C_ZeroClockRefreshResponse();
		c_ZeroClockRefreshResponse.mysteryCaveAdvanceExp = proto.mysteryCaveAdvanceExp;
		c_ZeroClockRefreshResponse.mysteryCaveCurLevel = proto.mysteryCaveCurLevel;
		c_ZeroClockRefreshResponse.mysteryCaveDayRemain = proto.mysteryCaveDayRemain;
		c_ZeroClockRefreshResponse.mysteryCaveTurnRemain = proto.mysteryCaveTurnRemain;
		for (int i = 0; i < proto.mysteryCaveTool.Count; i++)
		{
			c_ZeroClockRefreshResponse.mysteryCaveTool.Add(S2C_BuildTool(proto.mysteryCaveTool[i]));
		}
		c_ZeroClockRefreshResponse.blackMarketCaptureNum = proto.blackMarketCaptureNum;
		c_ZeroClockRefreshResponse.blackMarketHitNum = proto.blackMarketHitNum;
		c_ZeroClockRefreshResponse.blackMarketRefreshNum = proto.blackMarketRefreshNum;
		c_ZeroClockRefreshResponse.greateSecretPlaceBattleTimes = proto.greateSecretPlaceBattleTimes;
		c_ZeroClockRefreshResponse.wantedAlreadyGot.AddRange(proto.wantedAlreadyGot);
		c_ZeroClockRefreshResponse.wantedChallengeTimes = proto.wantedChallengeTimes;
		c_ZeroClockRefreshResponse.wishTimes = proto.wishTimes;
		c_ZeroClockRefreshResponse.wantedBossKillNum = proto.killNum;
		return c_ZeroClockRefreshResponse;
	}

	/// <summary>
	/// Four player groups, each optional and built by S2C_Build_BriefPlayers only when present; a
	/// group the server omits stays unassigned, not empty.
	/// </summary>
	public static C_Relation S2C_Build_Relation(RelationProto proto)
	{
		C_Relation c_Relation = new C_Relation();
		if (proto.friends != null)
		{
			c_Relation.friends = S2C_Build_BriefPlayers(proto.friends);
		}
		if (proto.beFriendRequests != null)
		{
			c_Relation.beFriendRequests = S2C_Build_BriefPlayers(proto.beFriendRequests);
		}
		if (proto.comrades != null)
		{
			c_Relation.comrades = S2C_Build_BriefPlayers(proto.comrades);
		}
		if (proto.beComradeRequests != null)
		{
			c_Relation.beComradeRequests = S2C_Build_BriefPlayers(proto.beComradeRequests);
		}
		c_Relation.removeComradeNumLeft = proto.removeComradeNumLeft;
		c_Relation.friendNumLimit = proto.friendNumLimit;
		return c_Relation;
	}

	/// <summary>
	/// The player is built only when the reply includes one.
	/// </summary>
	public static C_PlayerDetailResponse S2C_Build_PlayerDetailResponse(FriendDetailResponseProto proto)
	{
		C_PlayerDetailResponse c_PlayerDetailResponse = new C_PlayerDetailResponse();
		c_PlayerDetailResponse.result = proto.result;
		if (proto.player != null)
		{
			c_PlayerDetailResponse.player = S2C_Build_PlayerDetail(proto.player);
		}
		return c_PlayerDetailResponse;
	}

	/// <summary>
	/// Identity and power are copied first, the optional battle info next, then weapons, retinue
	/// formation and retinues, each through its own builder in server order.
	/// </summary>
	public static C_PlayerDetail S2C_Build_PlayerDetail(PlayerDetailProto proto)
	{
		C_PlayerDetail c_PlayerDetail = new C_PlayerDetail();
		c_PlayerDetail.id = proto.id;
		c_PlayerDetail.name = proto.name;
		c_PlayerDetail.isMale = proto.isMale;
		c_PlayerDetail.level = proto.level;
		c_PlayerDetail.reborns = proto.reborns;
		c_PlayerDetail.icon = proto.icon;
		c_PlayerDetail.vipLevel = proto.vipLevel;
		c_PlayerDetail.battlePower = proto.battlePower;
		if (proto.battleInfo != null)
		{
			c_PlayerDetail.battleInfo = S2C_Build_PlayerBattleInfo(proto.battleInfo);
		}
		for (int i = 0; i < proto.weapons.Count; i++)
		{
			c_PlayerDetail.weapons.Add(S2C_Build_Weapon(proto.weapons[i]));
		}
		for (int i = 0; i < proto.retinueFormation.Count; i++)
		{
			c_PlayerDetail.retinueFormation.Add(S2C_Build_RetinueFormation(proto.retinueFormation[i]));
		}
		for (int i = 0; i < proto.retinues.Count; i++)
		{
			c_PlayerDetail.retinues.Add(S2C_Build_Retinue(proto.retinues[i]));
		}
		c_PlayerDetail.realmLevel = proto.realmLevel;
		c_PlayerDetail.todayContribution = proto.todayContribution;
		c_PlayerDetail.totalContribution = proto.totalContribution;
		return c_PlayerDetail;
	}

	/// <summary>
	/// Combat stats are copied one for one into a FriendBattleInfo, the type S2C_Build_PlayerDetail
	/// stores in battleInfo.
	/// </summary>
	public static FriendBattleInfo S2C_Build_PlayerBattleInfo(PlayerBattleInfoProto proto)
	{
		FriendBattleInfo friendBattleInfo = new FriendBattleInfo();
		friendBattleInfo.hp = proto.hp;
		friendBattleInfo.clickDamage = proto.clickDamage;
		friendBattleInfo.reduceDamage = proto.reduceDamage;
		friendBattleInfo.secondDamage = proto.secondDamage;
		friendBattleInfo.recover = proto.recover;
		friendBattleInfo.criticalRate = proto.criticalRate;
		friendBattleInfo.criticalDamage = proto.criticalDamage;
		friendBattleInfo.parryRate = proto.parryRate;
		friendBattleInfo.parryDamage = proto.parryDamage;
		friendBattleInfo.finalTuningMultiplier = proto.finalTuningMultiplier;
		friendBattleInfo.raiseEF = proto.raiseEF;
		friendBattleInfo.raiseMF = proto.raiseMF;
		friendBattleInfo.raiseGF = proto.raiseGF;
		friendBattleInfo.raiseExplore = proto.raiseExplore;
		return friendBattleInfo;
	}

	/// <summary>
	/// guildId is stored as guildID; each boss is built by S2C_BuildUnionSingleBossInfo, the same
	/// builder the set-target reply uses for its single boss.
	/// </summary>
	public static C_UnionBossList S2C_BuildUnionBossListResponse(GuildBossListProto proto)
	{
		C_UnionBossList c_UnionBossList = new C_UnionBossList();
		c_UnionBossList.guildID = proto.guildId;
		c_UnionBossList.challengeTimes = proto.challengeTimes;
		for (int i = 0; i < proto.bosses.Count; i++)
		{
			c_UnionBossList.unionSingleBossInfoList.Add(S2C_BuildUnionSingleBossInfo(proto.bosses[i]));
		}
		return c_UnionBossList;
	}

	/// <summary>
	/// instId is stored as instID, and the boss record is built only when proto.boss is present.
	/// </summary>
	public static C_UnionBossSetTargetResponse S2C_BuildUnionBossSetTargetResponse(GuildBossSetTargetResponseProto proto)
	{
		C_UnionBossSetTargetResponse c_UnionBossSetTargetResponse = new C_UnionBossSetTargetResponse();
		c_UnionBossSetTargetResponse.result = proto.result;
		c_UnionBossSetTargetResponse.instID = proto.instId;
		if (proto.boss != null)
		{
			c_UnionBossSetTargetResponse.unionSingleBossInfo = S2C_BuildUnionSingleBossInfo(proto.boss);
		}
		return c_UnionBossSetTargetResponse;
	}

	/// <summary>
	/// Short form of a stage block: index, event type (cast unchecked to EVENT_TYPE), enemy ID and
	/// awaken flag.
	/// </summary>
	public static C_StageBlockBrief S2C_Build_StageBlockBrief(StageBlockBriefProto proto)
	{
		C_StageBlockBrief c_StageBlockBrief = new C_StageBlockBrief();
		c_StageBlockBrief.Index = proto.index;
		c_StageBlockBrief.Type = (EVENT_TYPE)proto.type;
		c_StageBlockBrief.EnemyID = proto.enemyId;
		c_StageBlockBrief.Awaken = proto.awaken;
		return c_StageBlockBrief;
	}

	/// <summary>
	/// One step of a time-limited target list: progress towards maxNum and its reward.
	/// One goods of a flash sale; serverRestNum is what all players together can still buy.
	/// Times are server milliseconds.
	/// </summary>
	public static C_VIPGiftItem S2C_BuildVIPGiftItem(VipGiftItemProto proto)
	{
		C_VIPGiftItem c_VIPGiftItem = new C_VIPGiftItem();
		c_VIPGiftItem.id = proto.id;
		c_VIPGiftItem.vipLevel = proto.vipLevel;
		// The gift's items are built one by one with S2C_Build_Item into the constructor's reward
		// list, then claimed is copied.
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_VIPGiftItem.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		c_VIPGiftItem.claimed = proto.claimed;
		return c_VIPGiftItem;
	}

	/// <summary>
	/// Each gift goes through S2C_BuildVIPGiftItem, the same builder the weekly gift list uses.
	/// </summary>
	public static C_OnceGift S2C_BuildOnceGift(OnceGiftProto proto)
	{
		C_OnceGift c_OnceGift = new C_OnceGift();
		for (int i = 0; i < proto.gifts.Count; i++)
		{
			c_OnceGift.giftList.Add(S2C_BuildVIPGiftItem(proto.gifts[i]));
		}
		return c_OnceGift;
	}

	/// <summary>
	/// Same gift builder as the one-time list, so both lists hold C_VIPGiftItem objects of one
	/// shape.
	/// </summary>
	public static C_WeeklyGift S2C_Build_WeeklyGift(WeeklyGiftProto proto)
	{
		C_WeeklyGift c_WeeklyGift = new C_WeeklyGift();
		for (int i = 0; i < proto.gifts.Count; i++)
		{
			c_WeeklyGift.giftList.Add(S2C_BuildVIPGiftItem(proto.gifts[i]));
		}
		return c_WeeklyGift;
	}

	/// <summary>
	/// Claim reply: the result and the items received, built in server order.
	/// </summary>
	public static C_OnceGiftResponse S2C_BuildOnceGiftResponse(OnceGiftResponseProto proto)
	{
		C_OnceGiftResponse c_OnceGiftResponse = new C_OnceGiftResponse();
		c_OnceGiftResponse.result = proto.result;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_OnceGiftResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_OnceGiftResponse;
	}

	/// <summary>
	/// Same shape as the one-time gift reply: the result and its reward items.
	/// </summary>
	public static C_WeeklyGiftResponse S2C_BuildWeeklyGiftResponse(WeeklyGiftResponseProto proto)
	{
		C_WeeklyGiftResponse c_WeeklyGiftResponse = new C_WeeklyGiftResponse();
		c_WeeklyGiftResponse.result = proto.result;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_WeeklyGiftResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_WeeklyGiftResponse;
	}

	/// <summary>
	/// Melt reply: each reward item is built with S2C_Build_Item and appended.
	/// </summary>
	public static C_MeltResponse S2C_BuildMeltREsponse(MeltResponseProto proto)
	{
		C_MeltResponse c_MeltResponse = new C_MeltResponse();
		c_MeltResponse.result = proto.result;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_MeltResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_MeltResponse;
	}

	/// <summary>
	/// Rebirth reply holds two lists: rebirth entries through S2C_BuildRebirthItem and reward items
	/// through S2C_Build_Item.
	/// </summary>
	public static C_RebirthResponse S2C_BuildRebirthResponse(RebirthResponseProto proto)
	{
		C_RebirthResponse c_RebirthResponse = new C_RebirthResponse();
		c_RebirthResponse.result = proto.result;
		for (int i = 0; i < proto.rebirthItems.Count; i++)
		{
			c_RebirthResponse.rebirthItemList.Add(S2C_BuildRebirthItem(proto.rebirthItems[i]));
		}
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_RebirthResponse.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		return c_RebirthResponse;
	}

	/// <summary>
	/// One seven-days target: its progress toward maxNum and its items, plus whether the reward was
	/// taken.
	/// </summary>
	public static C_SevenDaysTargetItem S2C_Build_SevenDaysTargetItem(SevenDaysTargetItemProto proto)
	{
		C_SevenDaysTargetItem c_SevenDaysTargetItem = new C_SevenDaysTargetItem();
		c_SevenDaysTargetItem.id = proto.id;
		c_SevenDaysTargetItem.day = proto.day;
		c_SevenDaysTargetItem.description = proto.description;
		c_SevenDaysTargetItem.currentNum = proto.currentNum;
		c_SevenDaysTargetItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_SevenDaysTargetItem.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		c_SevenDaysTargetItem.rewardGotten = proto.rewardGotten;
		return c_SevenDaysTargetItem;
	}

	/// <summary>
	/// A store entry's item is optional and built only when present; prices and counts are copied
	/// either way.
	/// </summary>
	public static C_SevenDaysStoreItem S2C_Build_SevenDaysStoreItem(SevenDaysStoreItemProto proto)
	{
		C_SevenDaysStoreItem c_SevenDaysStoreItem = new C_SevenDaysStoreItem();
		c_SevenDaysStoreItem.day = proto.day;
		c_SevenDaysStoreItem.itemID = proto.itemId;
		if (proto.item != null)
		{
			c_SevenDaysStoreItem.item = S2C_Build_Item(proto.item);
		}
		c_SevenDaysStoreItem.price = proto.price;
		c_SevenDaysStoreItem.originalPrice = proto.originalPrice;
		c_SevenDaysStoreItem.maxNum = proto.maxNum;
		c_SevenDaysStoreItem.currentNum = proto.currentNum;
		return c_SevenDaysStoreItem;
	}

	/// <summary>
	/// Info and reach replies share S2C_Build_SevenDaysTargetItem, so both lists hold
	/// C_SevenDaysTargetItem objects.
	/// </summary>
	public static C_SevenDaysTargetInfo S2C_Build_SevenDaysTargetInfo(SevenDaysInfoProto proto)
	{
		C_SevenDaysTargetInfo c_SevenDaysTargetInfo = new C_SevenDaysTargetInfo();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_SevenDaysTargetInfo.itemList.Add(S2C_Build_SevenDaysTargetItem(proto.items[i]));
		}
		return c_SevenDaysTargetInfo;
	}

	/// <summary>
	/// Same item builder as the target info, appended in server order.
	/// </summary>
	public static C_SevenDaysReachInfo S2C_Build_SevenDaysReachInfo(SevenDaysReachProto proto)
	{
		C_SevenDaysReachInfo c_SevenDaysReachInfo = new C_SevenDaysReachInfo();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_SevenDaysReachInfo.itemList.Add(S2C_Build_SevenDaysTargetItem(proto.items[i]));
		}
		return c_SevenDaysReachInfo;
	}

	/// <summary>
	/// Each store entry is built by S2C_Build_SevenDaysStoreItem and appended in server order.
	/// </summary>
	public static C_SevenDaysStoreInfo S2C_Build_SevenDaysStoreInfo(SevenDaysStoreInfoProto proto)
	{
		C_SevenDaysStoreInfo c_SevenDaysStoreInfo = new C_SevenDaysStoreInfo();
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_SevenDaysStoreInfo.itemList.Add(S2C_Build_SevenDaysStoreItem(proto.items[i]));
		}
		return c_SevenDaysStoreInfo;
	}

	/// <summary>
	/// Buy result: day and itemId name the entry, and the bought item is built only when present.
	/// </summary>
	public static C_SevenDaysStoreBuyResult S2C_BuildSevenDaysStoreBuyResult(SevenDaysStoreBuyResultProto proto)
	{
		C_SevenDaysStoreBuyResult c_SevenDaysStoreBuyResult = new C_SevenDaysStoreBuyResult();
		c_SevenDaysStoreBuyResult.result = proto.result;
		c_SevenDaysStoreBuyResult.day = proto.day;
		c_SevenDaysStoreBuyResult.itemID = proto.itemId;
		if (proto.item != null)
		{
			c_SevenDaysStoreBuyResult.item = S2C_Build_Item(proto.item);
		}
		return c_SevenDaysStoreBuyResult;
	}

	/// <summary>
	/// One vitality task: progress toward maxNum, its items and whether the reward was taken.
	/// </summary>
	public static C_VitalityItem S2C_Build_VitalityItem(VitalityItemProto proto)
	{
		C_VitalityItem c_VitalityItem = new C_VitalityItem();
		c_VitalityItem.id = proto.id;
		c_VitalityItem.description = proto.description;
		c_VitalityItem.currentNum = proto.currentNum;
		c_VitalityItem.maxNum = proto.maxNum;
		for (int i = 0; i < proto.reward.Count; i++)
		{
			c_VitalityItem.reward.Add(S2C_Build_Item(proto.reward[i]));
		}
		c_VitalityItem.rewardGotten = proto.rewardGotten;
		return c_VitalityItem;
	}

	/// <summary>
	/// The result code and total vitality are copied, then each task goes through
	/// S2C_Build_VitalityItem.
	/// </summary>
	public static C_VitalityInfo S2C_Build_VitalityInfo(VitalityProto proto)
	{
		C_VitalityInfo c_VitalityInfo = new C_VitalityInfo();
		c_VitalityInfo.result = proto.result;
		c_VitalityInfo.vitality = proto.vitality;
		for (int i = 0; i < proto.items.Count; i++)
		{
			c_VitalityInfo.itemList.Add(S2C_Build_VitalityItem(proto.items[i]));
		}
		return c_VitalityInfo;
	}

	/// <summary>
	/// Survival entry: best wave, best time and remaining tries, copied as sent.
	/// </summary>
	public static C_SurvivorEnterResponse S2C_BuildSurvivorEnterResponse(SurvivalProto proto)
	{
		C_SurvivorEnterResponse c_SurvivorEnterResponse = new C_SurvivorEnterResponse();
		c_SurvivorEnterResponse.bestWave = proto.bestWave;
		c_SurvivorEnterResponse.bestTime = proto.bestTime;
		c_SurvivorEnterResponse.restTimes = proto.restTimes;
		return c_SurvivorEnterResponse;
	}

	/// <summary>
	/// Arena start: the opponents go through S2C_BuildOpponentInfo, battle info is built only when
	/// present, and reward items are appended last.
	/// </summary>
	public static C_StartArenaResponse S2C_BuildStartArenaResponse(StartArenaResponseProto proto)
	{
		C_StartArenaResponse c_StartArenaResponse = new C_StartArenaResponse();
		c_StartArenaResponse.result = proto.result;
		c_StartArenaResponse.rank = proto.rank;
		c_StartArenaResponse.battleTimes = proto.battleTimes;
		for (int i = 0; i < proto.opponents.Count; i++)
		{
			c_StartArenaResponse.opponentList.Add(S2C_BuildOpponentInfo(proto.opponents[i]));
		}
		c_StartArenaResponse.isWin = proto.isWin;
		if (proto.battleInfo != null)
		{
			c_StartArenaResponse.battleInfo = S2C_BuildArenaBattleInfo(proto.battleInfo);
		}
		for (int i = 0; i < proto.rewardItems.Count; i++)
		{
			c_StartArenaResponse.rewardItems.Add(S2C_Build_Item(proto.rewardItems[i]));
		}
		return c_StartArenaResponse;
	}

	/// <summary>
	/// The market state is built by S2C_Build_BlackMarketInfo only when present.
	/// </summary>
	public static C_BlackMarketResponse S2C_Build_RefreshBlackMarketResponseProto(RefreshBlackMarketResponseProto proto)
	{
		C_BlackMarketResponse c_BlackMarketResponse = new C_BlackMarketResponse();
		c_BlackMarketResponse.result = proto.result;
		if (proto.blackMarket != null)
		{
			c_BlackMarketResponse.blackMarket = S2C_Build_BlackMarketInfo(proto.blackMarket);
		}
		return c_BlackMarketResponse;
	}

	public static C_WeaponEnchantChange S2C_BuildWeaponEnchantChange(WeaponEnchantChangeProto proto)
	{
		C_WeaponEnchantChange c_WeaponEnchantChange = new C_WeaponEnchantChange();
		return c_WeaponEnchantChange;
	}
	/// <summary>
	/// Copies the open stage position and recomputes its longID from rank, big and small stage,
	/// as C_NormalStageOpenInfo asks after those fields change.
	/// </summary>
	public static C_NormalStageOpenInfo S2C_Build_NormalStageOpenInfo(NormalStageOpenProto proto)
	{
		C_NormalStageOpenInfo c_NormalStageOpenInfo = new C_NormalStageOpenInfo();
		c_NormalStageOpenInfo.rankID = proto.rankId;
		c_NormalStageOpenInfo.bigStageId = proto.bigStageId;
		c_NormalStageOpenInfo.smallStageId = proto.smallStageId;
		c_NormalStageOpenInfo.process = proto.process;
		c_NormalStageOpenInfo.bossFighted = proto.bossFighted;
		// CalculateLongID has to run after rankID, bigStageId and smallStageId are set; called
		// earlier, it would work from their unset values, and the long ID would not match the
		// stage.
		c_NormalStageOpenInfo.CalculateLongID();
		return c_NormalStageOpenInfo;
	}

	/// <summary>
	/// Wraps the key/value proto with the C_KeyPair constructor; used for the card HPs of a PVE
	/// result.
	/// </summary>
	private static C_KeyPair S2C_Build_KeyPair(VariableValueProto proto)
	{
		return new C_KeyPair(proto);
	}

	/// <summary>
	/// Each pair of newItemRank holds an item ID and its rank; they are split into two lists of
	/// the same length and order.
	/// </summary>
	public static C_WishResponse S2C_BuildWishResponse(WishResponseProto proto)
	{
		C_WishResponse c_WishResponse = new C_WishResponse();
		c_WishResponse.result = proto.result;
		c_WishResponse.itemID = proto.itemId;
		c_WishResponse.itemTimes = proto.itemTimes;
		c_WishResponse.chargeTimes = proto.chargeTimes;
		c_WishResponse.itemTotalTimes = proto.itemTotalTimes;
		// Each pair is split across two lists at the same index. Pairs (101, 3) and (205, 1) give
		// newItemIDList 101, 205 and newItemRankList 3, 1, so index i in one list belongs with
		// index i in the other.
		for (int i = 0; i < proto.newItemRank.Count; i++)
		{
			c_WishResponse.newItemIDList.Add(proto.newItemRank[i].intValue1);
			c_WishResponse.newItemRankList.Add(proto.newItemRank[i].intValue2);
		}
		return c_WishResponse;
	}

	/// <summary>
	/// Returns a bare list rather than a wrapper; an empty detail gives an empty list, not null,
	/// with each row copied field by field.
	/// </summary>
	public static List<C_WishRankDetail> S2C_BuildWishRankDetailList(WishRankProto proto)
	{
		List<C_WishRankDetail> list = new List<C_WishRankDetail>();
		for (int i = 0; i < proto.detail.Count; i++)
		{
			WishRankDetailProto detail = proto.detail[i];
			C_WishRankDetail c_WishRankDetail = new C_WishRankDetail();
			c_WishRankDetail.rank = detail.rank;
			c_WishRankDetail.itemID = detail.itemId;
			c_WishRankDetail.itemNum = detail.itemNum;
			c_WishRankDetail.myNum = detail.myNum;
			list.Add(c_WishRankDetail);
		}
		return list;
	}

	/// <summary>
	/// Each pair is an item ID and the item's new total count.
	/// </summary>
	public static List<C_IntPair> S2C_BuildOneKeyItemNumChange(OneKeyItemsChangeProto proto)
	{
		// Each pair goes through the C_IntPair constructor, one entry per pair in server order; an
		// empty idNum gives an empty list.
		List<C_IntPair> list = new List<C_IntPair>();
		for (int i = 0; i < proto.idNum.Count; i++)
		{
			list.Add(new C_IntPair(proto.idNum[i]));
		}
		return list;
	}

	/// <summary>
	/// Two lists of the same order: the main IDs of the running time-limited activities and the
	/// number of alerts (claimable rewards) of each.
	/// </summary>
	public static C_TLA_Status S2C_BuildTLAStatus(ActivityStatusProto proto)
	{
		C_TLA_Status c_TLA_Status = new C_TLA_Status();
		for (int i = 0; i < proto.status.Count; i++)
		{
			// Filled together like the wish reply: pairs (3, 2) and (8, 0) give bigIDList 3, 8 and
			// alertNumList 2, 0.
			c_TLA_Status.bigIDList.Add(proto.status[i].intValue1);
			c_TLA_Status.alertNumList.Add(proto.status[i].intValue2);
		}
		return c_TLA_Status;
	}

	/// <summary>
	/// Only the item count is copied, as sent.
	/// </summary>
	public static C_ActivitySepcialItemChange S2C_BuildSpecialItemChange(ActivitySpecialItemChangeProto proto)
	{
		C_ActivitySepcialItemChange c_ActivitySepcialItemChange = new C_ActivitySepcialItemChange();
		c_ActivitySepcialItemChange.num = proto.num;
		return c_ActivitySepcialItemChange;
	}

	/// <summary>
	/// Explore counts arrive as (small stage ID, count) pairs and fill the dictionary by stage ID.
	/// </summary>
	public static C_Stages S2C_Build_Stages(StagesProto proto)
	{
		C_Stages c_Stages = new C_Stages();
		c_Stages.CurrentStageID = proto.currentStageId;
		for (int i = 0; i < proto.exploreNums.Count; i++)
		{
			// Indexer assignment rather than Add: a repeated stage ID overwrites instead of
			// throwing. Pairs (3, 5) then (3, 7) leave SmallStageExploreNum[3] at 7.
			c_Stages.SmallStageExploreNum[proto.exploreNums[i].intValue1] = proto.exploreNums[i].intValue2;
		}
		// Opened stages, gotten rewards and the daily PvP rewards are appended to lists the
		// constructor must already have created.
		c_Stages.OpenedStageList.AddRange(proto.openedStages);
		c_Stages.RewardGottenList.AddRange(proto.rewardGotten);
		c_Stages.PvPContNum = proto.pvpContNum;
		c_Stages.PvPDailyContNum = proto.pvpDailyContNum;
		c_Stages.PvPDailyRewardGotten.AddRange(proto.pvpDailyRewardGotten);
		return c_Stages;
	}

	public static C_StageStateBrief S2C_Build_StageStateBrief(StageStateBriefProto proto)
	{
		C_StageStateBrief c_StageStateBrief = new C_StageStateBrief();
		c_StageStateBrief.StageID = proto.stageId;
		// stageType is cast unchecked to ACTIVITY_TYPE, and blocks go through
		// S2C_Build_StageBlockBrief, which casts their types to EVENT_TYPE.
		c_StageStateBrief.StageType = (ACTIVITY_TYPE)proto.stageType;
		c_StageStateBrief.FormationID = proto.formationId;
		c_StageStateBrief.CurrentBlockIndex = proto.currentBlockIndex;
		for (int i = 0; i < proto.blocks.Count; i++)
		{
			c_StageStateBrief.Blocks.Add(S2C_Build_StageBlockBrief(proto.blocks[i]));
		}
		for (int j = 0; j < proto.curHps.Count; j++)
		{
			// The HPs are wrapped with the C_KeyPair constructor directly, the same conversion
			// S2C_Build_KeyPair does for PVE results.
			c_StageStateBrief.CurHps.Add(new C_KeyPair(proto.curHps[j]));
		}
		c_StageStateBrief.Energy = proto.energy;
		c_StageStateBrief.GoldBoxNum = proto.goldBoxNum;
		c_StageStateBrief.EnemyAttributeX = proto.enemyAttributeX;
		return c_StageStateBrief;
	}

	/// <summary>
	/// The event's parameters arrive as key/value string pairs and fill the dictionary by key.
	/// </summary>
	public static C_TalkingDataOnEvent S2C_BuildTalkingDataOnEvent(TalkingDataOnEventProto proto)
	{
		C_TalkingDataOnEvent c_TalkingDataOnEvent = new C_TalkingDataOnEvent();
		c_TalkingDataOnEvent.actionID = proto.actionId;
		for (int i = 0; i < proto.parameters.Count; i++)
		{
			// A repeated key overwrites the earlier value instead of throwing, so the last pair
			// with a given key wins.
			c_TalkingDataOnEvent.dic[proto.parameters[i].stringValue1] = proto.parameters[i].stringValue2;
		}
		return c_TalkingDataOnEvent;
	}
}
