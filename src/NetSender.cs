/*
 * Each public method picks a C2S number and a payload shape. A request may carry nothing, one or
 * more scalars through the small static helpers that wrap one to three ints, a long, a string or
 * an int with a string, or a dedicated request contract built inline. All battle results pass
 * through BuildBattleDetailInfo and both formation changes through BuildFormation. Paired
 * requests, such as the normal and hard stage ends or the survival end and fail, reuse one builder
 * under different numbers. Most string arguments are changed from null to empty before they go on
 * a contract. Apart from the lazily made singleton the class keeps no state, so the order of
 * requests is up to the callers.
 */
using System.Collections.Generic;
using lanmetia;
using ProjectL.Network;

/// <summary>
/// One method per request to the game server. Each builds its request contract from its
/// arguments and sends it on Client.Instance under its own MsgType.C2S_* number; the answer comes
/// back through NetReceiver. A request sent while the socket is closed is dropped by Client.
/// </summary>
public class NetSender
{
	/// <summary>
	/// Created on the first read of instance and reused from then on. Nothing ever resets it.
	/// </summary>
	private static NetSender sInstance;

	public static NetSender instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new NetSender();
			}
			return sInstance;
		}
	}

	#region helpers

	/// <summary>
	/// Sends only the message number, for requests that carry no payload.
	/// </summary>
	private static void Send(int type)
	{
		Client.Instance.Send(type);
	}

	/// <summary>
	/// Wraps one int in IntValueProto. Most single-ID requests below go through here.
	/// </summary>
	private static void SendInt(int type, int value)
	{
		IntValueProto proto = new IntValueProto();
		proto.value = value;
		Client.Instance.Send(type, proto);
	}

	/// <summary>
	/// Used where the value can exceed int, such as battlePower and battleTime.
	/// </summary>
	private static void SendLong(int type, long value)
	{
		LongValueProto proto = new LongValueProto();
		proto.value = value;
		Client.Instance.Send(type, proto);
	}

	/// <summary>
	/// The value is assigned exactly as the caller passes it, with no null step of its own.
	/// </summary>
	private static void SendString(int type, string value)
	{
		StringValueProto proto = new StringValueProto();
		proto.value = value;
		Client.Instance.Send(type, proto);
	}

	/// <summary>
	/// The int always fills intValue and the string fills stringValue, whatever order the public
	/// method's own parameters use. A null stringValue is sent as empty.
	/// </summary>
	private static void SendIntString(int type, int intValue, string stringValue)
	{
		IntStringProto proto = new IntStringProto();
		proto.intValue = intValue;
		proto.stringValue = stringValue ?? string.Empty;
		Client.Instance.Send(type, proto);
	}

	/// <summary>
	/// Slots are filled in parameter order, so which value lands in intValue1 is set by each public
	/// method's signature, and that order is not the same across requests.
	/// </summary>
	private static void SendIntInt(int type, int value1, int value2)
	{
		IntIntProto proto = new IntIntProto();
		proto.intValue1 = value1;
		proto.intValue2 = value2;
		Client.Instance.Send(type, proto);
	}

	/// <summary>
	/// Same rule as SendIntInt: value1, value2 and value3 go to intValue1, intValue2 and intValue3
	/// in that order.
	/// </summary>
	private static void SendIntIntInt(int type, int value1, int value2, int value3)
	{
		IntIntIntProto proto = new IntIntIntProto();
		proto.intValue1 = value1;
		proto.intValue2 = value2;
		proto.intValue3 = value3;
		Client.Instance.Send(type, proto);
	}

	/// <summary>
	/// Adds one RetinueFormationProto per entry, in list order. An empty list sends a formation
	/// with no slots, and a null list throws at formationList.Count. The arena and GSP formation
	/// changes both use this.
	/// </summary>
	private static FormationChangeRequestProto BuildFormation(List<C_RetinueFormation> formationList)
	{
		FormationChangeRequestProto proto = new FormationChangeRequestProto();
		for (int i = 0; i < formationList.Count; i++)
		{
			RetinueFormationProto slot = new RetinueFormationProto();
			slot.formationId = formationList[i].formationID;
			slot.retinueId = formationList[i].retinueID;
			proto.formation.Add(slot);
		}
		return proto;
	}

	/// <summary>
	/// Copies a battle report field by field, with its check sum from RaldaLin.
	/// </summary>
	private static BattleDetailInfoProto BuildBattleDetailInfo(C_BattleDetailInfo info)
	{
		// info must not be null, because its fields are read with no check, starting with
		// macAddress. Every battle-end request below depends on this.
		BattleDetailInfoProto proto = new BattleDetailInfoProto();
		proto.macAddress = info.macAddress ?? string.Empty;
		proto.battleBeginTime = info.battleBeginTime;
		proto.battleEndTime = info.battleEndTime;
		proto.clickTimes = info.clickTimes;
		proto.enemyID = info.enemyID;
		proto.enemyLevel = info.enemyLevel;
		proto.battleResult = info.battleResult;
		proto.description = info.description ?? string.Empty;
		proto.remainingHP = info.remainingHP;
		proto.clickIntervalVariance = info.clickIntervalVariance;
		proto.clickPosDistanceVariance = info.clickPosDistanceVariance;
		proto.version = info.version;
		// The sign is taken from info itself, not from the contract, so where this line sits among
		// the proto assignments does not change its value.
		proto.sign = RaldaLin.hashToString(info);

		C_BattlePersonInfo person = info.personInfo;
		// With no person info, the contract's personInfo is left unset. When person info is
		// present, its weapon and retinue lists must be non-null, and both are copied in order.
		if (person != null)
		{
			BattlePersonInfoProto personProto = new BattlePersonInfoProto();
			personProto.HP = person.HP;
			personProto.clickDamage = person.clickDamage;
			personProto.reduceDamage = person.reduceDamage;
			personProto.secondDamage = person.secondDamage;
			personProto.recoverHP = person.recoverHP;
			personProto.criX = person.criX;
			personProto.criDamage = person.criDamage;
			personProto.blockX = person.blockX;
			personProto.blockDamage = person.blockDamage;
			personProto.lv = person.lv;
			personProto.reborns = person.reborns;
			for (int i = 0; i < person.battleWeaponInfoList.Count; i++)
			{
				C_BattleWeapon weapon = person.battleWeaponInfoList[i];
				BattleWeaponProto weaponProto = new BattleWeaponProto();
				weaponProto.id = weapon.id;
				weaponProto.lv = weapon.lv;
				weaponProto.rank = weapon.rank;
				weaponProto.raise = weapon.raise;
				personProto.battleWeaponInfo.Add(weaponProto);
			}
			for (int i = 0; i < person.battleRetinueInfoList.Count; i++)
			{
				C_BattleRetinue retinue = person.battleRetinueInfoList[i];
				BattleRetinueProto retinueProto = new BattleRetinueProto();
				retinueProto.id = retinue.id;
				retinueProto.lv = retinue.lv;
				retinueProto.rank = retinue.rank;
				retinueProto.raise = retinue.raise;
				personProto.battleRetinueInfo.Add(retinueProto);
			}
			proto.personInfo = personProto;
		}
		return proto;
	}

	#endregion

	#region login and system

	/// <summary>
	/// Every string argument is sent as empty when null, and serverID and thirdPartyID are copied
	/// as given.
	/// </summary>
	public void SEND_LOGIN(string session, string userName, string userType, int serverID, int thirdPartyID, string extraStr, string systemInfo, string version)
	{
		LoginRequestProto proto = new LoginRequestProto();
		proto.session = session ?? string.Empty;
		proto.userName = userName ?? string.Empty;
		proto.userType = userType ?? string.Empty;
		proto.serverId = serverID;
		proto.thirdPartyId = thirdPartyID;
		proto.extraStr = extraStr ?? string.Empty;
		proto.systemInfo = systemInfo ?? string.Empty;
		proto.version = version ?? string.Empty;
		Client.Instance.Send(MsgType.C2S_LOGIN, proto);
	}

	public void SEND_CREATE_CHAR(string name, bool isMale)
	{
		CreateCharRequestProto proto = new CreateCharRequestProto();
		proto.name = name ?? string.Empty;
		proto.isMale = isMale;
		Client.Instance.Send(MsgType.C2S_CREATE_CHAR, proto);
	}

	/// <summary>
	/// No payload, only the message number.
	/// </summary>
	public void SEND_HEARTBEAT()
	{
		Send(MsgType.C2S_HEARTBEAT);
	}

	public void SEND_SERVER_TEST(int key)
	{
		SendInt(MsgType.C2S_SERVER_TEST, key);
	}

	/// <summary>
	/// The log text goes through SendString, so a null log is not replaced.
	/// </summary>
	public void SEND_SERVERLOG(string log)
	{
		SendString(MsgType.C2S_SERVERLOG, log);
	}

	public void SEND_GET_NOTICE()
	{
		Send(MsgType.C2S_GET_NOTICE);
	}

	public void SEND_GUIDE_DONE(int guideID)
	{
		SendInt(MsgType.C2S_GUIDE_DONE, guideID);
	}

	public void SendFunctionLockChange(int functionID, int state)
	{
		SendIntInt(MsgType.C2S_FUNCTION_LOCK_CHANGE, functionID, state);
	}

	#endregion

	#region purchase

	/// <summary>
	/// goodsID goes to intValue1 and num to intValue2.
	/// </summary>
	public void SEND_ORDER_CREATE(int goodsID, int num)
	{
		SendIntInt(MsgType.C2S_ORDER_CREATE, goodsID, num);
	}

	/// <summary>
	/// receipt, signature and key are copied as strings, each null becoming empty, next to the
	/// numeric type.
	/// </summary>
	public void SEND_RECEIPT_VALIDATING(int type, string receipt, string signature, string key)
	{
		ReceiptValidatingRequestProto proto = new ReceiptValidatingRequestProto();
		proto.type = type;
		proto.receipt = receipt ?? string.Empty;
		proto.signature = signature ?? string.Empty;
		proto.key = key ?? string.Empty;
		Client.Instance.Send(MsgType.C2S_RECEIPT_VALIDATING, proto);
	}

	/// <summary>
	/// Nine strings are copied one to one, each null sent as empty. orderID lands in the contract
	/// field orderId.
	/// </summary>
	public void SEND_YYB_PAY_M(string urlParams, string openid, string openkey, string payToken, string pf, string pfkey, string zoneid, string postBody, string orderID)
	{
		YybPayRequestProto proto = new YybPayRequestProto();
		proto.urlParams = urlParams ?? string.Empty;
		proto.openid = openid ?? string.Empty;
		proto.openkey = openkey ?? string.Empty;
		proto.payToken = payToken ?? string.Empty;
		proto.pf = pf ?? string.Empty;
		proto.pfkey = pfkey ?? string.Empty;
		proto.zoneid = zoneid ?? string.Empty;
		proto.postBody = postBody ?? string.Empty;
		proto.orderId = orderID ?? string.Empty;
		Client.Instance.Send(MsgType.C2S_YYB_PAY_M, proto);
	}

	/// <summary>
	/// No payload, sent under C2S_FIRSTRECHARGE_REWARD.
	/// </summary>
	public void SendClaimFirstChargeReward()
	{
		Send(MsgType.C2S_FIRSTRECHARGE_REWARD);
	}

	#endregion

	#region player, items and social

	public void SEND_HUMAN_REBORN(int type)
	{
		SendInt(MsgType.C2S_HUMAN_REBORN, type);
	}

	/// <summary>
	/// battlePower is a long, so it goes through SendLong.
	/// </summary>
	public void SEND_ACHIEVEMENT_POWER_CHANGE(long battlePower)
	{
		SendLong(MsgType.C2S_ACHIEVEMENT_POWER_CHANGE, battlePower);
	}

	/// <summary>
	/// itemIndex travels with itemID and num in one ItemUseProto rather than through SendIntIntInt.
	/// </summary>
	public void SEND_ITEM_USE(int itemID, int num, int itemIndex)
	{
		ItemUseProto proto = new ItemUseProto();
		proto.itemId = itemID;
		proto.num = num;
		proto.itemIndex = itemIndex;
		Client.Instance.Send(MsgType.C2S_ITEM_USE, proto);
	}

	public void SendOneBtnOpenGiftBox()
	{
		Send(MsgType.C2S_ONEBTN_OPEN_GIFTBOX);
	}

	public void SEND_COUPON_GET_REWARD(string code)
	{
		SendString(MsgType.C2S_COUPON_GET_REWARD, code);
	}

	/// <summary>
	/// day is the only payload.
	/// </summary>
	public void SEND_CONTSIGN_SIGN(int day)
	{
		SendInt(MsgType.C2S_CONTSIGN_SIGN, day);
	}

	public void SEND_VITALITY_GET_INFO()
	{
		Send(MsgType.C2S_VITALITY_GET_INFO);
	}

	/// <summary>
	/// The achievement list, answered with S2C_ACHIEVEMENT_GET_INFO as the daily tasks' with
	/// S2C_VITALITY_GET_INFO.
	/// </summary>
	public void SEND_ACHIEVEMENT_GET_INFO()
	{
		Send(MsgType.C2S_ACHIEVEMENT_GET_INFO);
	}

	/// <summary>
	/// Both mail requests go through SendMail and differ only in message number.
	/// </summary>
	public void SEND_MAIL_INFO(int typeGroup, long mailID)
	{
		SendMail(MsgType.C2S_MAIL_INFO, typeGroup, mailID);
	}

	public void SEND_MAIL_GOTTEN(int typeGroup, long mailID)
	{
		SendMail(MsgType.C2S_MAIL_GOTTEN, typeGroup, mailID);
	}

	/// <summary>
	/// mailID stays a long here, which is why the int helpers cannot carry it with typeGroup.
	/// </summary>
	private static void SendMail(int type, int typeGroup, long mailID)
	{
		MailRequestProto proto = new MailRequestProto();
		proto.typeGroup = typeGroup;
		proto.mailId = mailID;
		Client.Instance.Send(type, proto);
	}

	public void SEND_MAIL_OPEN_ALL(int typeGroup)
	{
		SendInt(MsgType.C2S_MAIL_OPEN_ALL, typeGroup);
	}

	public void SEND_MAIL_REMOVE_ALL_READED(int typeGroup)
	{
		SendInt(MsgType.C2S_MAIL_REMOVE_ALL_READED, typeGroup);
	}

	/// <summary>
	/// The vitality and achievement reward requests each send one int ID and nothing else.
	/// </summary>
	public void SEND_VITALITY_GET_REWARD(int taskID)
	{
		SendInt(MsgType.C2S_VITALITY_GET_REWARD, taskID);
	}

	public void SEND_ACHIEVEMENT_GET_REWARD(int achievementID)
	{
		SendInt(MsgType.C2S_ACHIEVEMENT_GET_REWARD, achievementID);
	}

	/// <summary>
	/// The seven-day targets, answered with the store (S2C_SEVENDAYSSTORE_GET_INFO) and then
	/// S2C_SEVENDAYSTARGET_GET_INFO, which opens their screen.
	/// </summary>
	public void SEND_SEVENDAYSTARGET_GET_INFO()
	{
		Send(MsgType.C2S_SEVENDAYSTARGET_GET_INFO);
	}

	public void SEND_SEVENDAYSTARGET_GET_REWARD(int targetID)
	{
		SendInt(MsgType.C2S_SEVENDAYSTARGET_GET_REWARD, targetID);
	}

	/// <summary>
	/// day goes to intValue1 and itemID to intValue2.
	/// </summary>
	public void SEND_SEVENDAYSSTORE_BUY(int day, int itemID)
	{
		SendIntInt(MsgType.C2S_SEVENDAYSSTORE_BUY, day, itemID);
	}

	public void SEND_WEEKLYGIFT(int id)
	{
		SendInt(MsgType.C2S_WEEKLYGIFT, id);
	}

	public void SEND_DAILYGIFT(int id)
	{
		SendInt(MsgType.C2S_DAILYGIFT, id);
	}

	public void SEND_ONCEGIFT(int id)
	{
		SendInt(MsgType.C2S_ONCEGIFT, id);
	}

	/// <summary>
	/// playerID is a string here but an int in the accept, reject and remove requests below, so
	/// this one goes through SendString.
	/// </summary>
	public void SEND_SOCIAL_FRIEND_SEND_REQ(string playerID)
	{
		SendString(MsgType.C2S_SOCIAL_FRIEND_SEND_REQ, playerID);
	}

	public void SEND_UNION_LIST()
	{
		Send(MsgType.C2S_UNION_LIST);
	}

	public void SEND_UNION_DETAIL()
	{
		Send(MsgType.C2S_UNION_DETAIL);
	}

	/// <summary>
	/// Accept, reject and remove each send the int playerID alone, under three different numbers.
	/// </summary>
	public void SEND_SOCIAL_FRIEND_ACCEPT(int playerID)
	{
		SendInt(MsgType.C2S_SOCIAL_FRIEND_ACCEPT, playerID);
	}

	public void SEND_SOCIAL_FRIEND_REJECT(int playerID)
	{
		SendInt(MsgType.C2S_SOCIAL_FRIEND_REJECT, playerID);
	}

	public void SEND_SOCIAL_FRIEND_REMOVE(int playerID)
	{
		SendInt(MsgType.C2S_SOCIAL_FRIEND_REMOVE, playerID);
	}

	public void SEND_SOCIAL_FRIEND_RECOMMEND_LIST()
	{
		Send(MsgType.C2S_SOCIAL_FRIEND_RECOMMEND_LIST);
	}

	public void SEND_SOCIAL_OTHER_PLAYER_DETAIL(int playerID)
	{
		SendInt(MsgType.C2S_SOCIAL_OTHER_PLAYER_DETAIL, playerID);
	}

	/// <summary>
	/// sendTime is sent exactly as the caller passes it. A null playerName or content is sent as
	/// empty.
	/// </summary>
	public void SendChatContent(int tabID, string playerName, string content, long sendTime)
	{
		SendChatRequestProto proto = new SendChatRequestProto();
		proto.tabId = tabID;
		proto.playerName = playerName ?? string.Empty;
		proto.content = content ?? string.Empty;
		proto.sendTime = sendTime;
		Client.Instance.Send(MsgType.C2S_SEND_CHAT, proto);
	}

	/// <summary>
	/// The wish requests: SendWishItem sends itemID alone, and SendWishRank sends no payload.
	/// </summary>
	public void SendWishItem(int itemID)
	{
		SendInt(MsgType.C2S_WISH_ITEM, itemID);
	}

	public void SendWishRank()
	{
		Send(MsgType.C2S_WISH_RANK);
	}

	/// <summary>
	/// The age's three target lists, answered with S2C_TIMESTARGET_GET_INFO, which opens their screen.
	/// </summary>
	public void SEND_TIMESTARGET_GET_INFO()
	{
		Send(MsgType.C2S_TIMESTARGET_GET_INFO);
	}

	/// <summary>
	/// type goes to intValue1 and id to intValue2.
	/// </summary>
	public void Send_TimesTarget_GetReward(int type, int id)
	{
		SendIntInt(MsgType.C2S_TIMESTARGET_GET_REWARD, type, id);
	}

	#endregion

	#region guild

	public void SEND_UNION_SEARCH(string name)
	{
		SendString(MsgType.C2S_UNION_SEARCH, name);
	}

	/// <summary>
	/// The parameters swap on the way out: icon fills intValue and name fills stringValue, and a
	/// null name is sent as empty.
	/// </summary>
	public void SEND_UNION_CREATE(string name, int icon)
	{
		SendIntString(MsgType.C2S_UNION_CREATE, icon, name);
	}

	/// <summary>
	/// unionID goes first and action second. The apply-process request below has the same layout,
	/// with memberID in place of unionID.
	/// </summary>
	public void SEND_UNION_APPLY(int unionID, int action)
	{
		SendIntInt(MsgType.C2S_UNION_APPLY, unionID, action);
	}

	public void SEND_UNION_APPLY_PROCESS(int memberID, int action)
	{
		SendIntInt(MsgType.C2S_UNION_APPLY_PROCESS, memberID, action);
	}

	public void SEND_UNION_LOG()
	{
		Send(MsgType.C2S_UNION_LOG);
	}

	/// <summary>
	/// manner goes to intValue and content to stringValue, and null content is sent as empty.
	/// </summary>
	public void SEND_UNION_INFO_CHANGE(int manner, string content)
	{
		SendIntString(MsgType.C2S_UNION_INFO_CHANGE, manner, content);
	}

	public void SEND_UNION_RETIRE()
	{
		Send(MsgType.C2S_UNION_RETIRE);
	}

	public void SEND_UNION_MEMBER_QUIT()
	{
		Send(MsgType.C2S_UNION_MEMBER_QUIT);
	}

	public void SEND_UNION_IMPEACH_CHAIREMEN()
	{
		Send(MsgType.C2S_UNION_IMPEACH_CHAIREMEN);
	}

	/// <summary>
	/// The kick and demise requests send memberID alone, while the vice-chairman request adds
	/// action as a second int.
	/// </summary>
	public void SEND_UNION_KICK_MEMBER(int memberID)
	{
		SendInt(MsgType.C2S_UNION_KICK_MEMBER, memberID);
	}

	public void SEND_UNION_APOINT_VICECHAIREMEN(int memberID, int action)
	{
		SendIntInt(MsgType.C2S_UNION_APOINT_VICECHAIREMEN, memberID, action);
	}

	public void SEND_UNION_CHAIREMEN_DEMISE(int memberID)
	{
		SendInt(MsgType.C2S_UNION_CHAIREMEN_DEMISE, memberID);
	}

	public void SEND_UNION_DONATE_INFO()
	{
		Send(MsgType.C2S_UNION_DONATE_INFO);
	}

	public void SEND_UNION_DONATE(int donateType)
	{
		SendInt(MsgType.C2S_UNION_DONATE, donateType);
	}

	public void SEND_UNION_DONATE_GETREWARD(int rewardID)
	{
		SendInt(MsgType.C2S_UNION_DONATE_GETREWARD, rewardID);
	}

	public void SEND_UNION_BOSS_INFO()
	{
		Send(MsgType.C2S_UNION_BOSS_INFO);
	}

	/// <summary>
	/// Set-target and guild boss begin both send one instID, under different numbers.
	/// </summary>
	public void SEND_UNION_BOSS_SET_TARGET(int instID)
	{
		SendInt(MsgType.C2S_UNION_BOSS_SET_TARGET, instID);
	}

	public void SEND_UNION_BOSS_GETREWARD(int type)
	{
		SendInt(MsgType.C2S_UNION_BOSS_GETREWARD, type);
	}

	public void SEND_GUILDBOSS_BEGIN(int instID)
	{
		SendInt(MsgType.C2S_GUILDBOSS_BEGIN, instID);
	}

	public void SEND_GUILDBOSS_REWARDINFO()
	{
		Send(MsgType.C2S_GUILDBOSS_REWARDINFO);
	}

	/// <summary>
	/// shopType alone enters the shop. The buy request below sends shopType first and then id.
	/// </summary>
	public void SEND_GUILD_ENTERSHOP(int shopType)
	{
		SendInt(MsgType.C2S_GUILD_ENTERSHOP, shopType);
	}

	public void SEND_GUILD_BUYITEM(int shopType, int id)
	{
		SendIntInt(MsgType.C2S_GUILD_BUYITEM, shopType, id);
	}

	#endregion

	#region stages

	/// <summary>
	/// Enter and battle begin both send stageID first and rankID second.
	/// </summary>
	public void SEND_STAGE_ENTER(int stageID, int rankID)
	{
		SendIntInt(MsgType.C2S_STAGE_ENTER, stageID, rankID);
	}

	public void SEND_STAGE_LEAVE(int stageID)
	{
		SendInt(MsgType.C2S_STAGE_LEAVE, stageID);
	}

	public void SEND_STAGE_BATTLEBEGIN(int stageID, int rankID)
	{
		SendIntInt(MsgType.C2S_STAGE_BATTLEBEGIN, stageID, rankID);
	}

	/// <summary>
	/// Sent under C2S_HARDSTAGE_BATTLEBEGIN, with bigStageID in the first slot.
	/// </summary>
	public void SEND_HARDMODE_STAGE_BATTLEBEGIN(int bigStageID, int rankID)
	{
		SendIntInt(MsgType.C2S_HARDSTAGE_BATTLEBEGIN, bigStageID, rankID);
	}

	/// <summary>
	/// bigStageID, rankID and times fill the three int slots, the same layout as
	/// SEND_STAGE_BOSS_CLEAR.
	/// </summary>
	public void SEND_HARDMODE_STAGE_BOSS_CLEAR(int bigStageID, int rankID, int times)
	{
		SendIntIntInt(MsgType.C2S_HARDSTAGE_BOSS_CLEAR, bigStageID, rankID, times);
	}

	/// <summary>
	/// Here the order is rankID then stageID, the reverse of SEND_STAGE_ENTER. Both BATTLEEND
	/// methods build the same contract through BuildStageBattleEnd and differ only in message
	/// number.
	/// </summary>
	public void SEND_STAGE_BATTLEEND(int rankID, int stageID, int result, long battleTime, C_BattleDetailInfo battleInfo)
	{
		Client.Instance.Send(MsgType.C2S_STAGE_BATTLEEND, BuildStageBattleEnd(rankID, stageID, result, battleTime, battleInfo));
	}

	public void SEND_HARDMODE_STAGE_BATTLEEND(int rankID, int stageID, int result, long battleTime, C_BattleDetailInfo battleInfo)
	{
		Client.Instance.Send(MsgType.C2S_HARDSTAGE_BATTLEEND, BuildStageBattleEnd(rankID, stageID, result, battleTime, battleInfo));
	}

	/// <summary>
	/// battleInfo goes through BuildBattleDetailInfo, so it must not be null.
	/// </summary>
	private static StageBattleEndRequestProto BuildStageBattleEnd(int rankID, int stageID, int result, long battleTime, C_BattleDetailInfo battleInfo)
	{
		StageBattleEndRequestProto proto = new StageBattleEndRequestProto();
		proto.rankId = rankID;
		proto.stageId = stageID;
		proto.result = result;
		proto.battleTime = battleTime;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		return proto;
	}

	/// <summary>
	/// Carries enemyID and result together with a full battle report. battleInfo must not be null.
	/// </summary>
	public void SEND_STAGE_CONTINUE(int stageID, int rankID, int enemyID, int result, C_BattleDetailInfo battleInfo)
	{
		StageContinueRequestProto proto = new StageContinueRequestProto();
		proto.stageId = stageID;
		proto.rankId = rankID;
		proto.enemyId = enemyID;
		proto.result = result;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_STAGE_CONTINUE, proto);
	}

	public void SEND_STAGE_BOSS_CLEAR(int stageID, int rankID, int times)
	{
		SendIntIntInt(MsgType.C2S_STAGE_BOSS_CLEAR, stageID, rankID, times);
	}

	/// <summary>
	/// stageID goes first and rankID second, the same as enter and battle begin.
	/// </summary>
	public void SendBuySingleBossTimes(int stageID, int rankID)
	{
		SendIntInt(MsgType.C2S_BUY_STAGEBOSS_TIMES, stageID, rankID);
	}

	public void SendPlayerDead(long battleTime)
	{
		SendLong(MsgType.C2S_PLAYER_DEAD, battleTime);
	}

	public void SendPlayerAlive()
	{
		Send(MsgType.C2S_PLAYER_ALIVE);
	}

	/// <summary>
	/// Hang-up begin and end carry no payload. The reward claim below sends its type as one int.
	/// </summary>
	public void SendHangUpBegin()
	{
		Send(MsgType.C2S_HANGUP_BEGIN);
	}

	public void SendHangUpEnd()
	{
		Send(MsgType.C2S_HANGUP_END);
	}

	public void SendHangeUpReceiveReward(int type)
	{
		SendInt(MsgType.C2S_HANGUP_RECEIVE_REWARD, type);
	}

	/// <summary>
	/// The order is rankID, bigStageID, rewardNo, unlike the stage requests, which put the stage
	/// first.
	/// </summary>
	public void SendAchievementBossGetReward(int rankID, int bigStageID, int rewardNo)
	{
		SendIntIntInt(MsgType.C2S_ACHIEVEMENT_BOSS_GET_REWARD, rankID, bigStageID, rewardNo);
	}

	#endregion

	#region weapons and gems

	public void SEND_WEAPON_EQUIP(int weaponID)
	{
		SendInt(MsgType.C2S_WEAPON_EQUIP, weaponID);
	}

	public void SEND_WEAPON_UNEQUIP(int weaponID)
	{
		SendInt(MsgType.C2S_WEAPON_UNEQUIP, weaponID);
	}

	/// <summary>
	/// Strengthen and rank-up both send weaponID and then times, while raise-up sends weaponID and
	/// then type.
	/// </summary>
	public void SEND_WEAPON_STRENGTHEN(int weaponID, int times)
	{
		SendIntInt(MsgType.C2S_WEAPON_STRENGTHEN, weaponID, times);
	}

	public void SEND_WEAPON_RANKUP(int weaponID, int times)
	{
		SendIntInt(MsgType.C2S_WEAPON_RANKUP, weaponID, times);
	}

	public void SEND_WEAPON_RAISEUP(int weaponID, int type)
	{
		SendIntInt(MsgType.C2S_WEAPON_RAISEUP, weaponID, type);
	}

	/// <summary>
	/// Sent under C2S_WEAPON_DIAMOND_INLAY, with weaponID, slot and gemID in the three int slots in
	/// that order.
	/// </summary>
	public void SEND_WEAPON_DIMAND_INLAY(int weaponID, int slot, int gemID)
	{
		SendIntIntInt(MsgType.C2S_WEAPON_DIAMOND_INLAY, weaponID, slot, gemID);
	}

	/// <summary>
	/// weaponID goes first and type second, the same layout as Send_RetinueInLayOneKey.
	/// </summary>
	public void Send_WeaponInLayOneKey(int weaponID, int type)
	{
		SendIntInt(MsgType.C2S_WEAPON_INLAY_ONEKEY, weaponID, type);
	}

	public void Send_WeaponCompose(int weaponID)
	{
		SendInt(MsgType.C2S_WEAPON_COMPOSE, weaponID);
	}

	/// <summary>
	/// essence is a double, so the request needs DiamondComposeRequestProto rather than an int
	/// helper.
	/// </summary>
	public void Send_DiamondCompose(int baseGemID, double essence, int targetGemID)
	{
		DiamondComposeRequestProto proto = new DiamondComposeRequestProto();
		proto.baseId = baseGemID;
		proto.essence = essence;
		proto.targetId = targetGemID;
		Client.Instance.Send(MsgType.C2S_DIAMOND_COMPOSE, proto);
	}

	/// <summary>
	/// stoneID goes in the contract field id, and operation, weaponID and slot are copied beside
	/// it.
	/// </summary>
	public void SendOperateMysteryStone(int stoneID, int operation, int weaponID, int slot)
	{
		OperationMysteryStoneRequestProto proto = new OperationMysteryStoneRequestProto();
		proto.id = stoneID;
		proto.operation = operation;
		proto.weaponId = weaponID;
		proto.slot = slot;
		Client.Instance.Send(MsgType.C2S_OPERATION_MYSTERYSTONE, proto);
	}

	/// <summary>
	/// Every ID in stoneIDList is appended, in order, to one IntValuesProto.
	/// </summary>
	public void SEND_COMPOSE_STONE(List<int> stoneIDList)
	{
		IntValuesProto proto = new IntValuesProto();
		proto.values.AddRange(stoneIDList);
		Client.Instance.Send(MsgType.C2S_COMPOSE_STONE, proto);
	}

	/// <summary>
	/// Each C_Item becomes an ItemProto with its ItemID, Num and type, in list order. An empty list
	/// sends no items, and a null list throws at itemList.Count.
	/// </summary>
	public void SEND_BLACKSMITH_MELT(List<C_Item> itemList)
	{
		ItemsProto proto = new ItemsProto();
		for (int i = 0; i < itemList.Count; i++)
		{
			ItemProto item = new ItemProto();
			item.id = itemList[i].ItemID;
			item.num = itemList[i].Num;
			item.type = itemList[i].type;
			proto.items.Add(item);
		}
		Client.Instance.Send(MsgType.C2S_BLACKSMITH_MELT, proto);
	}

	/// <summary>
	/// A single refresh sends weaponID and slot, while the refresh-all request below sends weaponID
	/// alone.
	/// </summary>
	public void SEND_WEAPONENCHANT_REFRESH(int weaponID, int slot)
	{
		SendIntInt(MsgType.C2S_WEAPONENCHANT_REFRESH, weaponID, slot);
	}

	public void SEND_WEAPONENCHANT_ALLREFRESH(int weaponID)
	{
		SendInt(MsgType.C2S_WEAPONENCHANT_ALLREFRESH, weaponID);
	}

	/// <summary>
	/// The alchemy's formulas, answered with S2C_ENTER_ALCHEMY, which opens its screen.
	/// </summary>
	public void SEND_ENTER_ALCHEMY()
	{
		Send(MsgType.C2S_ENTER_ALCHEMY);
	}

	/// <summary>
	/// weaponID goes first and formulaID second. The break request sends weaponID alone, and the
	/// refresh request carries nothing.
	/// </summary>
	public void SEND_ALCHEMY(int weaponID, int formulaID)
	{
		SendIntInt(MsgType.C2S_ALCHEMY, weaponID, formulaID);
	}

	public void SEND_ALCHEMY_BREAK(int weaponID)
	{
		SendInt(MsgType.C2S_ALCHEMY_BREAK, weaponID);
	}

	public void SEND_ALCHEMY_REFRESH()
	{
		Send(MsgType.C2S_ALCHEMY_REFRESH);
	}

	/// <summary>
	/// Sent under C2S_DIAMONDBUY_COMMODITY, with itemID first and num second.
	/// </summary>
	public void DiamondBuyCommodity(int itemID, int num)
	{
		SendIntInt(MsgType.C2S_DIAMONDBUY_COMMODITY, itemID, num);
	}

	#endregion

	#region retinues

	/// <summary>
	/// retinueID, level and times are sent in that order. level is the caller's value and is not
	/// looked up here.
	/// </summary>
	public void Send_RetinueLevelUp(int retinueID, int level, int times)
	{
		SendIntIntInt(MsgType.C2S_RETINUE_LEVELUP, retinueID, level, times);
	}

	public void Send_RetinueRankUp(int retinueID, int rank, int times)
	{
		SendIntIntInt(MsgType.C2S_RETINUE_RANKUP, retinueID, rank, times);
	}

	/// <summary>
	/// Sent under C2S_RETINUE_STARUP as retinueID, raise and type.
	/// </summary>
	public void Send_RetinueRunesStarUp(int retinueID, int raise, int type)
	{
		SendIntIntInt(MsgType.C2S_RETINUE_STARUP, retinueID, raise, type);
	}

	/// <summary>
	/// retinueID, slot and runeID fill the three slots in that order.
	/// </summary>
	public void Send_RetinueRunesInLayRequest(int retinueID, int slot, int runeID)
	{
		SendIntIntInt(MsgType.C2S_RETINUE_RUNES_INLAY, retinueID, slot, runeID);
	}

	public void Send_RetinueInLayOneKey(int retinueID, int type)
	{
		SendIntInt(MsgType.C2S_RETINUE_INLAY_ONEKEY, retinueID, type);
	}

	/// <summary>
	/// Here slot comes before retinueID, unlike the other retinue requests, which lead with the
	/// retinue.
	/// </summary>
	public void Send_RetinueInBattle(int slot, int retinueID)
	{
		SendIntInt(MsgType.C2S_RETINUE_IN_BATTLE, slot, retinueID);
	}

	public void Send_RetinueCompose(int retinueID)
	{
		SendInt(MsgType.C2S_RETINUE_COMPOSE, retinueID);
	}

	public void Send_RuneCompose(int runeID, int times)
	{
		SendIntInt(MsgType.C2S_RUNE_COMPOSE, runeID, times);
	}

	/// <summary>
	/// The four on and off requests each send retinueID alone, under four different numbers.
	/// </summary>
	public void Send_RetinueMyRetinueOn(int retinueID)
	{
		SendInt(MsgType.C2S_RETINUE_MYRETINUE_ON, retinueID);
	}

	public void Send_RetinueMyRetinueOff(int retinueID)
	{
		SendInt(MsgType.C2S_RETINUE_MYRETINUE_OFF, retinueID);
	}

	public void Send_RetinueMyweaponOn(int retinueID)
	{
		SendInt(MsgType.C2S_RETINUE_MYWEAPON_ON, retinueID);
	}

	public void Send_RetinueMyweaponOff(int retinueID)
	{
		SendInt(MsgType.C2S_RETINUE_MYWEAPON_OFF, retinueID);
	}

	/// <summary>
	/// Set and refresh send retinueID and then index.
	/// </summary>
	public void SendGodHoodSetRequest(int retinueID, int index)
	{
		SendIntInt(MsgType.C2S_GODHOOD_SET, retinueID, index);
	}

	public void SendGodHoodRefreshRequest(int retinueID, int index)
	{
		SendIntInt(MsgType.C2S_GODHOOD_REFRESH, retinueID, index);
	}

	/// <summary>
	/// It pairs a retinue and an index with a bool, which no helper carries, so the contract is
	/// built here.
	/// </summary>
	public void SendGodHoodRefreshConfirmReqeust(int retinueID, int index, bool confirm)
	{
		GodhoodRefreshConfirmRequestProto proto = new GodhoodRefreshConfirmRequestProto();
		proto.retinueId = retinueID;
		proto.index = index;
		proto.confirm = confirm;
		Client.Instance.Send(MsgType.C2S_GODHOOD_REFRESH_CONFIRM, proto);
	}

	/// <summary>
	/// drawCardID goes first and times second.
	/// </summary>
	public void SendDrawCard(int drawCardID, int times)
	{
		SendIntInt(MsgType.C2S_DRAWCARD, drawCardID, times);
	}

	#endregion

	#region stores

	public void SendEnterStore(int storeType)
	{
		SendInt(MsgType.C2S_STORE_ENTER, storeType);
	}

	public void SendBuyTimes(int type)
	{
		SendInt(MsgType.C2S_BUY_TIMES, type);
	}

	/// <summary>
	/// onlyShow and refreshType travel with storeID in one StoreRefreshRequestProto.
	/// </summary>
	public void SendSecretStoreRefresh(int storeID, bool onlyShow, int refreshType)
	{
		StoreRefreshRequestProto proto = new StoreRefreshRequestProto();
		proto.storeId = storeID;
		proto.onlyShow = onlyShow;
		proto.refreshType = refreshType;
		Client.Instance.Send(MsgType.C2S_SECRETSTORE_REFRESH, proto);
	}

	public void SendSecretStoreBuyItem(int storeID, int storeItemID)
	{
		SendIntInt(MsgType.C2S_SECRETSTORE_BUY, storeID, storeItemID);
	}

	#endregion

	#region talents and rules

	public void SendTalentCreate()
	{
		Send(MsgType.C2S_TALENT_CREATE);
	}

	/// <summary>
	/// talentID goes first and times second.
	/// </summary>
	public void SendTalentLevelUp(int talentID, int times)
	{
		SendIntInt(MsgType.C2S_TALENT_LEVELUP, talentID, times);
	}

	/// <summary>
	/// locked is an int rather than a bool, so it travels through SendIntInt.
	/// </summary>
	public void SendTalentLock(int talentID, int locked)
	{
		SendIntInt(MsgType.C2S_TALENT_LOCK, talentID, locked);
	}

	public void SendTalentRemove()
	{
		Send(MsgType.C2S_TALENT_REMOVE);
	}

	public void Send_ChangeTalentTab(int tabID)
	{
		SendInt(MsgType.C2S_CHANGE_TALENT_TAB, tabID);
	}

	/// <summary>
	/// rule goes first and manner second. The realm request below carries nothing.
	/// </summary>
	public void SendRuleLevelUp(int rule, int manner)
	{
		SendIntInt(MsgType.C2S_RULE_UP, rule, manner);
	}

	public void SendRealmLevelUp()
	{
		Send(MsgType.C2S_REALM_UP);
	}

	#endregion

	#region arena and challenges

	/// <summary>
	/// opponentID alone starts the fight, and SendEndArena adds result as the second int.
	/// </summary>
	public void SendStartArena(int opponentID)
	{
		SendInt(MsgType.C2S_START_ARENA, opponentID);
	}

	public void SendEndArena(int opponentID, int result)
	{
		SendIntInt(MsgType.C2S_END_ARENA, opponentID, result);
	}

	public void SEND_REFRESH_OPPONENT()
	{
		Send(MsgType.C2S_REFRESH_OPPONENT);
	}

	public void GetCurrentOpponent()
	{
		Send(MsgType.C2S_CURRENT_OPPONENT);
	}

	/// <summary>
	/// BuildFormation copies the list in order, and SendGSPFormationChange builds the same contract
	/// for C2S_GSP_FORMATION_CHANGE.
	/// </summary>
	public void SendArenaFormationChange(List<C_RetinueFormation> formationList)
	{
		Client.Instance.Send(MsgType.C2S_ARENA_FORMATION_CHANGE, BuildFormation(formationList));
	}

	/// <summary>
	/// type is the only payload.
	/// </summary>
	public void SendRankList(int type)
	{
		SendInt(MsgType.C2S_RANKLIST, type);
	}

	public void SendEnterDamageLadder()
	{
		Send(MsgType.C2S_ENTER_DAMAGE);
	}

	public void SendStartDamageLadder()
	{
		Send(MsgType.C2S_START_DAMAGE);
	}

	/// <summary>
	/// The damage ladder, goblin and skill battle ends all send damage as a double and clickTimes
	/// with a full battle report. The goblin end adds dropNum.
	/// </summary>
	public void SendEndDamageLadder(double damage, int clickTimes, C_BattleDetailInfo battleInfo)
	{
		EventDamageEndRequestProto proto = new EventDamageEndRequestProto();
		proto.damage = damage;
		proto.clickTimes = clickTimes;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_END_DAMAGE, proto);
	}

	public void SendStartGoblin()
	{
		Send(MsgType.C2S_START_GBL);
	}

	public void SendEndGoblin(double damage, int clickTimes, int dropNum, C_BattleDetailInfo battleInfo)
	{
		EventGBLEndRequestProto proto = new EventGBLEndRequestProto();
		proto.damage = damage;
		proto.clickTimes = clickTimes;
		proto.dropNum = dropNum;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_END_GBL, proto);
	}

	public void SendEnterSkillBattle()
	{
		Send(MsgType.C2S_ENTER_SKILL);
	}

	public void SendStartSkillBattle()
	{
		Send(MsgType.C2S_SKILL_BATTLE_BEGIN);
	}

	public void SendEndSkillBattle(double damage, int clickTimes, C_BattleDetailInfo battleInfo)
	{
		SkillBattleEndRequestProto proto = new SkillBattleEndRequestProto();
		proto.damage = damage;
		proto.clickTimes = clickTimes;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_SKILL_BATTLE_END, proto);
	}

	/// <summary>
	/// Reports the skills used since battleStartTime and the charge state of each formation skill,
	/// signed with RaldaLin's check sum over the same fields.
	/// </summary>
	public void Send_EndBattleSkillRequest(long battleStartTime, long battleEndTime, List<BattleManager.SkillUseInfo> skillUseInfoList, int battleType, List<PlayerSkillInfo> playerSkillInfoList)
	{
		// The contract is built in two parts. skillDetail gets one entry per skill use, in list
		// order. skillInfo gets one entry per player skill, each stamped with battleEndTime as its
		// calculationTime. version always comes from GameDefine.VERSION, not from the caller. Both
		// lists must be non-null, or the loops throw at Count.
		EndBattleSkillRequestProto proto = new EndBattleSkillRequestProto();
		proto.version = GameDefine.VERSION;
		proto.battleStartTime = battleStartTime;
		proto.battleEndTime = battleEndTime;
		proto.battleType = battleType;
		for (int i = 0; i < skillUseInfoList.Count; i++)
		{
			SkillUseDetailProto use = new SkillUseDetailProto();
			use.skillId = skillUseInfoList[i].skillID;
			use.useTime = skillUseInfoList[i].useTime;
			use.skillRank = skillUseInfoList[i].skillRank;
			proto.skillDetail.Add(use);
		}
		SkillInfoProto skillInfo = new SkillInfoProto();
		skillInfo.calculationTime = battleEndTime;
		for (int i = 0; i < playerSkillInfoList.Count; i++)
		{
			PlayerSkillInfo skill = playerSkillInfoList[i];
			SkillDetailInfoProto detail = new SkillDetailInfoProto();
			detail.retinueId = skill.retinueID;
			detail.skillId = skill.skillID;
			detail.chargeTimes = skill.chargeTimes;
			// accumulatedTime is multiplied by 1000 and cut toward zero by the cast: 2.5 becomes
			// 2500, and 0.0004 becomes 0.
			detail.accumulatedTime = (long)(skill.accumulatedTime * 1000f);
			detail.calculationTime = battleEndTime;
			skillInfo.detail.Add(detail);
		}
		proto.skillInfo = skillInfo;
		// The sign is set last, after every other field, so the contract handed to hashToString is
		// in its final form apart from sign itself.
		proto.sign = RaldaLin.hashToString(proto);
		Client.Instance.Send(MsgType.C2S_ENDBATTLE_SKILL, proto);
	}

	public void SendEnterSurvivorTrial()
	{
		Send(MsgType.C2S_SURVIVAL_ENTER);
	}

	public void SendStartSurvivorTrial()
	{
		Send(MsgType.C2S_SURVIVAL_BATTLE_BEGIN);
	}

	/// <summary>
	/// End and fail both use BuildSurvivalEnd and send the same contract, told apart only by
	/// message number.
	/// </summary>
	public void SendSurvivorTrialEnd(double damage, long battleTime, C_BattleDetailInfo battleInfo)
	{
		Client.Instance.Send(MsgType.C2S_SURVIVAL_BATTLE_END, BuildSurvivalEnd(damage, battleTime, battleInfo));
	}

	public void SendSurvivorTrialFail(double damage, long battleTime, C_BattleDetailInfo battleInfo)
	{
		Client.Instance.Send(MsgType.C2S_SURVIVAL_FAIL_BATTLE, BuildSurvivalEnd(damage, battleTime, battleInfo));
	}

	private static SurvivalBattleEndRequestProto BuildSurvivalEnd(double damage, long battleTime, C_BattleDetailInfo battleInfo)
	{
		SurvivalBattleEndRequestProto proto = new SurvivalBattleEndRequestProto();
		proto.damage = damage;
		proto.battleTime = battleTime;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		return proto;
	}

	#endregion

	#region secret places

	/// <summary>
	/// floor is the only payload. The reset request below sends floor the same way.
	/// </summary>
	public void SendBeginSecretPlace(int floor)
	{
		SendInt(MsgType.C2S_BEGIN_SECRETPLACE_FIGHT, floor);
	}

	/// <summary>
	/// startTime and endTime are sent as given with floor. battleInfo must not be null.
	/// </summary>
	public void SendEndSecretPlace(int floor, long startTime, long endTime, C_BattleDetailInfo battleInfo)
	{
		EndSecretPlaceFightRequestProto proto = new EndSecretPlaceFightRequestProto();
		proto.floor = floor;
		proto.startTime = startTime;
		proto.endTime = endTime;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_END_SECRETPLACE_FIGHT, proto);
	}

	public void SendResetSecretPlace(int floor)
	{
		SendInt(MsgType.C2S_RESET_SECRETPLACE, floor);
	}

	public void SendBeginSecretPlaceAutoUp()
	{
		Send(MsgType.C2S_BEGIN_AUTO_UP);
	}

	public void SendResetGreateSP()
	{
		Send(MsgType.C2S_RESET_GREATESP);
	}

	public void SendBattleGreateSP()
	{
		Send(MsgType.C2S_BATTLE_GREATESP);
	}

	/// <summary>
	/// The same BuildFormation path as the arena change, under C2S_GSP_FORMATION_CHANGE.
	/// </summary>
	public void SendGSPFormationChange(List<C_RetinueFormation> formationList)
	{
		Client.Instance.Send(MsgType.C2S_GSP_FORMATION_CHANGE, BuildFormation(formationList));
	}

	public void SendGSPAutoUp()
	{
		Send(MsgType.C2S_GSP_AUTOUP);
	}

	#endregion

	#region wanted and guild bosses

	public void SendRefreshWantedList(int type)
	{
		SendInt(MsgType.C2S_REFRESH_WANTEDLIST, type);
	}

	/// <summary>
	/// instanceID, battleType and type fill the three int slots in that order.
	/// </summary>
	public void SendBeginWantedBoss(int instanceID, int battleType, int type)
	{
		SendIntIntInt(MsgType.C2S_BEGIN_WANTEDBOSS, instanceID, battleType, type);
	}

	/// <summary>
	/// The three HP values are doubles and go out as given, with the instance ID and a full battle
	/// report.
	/// </summary>
	public void SendEndWantedBoss(int instanceID, double curHp, double startHp, double playerHp, C_BattleDetailInfo battleInfo)
	{
		WantedBattleEndRequestProto proto = new WantedBattleEndRequestProto();
		proto.instId = instanceID;
		proto.curHp = curHp;
		proto.startHp = startHp;
		proto.playerHp = playerHp;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_END_WANTEDBOSS, proto);
	}

	/// <summary>
	/// It carries one int, yet it is wrapped in WantedBossShareRequestProto rather than SendInt's
	/// IntValueProto. Switching helpers would change the contract type sent under this number. The
	/// same holds for SendBossOperate and SendWantedDamageReward.
	/// </summary>
	public void SendShareWanted(int instanceID)
	{
		WantedBossShareRequestProto proto = new WantedBossShareRequestProto();
		proto.instId = instanceID;
		Client.Instance.Send(MsgType.C2S_SHARE_WANTED, proto);
	}

	public void SendBossOperate(int instanceID, bool isAuto)
	{
		BossOperateRequestProto proto = new BossOperateRequestProto();
		proto.instId = instanceID;
		proto.isAuto = isAuto;
		Client.Instance.Send(MsgType.C2S_BOSS_OPERATE, proto);
	}

	public void SendWantedDamageReward(int rewardID)
	{
		WantedDamageRewardRequestProto proto = new WantedDamageRewardRequestProto();
		proto.id = rewardID;
		Client.Instance.Send(MsgType.C2S_WANTED_DAMAGEREWARD, proto);
	}

	/// <summary>
	/// instanceID goes in instId, next to damage. battleInfo must not be null.
	/// </summary>
	public void SEND_GUILDBOSS_END(int instanceID, double damage, C_BattleDetailInfo battleInfo)
	{
		GuildBossEndBattleRequestProto proto = new GuildBossEndBattleRequestProto();
		proto.instId = instanceID;
		proto.damage = damage;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		Client.Instance.Send(MsgType.C2S_GUILDBOSS_END, proto);
	}

	#endregion

	#region mines and the mystery cave

	public void SendMineRequest(int times)
	{
		SendInt(MsgType.C2S_MINER_REQUEST, times);
	}

	/// <summary>
	/// Sent under C2S_MINER_MANULRESET, with no payload.
	/// </summary>
	public void SendMineRest()
	{
		Send(MsgType.C2S_MINER_MANULRESET);
	}

	public void Send_EnterBackYardMine()
	{
		Send(MsgType.C2S_ENTER_BACKYARDMINE);
	}

	/// <summary>
	/// mineType is the only payload. The show and get reward requests around it carry none.
	/// </summary>
	public void Send_UpgradeBackYardMine(int mineType)
	{
		SendInt(MsgType.C2S_UPGRADE_BACKYARDMINE, mineType);
	}

	public void Send_ShowBackYardMineReward()
	{
		Send(MsgType.C2S_SHOW_BACKYARDMINE_REWARD);
	}

	public void Send_GetBackYardMineReward()
	{
		Send(MsgType.C2S_GET_BACKYARDMINE_REWARD);
	}

	public void Send_EnterCliffMountain()
	{
		Send(MsgType.C2S_ENTER_CLIFFMOUNTAIN);
	}

	/// <summary>
	/// Open and refresh send areaID alone, and rob adds mineID.
	/// </summary>
	public void Send_OpenCliffMountain(int areaID)
	{
		SendInt(MsgType.C2S_OPEN_CLIFFMOUNTAIN, areaID);
	}

	public void Send_RefreshCliffMountain(int areaID)
	{
		SendInt(MsgType.C2S_REFRESH_CLIFFMOUNTAIN, areaID);
	}

	public void Send_RobCliffMountain(int areaID, int mineID)
	{
		SendIntInt(MsgType.C2S_ROB_CLIFFMOUNTAIN, areaID, mineID);
	}

	/// <summary>
	/// operateType lands in the contract field operatType.
	/// </summary>
	public void Send_TakeOrGiveUpCliffMountain(int areaID, int mineID, int operateType)
	{
		TakeOrGiveUpRequestProto proto = new TakeOrGiveUpRequestProto();
		proto.areaId = areaID;
		proto.mineId = mineID;
		proto.operatType = operateType;
		Client.Instance.Send(MsgType.C2S_TAKE_OR_GIVEUP_CLIFFMOUNTAIN, proto);
	}

	public void Send_ShowCliffMountainReward()
	{
		Send(MsgType.C2S_SHOW_CLIFFMOUNTAIN_REWARD);
	}

	public void Send_GetCliffMountainReward()
	{
		Send(MsgType.C2S_GET_CLIFFMOUNTAIN_REWARD);
	}

	public void SendMysteryCave()
	{
		Send(MsgType.C2S_MYSTERYCAVE);
	}

	public void SendMysteryCaveGetItem()
	{
		Send(MsgType.C2S_MYSTERYCAVE_GETITEM);
	}

	/// <summary>
	/// toolType is the only payload.
	/// </summary>
	public void SendUpToolLevel(int toolType)
	{
		SendInt(MsgType.C2S_UPTOOL_LEVEL, toolType);
	}

	#endregion

	#region soul, stones and belief

	public void SendFixSoul()
	{
		Send(MsgType.C2S_FIX_SOUL);
	}

	/// <summary>
	/// num lands in the contract field convertNum.
	/// </summary>
	public void SendSoulConvert(int sourceSoulID, int targetSoulID, int num)
	{
		SoulConvertRequestProto proto = new SoulConvertRequestProto();
		proto.sourceSoulId = sourceSoulID;
		proto.targetSoulId = targetSoulID;
		proto.convertNum = num;
		Client.Instance.Send(MsgType.C2S_SOUL_CONVERT, proto);
	}

	public void SendSummonCain()
	{
		Send(MsgType.C2S_SUMMON_CAIN);
	}

	/// <summary>
	/// The only request here with a bare bool, sent through BoolValueProto.
	/// </summary>
	public void SendGambleStone(bool isTen)
	{
		BoolValueProto proto = new BoolValueProto();
		proto.value = isTen;
		Client.Instance.Send(MsgType.C2S_GAMBLE_STONE, proto);
	}

	public void SEND_REFRESH_BLACKMARKET()
	{
		Send(MsgType.C2S_REFRESH_BLACKMARKET);
	}

	public void SEND_HIT_POT(int potID)
	{
		SendInt(MsgType.C2S_HIT_POT, potID);
	}

	public void SEND_CAPTURE_POT(int potID)
	{
		SendInt(MsgType.C2S_CAPTURE_POT, potID);
	}

	/// <summary>
	/// mobileDiceValue is the caller's value and is sent unchanged with diceType.
	/// </summary>
	public void Send_BeliefGo(int diceType, int mobileDiceValue)
	{
		BeliefGoRequestProto proto = new BeliefGoRequestProto();
		proto.diceType = diceType;
		proto.mobileDiceValue = mobileDiceValue;
		Client.Instance.Send(MsgType.C2S_BELIEF_GO, proto);
	}

	public void SendBeliefBuild(int index, int specialSturctureType)
	{
		BeliefUpgradeSturctureRequestProto proto = new BeliefUpgradeSturctureRequestProto();
		proto.index = index;
		proto.specialSturctureType = specialSturctureType;
		Client.Instance.Send(MsgType.C2S_BELIEF_BUILD, proto);
	}

	/// <summary>
	/// Unlike the other battle ends, isBribe travels with the report. battleInfo must not be null.
	/// </summary>
	public void SendBeliefFightEnd(int index, C_BattleDetailInfo battleInfo, bool isBribe)
	{
		BeliefFightEndRequestProto proto = new BeliefFightEndRequestProto();
		proto.index = index;
		proto.battleInfo = BuildBattleDetailInfo(battleInfo);
		proto.isBribe = isBribe;
		Client.Instance.Send(MsgType.C2S_BELIEF_FIGHT_END, proto);
	}

	public void SendBeliefBuyDice(int diceType)
	{
		SendInt(MsgType.C2S_BELIEF_BUY_DICE, diceType);
	}

	#endregion

	#region activities

	/// <summary>
	/// Sends activityType together with mainID. The per-activity requests below send mainID alone
	/// or followed by an entry id.
	/// </summary>
	public void SEND_ACTIVITY_INFO(int activityType, int mainID)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_INFO, activityType, mainID);
	}

	public void SEND_ACTIVITY_DIAL_INFO(int mainID)
	{
		SendInt(MsgType.C2S_ACTIVITY_DIAL_INFO, mainID);
	}

	/// <summary>
	/// Goes out as C2S_ACTIVITY_DIAL_DRAW, with mainID in intValue and continueDraw in boolValue.
	/// </summary>
	public void SEND_ACTIVITY_DIAL_GET_REWARD(int mainID, bool continueDraw)
	{
		IntBoolProto proto = new IntBoolProto();
		proto.intValue = mainID;
		proto.boolValue = continueDraw;
		Client.Instance.Send(MsgType.C2S_ACTIVITY_DIAL_DRAW, proto);
	}

	public void SEND_ACTIVITY_SPEND_GET_REWARD(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_SPEND_GET_REWARD, mainID, id);
	}

	/// <summary>
	/// Sent under C2S_ACTIVITY_LOGIN_GET_REWARD, with mainID first and id second.
	/// </summary>
	public void SEND_ACTIVITY_TLALOGIN_GET_REWARD(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_LOGIN_GET_REWARD, mainID, id);
	}

	public void SEND_ACTIVITY_EXCHANGE_EXCHANGE(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_EXCHANGE_EXCHANGE, mainID, id);
	}

	/// <summary>
	/// Sent under C2S_ACTIVITY_ALTAR, with id alone.
	/// </summary>
	public void SEND_ACTIVITY_ALTAR_PRAY(int id)
	{
		SendInt(MsgType.C2S_ACTIVITY_ALTAR, id);
	}

	public void SEND_ACTIVITY_CUBE_TRANSFORM(int mainID)
	{
		SendInt(MsgType.C2S_ACTIVITY_CUBE, mainID);
	}

	public void SEND_DRAW_ACTIVITY_RETINUE(int mainID, int times)
	{
		SendIntInt(MsgType.C2S_DRAW_ACTIVITY_RETINUE, mainID, times);
	}

	public void SEND_ACTIVITY_RECHARGE_GET_REWARD(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_RECHARGE_GET_REWARD, mainID, id);
	}

	public void SEND_ACTIVITY_UPGRADE_GET_REWARD(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_UPGRADE_GET_REWARD, mainID, id);
	}

	public void SEND_ACTIVITY_ONCERECHARGE_GETREWARD(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_ONCERECHARGE_GETREWARD, mainID, id);
	}

	public void SEND_ACTIVITY_SECKILL_BUY(int mainID, int id)
	{
		SendIntInt(MsgType.C2S_ACTIVITY_SECKILL_BUY, mainID, id);
	}

	public void SEND_ACTIVITY_NEWCUBE_DRAW(int mainID)
	{
		SendInt(MsgType.C2S_ACTIVITY_NEWCUBE_DRAW, mainID);
	}

	/// <summary>
	/// Query, apply and approve each send the int playerID alone, and cancel carries nothing.
	/// </summary>
	public void SEND_ACTIVITY_CONTRACT_QUERRY(int playerID)
	{
		SendInt(MsgType.C2S_ACTIVITY_CONTRACT_QUERRY, playerID);
	}

	public void SEND_ACTIVITY_SIGN_APPLY(int playerID)
	{
		SendInt(MsgType.C2S_ACTIVITY_SIGN_APPLY, playerID);
	}

	public void SEND_ACTIVITY_CONTRACT_APPROVE(int playerID)
	{
		SendInt(MsgType.C2S_ACTIVITY_CONTRACT_APPROVE, playerID);
	}

	public void SEND_ACTIVITY_CONTRACT_CANCEL()
	{
		Send(MsgType.C2S_ACTIVITY_CONTRACT_CANCEL);
	}

	/// <summary>
	/// tabID goes first and times second. SEND_REFRESH_ACTIVITY_EQUIP sends tabID alone.
	/// </summary>
	public void SEND_DRAW_ACTIVITY_EQUIP(int tabID, int times)
	{
		SendIntInt(MsgType.C2S_DRAW_ACTIVITY_EQUIP, tabID, times);
	}

	public void SEND_REFRESH_ACTIVITY_EQUIP(int tabID)
	{
		SendInt(MsgType.C2S_REFRESH_ACTIVITY_EQUIP, tabID);
	}

	#endregion
}
