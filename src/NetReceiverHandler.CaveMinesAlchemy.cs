/*
 * Applies server replies and server-pushed updates to the client's stored player state and to the
 * on-screen panels, for features such as boss star rewards, soul fixing, the black market, the
 * mystery cave and stones, gamble stones, mining fields, alchemy, activities and belief. Most
 * reply handlers follow one pattern: dismiss the waiting panel, treat a result of 0 as success,
 * copy the reply into GameData.Instance.playerInfo, then tell the matching UIMain panel. Any
 * non-zero result goes to HelperTools.HandleErrorMessge instead. Handlers that change the player's
 * power recompute it with CalculateBattleInfo and only then call
 * AttributeChangeManager.SetLandMark. Pushed updates (guild status, function locks, wheel changes,
 * cliff-mountain changes) leave the waiting panel alone and apply UI changes only when the
 * relevant panel or scene is showing.
 */
using System.Collections.Generic;
using UnityEngine;
using lanmetia;

public partial class NetReceiverHandler
{
	public void HandleAchievementBossGetReward(C_BossAchievementGetRewardResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			Debug.LogError("rankID = " + response.rankID + " bigStageID = " + response.bigStageID + " level = " + response.level);
			// The stored sent level is updated before either reward panel is told, so the panel
			// that handles the confirmation already reads the new state.
			GameData.Instance.playerInfo.bossIroIroInfo.UpdateSentLevel(response.rankID, response.bigStageID, response.level);
			// A claim from the star rewards' list is answered there; one from a chest's pop-up there.
			if (UIMain.Instance.theSmallLevelSelectPanel.theStarNumRewardPanel.gameObject.activeSelf)
			{
				UIMain.Instance.theSmallLevelSelectPanel.theStarNumRewardPanel.OnServerConfirmed(response);
			}
			else
			{
				UIMain.Instance.theSmallLevelSelectPanel.theStarRewardPanel.OnServerConfirmed(response);
			}
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleFixSoulResponse(C_FixSoulResponse response)
	{
		// The waiting panel is dismissed before the result is checked, so it closes on success and
		// on failure alike.
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// The player's soul total comes from response.soul, while the fix-soul record's
			// soulPoint comes from response.soulPt. These are two different reply fields, so keep
			// the mapping as written.
			GameData.Instance.playerInfo.soulPt = response.soul;
			GameData.Instance.playerInfo.fixSoulInfo.soulID = response.soulID;
			GameData.Instance.playerInfo.fixSoulInfo.soulLevel = response.soulLevel;
			GameData.Instance.playerInfo.fixSoulInfo.soulPoint = response.soulPt;
			// Battle stats are recomputed from the new soul values before SetLandMark is called,
			// so the landmark is taken from the updated numbers.
			GameData.Instance.playerInfo.CalculateBattleInfo();
			AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
			// Stored data and the tutorial step are updated in every scene, but the fix-soul panel
			// and the alerts are refreshed only when the main scene is loaded.
			if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
			{
				UIMain.Instance.theFixSoulPanel.ApplyInfo(response);
				UIMain.Instance.UpdateAlerts();
			}
			TutorialManager.Instance.OnTutorialStep();
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void Handle_Achievement_Get_Reward(C_AchievementGetReward achievementGetReward)
	{
		// Unlike most handlers here, this one dismisses the waiting panel at the very end, after
		// either branch has run.
		if (achievementGetReward.result == 0)
		{
			UIMain.Instance.PopUpGetItemPanel(achievementGetReward.reward);
			UIMain.Instance.theAchievementPanel.RefreshAfterServerConfirmClaimReward();
			TutorialManager.Instance.OnTutorialStepForEmptyStep();
		}
		else
		{
			HelperTools.HandleErrorMessge(achievementGetReward.result);
		}
		GameMain.instance.LeaveWaitServerPanel();
	}

	public void HandleBlackMarketResponse(C_BlackMarketResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			GameData.Instance.playerInfo.blackMarketInfo = new C_BlackMarketInfo();
			GameData.Instance.playerInfo.blackMarketInfo = response.blackMarket;
			// A plain market fetch resets both highlight ids to -1. The hit and capture replies
			// below overwrite them from their own fields instead.
			GameData.Instance.playerInfo.blackMarketInfo.showPlayerHitID = -1;
			GameData.Instance.playerInfo.blackMarketInfo.npcPotID = -1;
			// The black-market panel is fed only when UIMain exists; otherwise the reply is stored
			// and an error is logged.
			if (UIMain.Instance != null)
			{
				UIMain.Instance.theBlackMarketeerPanel.ApplyInfo(response);
			}
			else
			{
				Debug.LogError("EpicFail");
			}
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleHitPotResponse(C_HitPotResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			GameData.Instance.playerInfo.blackMarketInfo = new C_BlackMarketInfo();
			GameData.Instance.playerInfo.blackMarketInfo = response.blackMarket;
			// After a hit, both the highlighted player id and the pot id come from this reply, not
			// from the market snapshot it carries.
			GameData.Instance.playerInfo.blackMarketInfo.showPlayerHitID = response.showPlayerHitId;
			GameData.Instance.playerInfo.blackMarketInfo.npcPotID = response.npcPotID;
			UIMain.Instance.theBlackMarketeerPanel.ApplyInfo(response);
			Debug.LogError("response.showPlayerHitId = " + response.showPlayerHitId);
			Debug.LogError("response.npcPotID = " + response.npcPotID);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleCapturePotResponse(C_CapturePotResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			GameData.Instance.playerInfo.blackMarketInfo = new C_BlackMarketInfo();
			GameData.Instance.playerInfo.blackMarketInfo = response.blackMarket;
			// A capture sets only showPlayerHitID, taking it from showCaptureId, so npcPotID keeps
			// whatever value came in response.blackMarket.
			GameData.Instance.playerInfo.blackMarketInfo.showPlayerHitID = response.showCaptureId;
			UIMain.Instance.theBlackMarketeerPanel.ApplyInfo(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleUpToolLevelResponse(C_UpToolLevelResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// Tool types start at 1 and the list starts at 0, so toolType 3 updates toolList[2].
			GameData.Instance.playerInfo.mysteryCaveInfo.toolList[response.toolType - 1].level = response.newToolLevel;
			// Level 1 means the tool has just been opened, and it gets the opening message; any
			// higher level gets the upgrade message. For example, newToolLevel 2 shows the upgrade
			// text.
			if (response.newToolLevel > 1)
			{
				UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.工具升级成功));
			}
			else
			{
				UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.工具开启成功));
			}
			UIMain.Instance.theEnchantingRockCaveExplorationPanel.ApplyInfo(false);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleMysteryCaveResponse(C_MysteryCaveResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// The progress pop-up appears and the stored cave info is replaced only when the reply
			// carries cave info. Otherwise the code below works with the info already stored.
			if (response.mysteryCaveInfo != null)
			{
				string text = string.Empty;
				if (response.isCritical)
				{
					string text2 = text;
					// The critical variant adds the critical label and a closing "[-]" to the
					// text. The int cast drops any fractional part of increaseValue, so 2.7 shows
					// as "+2".
					text = text2 + LSCManager.GetLS(LSInfo.暴击) + "! " + LSCManager.GetLS(LSInfo.探索进度) + "+" + (int)response.increaseValue + "[-]";
				}
				else
				{
					text = text + LSCManager.GetLS(LSInfo.探索进度) + "+" + (int)response.increaseValue;
				}
				UIMain.Instance.PopUpSelfDisappearPopUpPanel(text);
				GameData.Instance.playerInfo.mysteryCaveInfo = response.mysteryCaveInfo;
			}
			Debug.Log("In C_MysteryCaveResponse response.mysteryCaveInfo.countDown" + (response.mysteryCaveInfo != null ? response.mysteryCaveInfo.countDown.ToString() : "null"));
			if (response.upgradeToolType != 0)
			{
				if (GameData.Instance.playerInfo.mysteryCaveInfo.toolList[response.upgradeToolType - 1].level == 1)
				{
					UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.幸运开启工具) + " " + HelperTools.GetMysteryCaveToolItemName(response.upgradeToolType));
				}
				else
				{
					UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.工具) + " " + HelperTools.GetMysteryCaveToolItemName(response.upgradeToolType) + " " + LSCManager.GetLS(LSInfo.升级));
				}
			}
			// Each flag set in the reply adds its own pop-up, so one reply can show up to three
			// messages: the progress, the tool message and the extra-attempts message.
			if (response.isIncrease)
			{
				UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.你的探险次数增加));
			}
			if (UIMain.Instance != null)
			{
				UIMain.Instance.theEnchantingRockCaveExplorationPanel.ApplyInfo(false);
				UIMain.Instance.theEnchantingRockCaveExplorationPanel.PlayGetRewardFx();
			}
			else
			{
				Debug.LogError("EpicFail");
			}
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleMysteryCaveGetItemResponse(C_MysteryCaveGetItem response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// On success, four counters are copied, the stored cave item list is emptied, and the
			// single reward is rebuilt as a C_Item from the reply's flat itemId, itemnum and
			// itemtype fields.
			GameData.Instance.playerInfo.mysteryCaveInfo.dayRemain = response.dayRemain;
			GameData.Instance.playerInfo.mysteryCaveInfo.turnRemain = response.turnRemain;
			GameData.Instance.playerInfo.mysteryCaveInfo.advanceExp = response.advanceExp;
			GameData.Instance.playerInfo.mysteryCaveInfo.curLevel = response.curLevel;
			GameData.Instance.playerInfo.mysteryCaveInfo.itemList.Clear();
			Debug.Log("In");
			C_Item c_Item = new C_Item();
			c_Item.ItemID = response.itemId;
			c_Item.Num = response.itemnum;
			c_Item.type = response.itemtype;
			// The exploration panel is refreshed from the updated counters before the reward
			// pop-up opens.
			UIMain.Instance.theEnchantingRockCaveExplorationPanel.ApplyInfo(false);
			Debug.Log("获得装备，当前经验为 ：" + response.advanceExp + " 层为 ：" + response.curLevel);
			Debug.Log("存入值，当前经验为 ：" + GameData.Instance.playerInfo.mysteryCaveInfo.advanceExp + " 层为 ：" + GameData.Instance.playerInfo.mysteryCaveInfo.curLevel);
			UIMain.Instance.PopUpGetItemPanel(c_Item);
		}
		else
		{
			// A non-zero result shows a fixed localized pop-up here instead of passing the code to
			// HandleErrorMessge.
			UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.没可领取的奖励));
		}
	}

	public void HandleOperateMysteryStoneResponse(C_OperationMysteryStoneResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			Debug.LogError(response.mysteryStoneInfo.ToString());
			Debug.LogError("response.mysteryStoneOreNum = " + response.mysteryStoneOreNum);
			// Every stored stone whose id matches receives the new level, inlay state and count. A
			// stone missing from the list is not added, and no other fields change.
			for (int i = 0; i < GameData.Instance.playerInfo.mysteryStoneInfoList.Count; i++)
			{
				if (GameData.Instance.playerInfo.mysteryStoneInfoList[i].id == response.mysteryStoneInfo.id)
				{
					GameData.Instance.playerInfo.mysteryStoneInfoList[i].level = response.mysteryStoneInfo.level;
					GameData.Instance.playerInfo.mysteryStoneInfoList[i].isInLay = response.mysteryStoneInfo.isInLay;
					GameData.Instance.playerInfo.mysteryStoneInfoList[i].num = response.mysteryStoneInfo.num;
				}
			}
			// The order matters: stats are recomputed, then the landmark is set, then weapon marks
			// are checked, and only then is the waiting UI action triggered.
			GameData.Instance.playerInfo.CalculateBattleInfo();
			AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
			GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
			UIMain.Instance.TriggerActionWaitingForServerConfirm();
			// Ore gained is wrapped as a one-item list for PopUpItems; a count of 0 shows no
			// pop-up.
			if (response.mysteryStoneOreNum > 0)
			{
				List<C_Item> list = new List<C_Item>();
				C_Item c_Item = new C_Item();
				c_Item.ItemID = 21;
				c_Item.Num = response.mysteryStoneOreNum;
				c_Item.type = 21;
				list.Add(c_Item);
				AttributeChangeManager.PopUpItems(list);
			}
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleSummonCainResponse(C_SummonCainResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		Debug.LogError("HandleSummonCain response.gambleStoneMasterInfoList.Count = " + response.gambleStoneMasterInfoList.Count);
		if (response.result == 0)
		{
			// The stored master list is cleared and refilled from the reply, so it mirrors the
			// server exactly, including when the reply list is empty.
			GameData.Instance.playerInfo.gambleStoneMasterInfoList.Clear();
			GameData.Instance.playerInfo.gambleStoneMasterInfoList.AddRange(response.gambleStoneMasterInfoList);
			UIMain.Instance.theGambleStonePanel.OnSummonCainServerConfirmed();
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleGambleStoneResponse(C_GambleStoneResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			List<C_Item> list = new List<C_Item>();
			// Each reward entry becomes at most one item. An ore item is used as is; otherwise a
			// stone becomes an item with count 1 and its stoneID; an entry with neither is logged
			// and skipped, so the item list can be shorter than the reward list.
			for (int i = 0; i < response.gamebleStoneRewardList.Count; i++)
			{
				if (response.gamebleStoneRewardList[i].mysteryStoneOreItem != null)
				{
					list.Add(response.gamebleStoneRewardList[i].mysteryStoneOreItem);
				}
				else if (response.gamebleStoneRewardList[i].mysteryStoneInfo != null)
				{
					C_Item c_Item = new C_Item();
					c_Item.ItemID = response.gamebleStoneRewardList[i].mysteryStoneInfo.stoneID;
					c_Item.Num = 1.0;
					c_Item.type = 15;
					list.Add(c_Item);
				}
				else
				{
					Debug.LogError("EpicFail all NULL");
				}
			}
			AttributeChangeManager.PopUpItems(list);
			GameData.Instance.playerInfo.gambleStoneMasterInfoList.Clear();
			// Only the last snapshot in masterInfoListList is kept as the stored master state.
			// This expects at least one snapshot, because Count - 1 would be -1 on an empty list.
			GameData.Instance.playerInfo.gambleStoneMasterInfoList.AddRange(response.masterInfoListList[response.masterInfoListList.Count - 1]);
			Debug.LogError("rewardItemList.Count = " + list.Count);
			// The single-reward and multi-reward panel paths are chosen by the built item count.
			// For example, ten entries with one skipped give nine items and take the multi path,
			// which also receives every master snapshot.
			if (list.Count == 1)
			{
				UIMain.Instance.theGambleStonePanel.OnGambleStoneServerConfirmed();
			}
			else if (list.Count > 1)
			{
				UIMain.Instance.theGambleStonePanel.OnGambleStoneServerConfirmed(response.masterInfoListList, list);
			}
			else
			{
				Debug.LogError("EpicFail rewardItemList.Count == 0");
			}
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleGambleStoneRefineResponse(C_GambleStoneRefineResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			UIMain.Instance.theGambleStoneRefinePanel.Handle_GambleStoneRefineResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleGuildStatus(List<int> guildAltarStatusList)
	{
		// Indexes 0 to 3 map in order to the altar, boss, shop and affair alerts, and any further
		// entries are ignored. With fewer than four entries none of the alerts change.
		if (guildAltarStatusList.Count >= 4)
		{
			GameData.Instance.guildAltarAlert = guildAltarStatusList[0];
			GameData.Instance.guildBossAlert = guildAltarStatusList[1];
			GameData.Instance.guildShopAlert = guildAltarStatusList[2];
			GameData.Instance.guildAffairAlert = guildAltarStatusList[3];
		}
		else
		{
			Debug.LogError("EpicFail guildAltarStatusList.Count = " + guildAltarStatusList.Count);
		}
		// The UI refresh runs even when the list was too short, and only in the main scene: the
		// guild panel in guild state, or the main alerts in main state.
		if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
		{
			if (UIMain.Instance.RecentUISTate == UIState.GuildState)
			{
				UIMain.Instance.theGuildPanel.alreadyInGuildRoot.UpdateSAM();
			}
			if (UIMain.Instance.RecentUISTate == UIState.MainState)
			{
				UIMain.Instance.UpdateAlerts();
			}
		}
	}

	public void HandleServerFunctionLock(List<int> inputServerFunctionLockList)
	{
		// The forbidden-function list is replaced wholesale, so an empty input clears every extra
		// lock.
		GameData.Instance.functionUnlock.extraServerForbiddenFunctionList.Clear();
		GameData.Instance.functionUnlock.extraServerForbiddenFunctionList.AddRange(inputServerFunctionLockList);
	}

	public void HandleActivityDialInfo(C_ActivityDialInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		UIMain.Instance.theActivityPanel.EnterWheelOfFortune(response);
	}
	public void HandleActivityLuckyInfoChange(int curTotalNum, int nextNeexTotalNum, List<DialLuckyInfoProto> dialLuckyProtoList)
	{
		// Lucky-info changes are dropped unless the activity panel exists and is showing the wheel
		// of fortune. Each proto is converted in order with S2C_BuildDialLuckyInfo.
		if (UIMain.Instance.theActivityPanel != null && UIMain.Instance.theActivityPanel.RecentActivityType == ActivityPanel.ActivityType.WheelOfFortune)
		{
			List<C_DialLuckyInfo> list = new List<C_DialLuckyInfo>();
			for (int i = 0; i < dialLuckyProtoList.Count; i++)
			{
				list.Add(ClientClass.S2C_BuildDialLuckyInfo(dialLuckyProtoList[i]));
			}
			UIMain.Instance.theActivityPanel.theWheelOfFortuneActivity.ApplyLuckyInfoChange(curTotalNum, nextNeexTotalNum, list);
		}
	}
	public void HandleActivityDial_ServerRechargeNumChange(int newServerRechargeNum)
	{
		// Recharge-count changes are applied only while the wheel-of-fortune activity is the one
		// showing.
		if (UIMain.Instance.theActivityPanel != null && UIMain.Instance.theActivityPanel.RecentActivityType == ActivityPanel.ActivityType.WheelOfFortune)
		{
			UIMain.Instance.theActivityPanel.theWheelOfFortuneActivity.ApplyServerRechargeNumChange(newServerRechargeNum);
		}
	}
	public void HandleActivityDial_PlayerRemainsDrawTimesChange(int newRemainDrawTimes)
	{
		// Draw-count changes are applied only while the wheel-of-fortune activity is the one
		// showing.
		if (UIMain.Instance.theActivityPanel != null && UIMain.Instance.theActivityPanel.RecentActivityType == ActivityPanel.ActivityType.WheelOfFortune)
		{
			UIMain.Instance.theActivityPanel.theWheelOfFortuneActivity.ApplyDrawTimesChange(newRemainDrawTimes);
		}
	}
	public void HandleActivityDial_DrawResult(C_DialGetRewardResult response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// The reward count is logged before the result is checked, so it is read on failed replies
		// too.
		Debug.LogError("response rewardList = " + response.rewardList.Count);
		if (response.result == 0)
		{
			UIMain.Instance.theActivityPanel.theWheelOfFortuneActivity.OnDrawCardServerResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleActivityContractQuery(int result, C_ActivityContractInfo contractInfo)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// Contract replies carry the result code separately from the contract info, and the info
		// reaches the contract activity only when that code is 0.
		if (result == 0)
		{
			UIMain.Instance.theActivityPanel.theSoulContractActivity.OnQueryResponse(contractInfo);
		}
		else
		{
			HelperTools.HandleErrorMessge(result);
		}
	}

	public void HandleActivityContractApprove(int result, C_ActivityContractInfo myNewContractInfo)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (result == 0)
		{
			UIMain.Instance.theActivityPanel.theSoulContractActivity.OnApproveServerResponse(myNewContractInfo);
		}
		else
		{
			HelperTools.HandleErrorMessge(result);
		}
	}

	public void HandleActivityContractSignApply(int result)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (result == 0)
		{
			// A successful sign needs no payload; the activity is only told that the server
			// confirmed it.
			UIMain.Instance.theActivityPanel.theSoulContractActivity.OnSignServerRespoonse();
		}
		else
		{
			HelperTools.HandleErrorMessge(result);
		}
	}

	public void HandleEnterBackYardMine(C_BackYardMineInfo response)
	{
		// Entering the backyard mine has no result check. The reply goes straight to the mining
		// panel, and only then does the tutorial advance.
		GameMain.instance.LeaveWaitServerPanel();
		UIMain.Instance.theMiningPanel.EnterBackYardMiningField_ServerResponse(response);
		TutorialManager.Instance.OnTutorialStep();
	}

	public void HandleUpgradeBackYardResponse(C_BackYardMineUpgradeResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// The mine's display name is looked up from config by the upgraded mine's type and
			// joined with the localized suffix for the pop-up.
			MineConfigManager.MineTypeConfig mineTypeConfig = MineConfigManager.GetMineTypeConfig(response.backYardMineDetailInfo.backyardMineType);
			UIMain.Instance.PopUpSelfDisappearPopUpPanel(mineTypeConfig.mineName + LSCManager.GetLS(LSInfo.已升级));
			UIMain.Instance.theMiningPanel.OnBackYardMiningField_UpgradeResult(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleShowBackYardReward(C_BackYardMineShowRewardResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// The reward preview is passed on without any result check.
		UIMain.Instance.theMiningPanel.theBackYardMiningFieldPanel.OnShowRewardBtnServerResponse(response);
	}

	public void HandleGetBackYardReward(C_BackYardMineGetRewardResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			UIMain.Instance.theMiningPanel.theBackYardMiningFieldPanel.OnGetRewardBtnServerResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleEnterCliffMountainInfo(C_CliffMountainInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// As with the backyard, the cliff-mountain field is entered from the reply before the
		// tutorial step advances.
		UIMain.Instance.theMiningPanel.EnterCliffMountainMiningField_ServerResponse(response);
		TutorialManager.Instance.OnTutorialStep();
	}

	public void HandleOpenCliffMountainResponse(int result, C_CliffMountainInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (result == 0)
		{
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.OnServerOpenMineResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(result);
		}
	}

	public void HandleRobCliffMountainResponse(C_RobMineResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// The opponent's retinue is appended to the battle info before the pop-up gets the
			// reply. The mine detail view is updated first, so it shows the new mine state before
			// the rob result appears.
			response.battleInfo.enemyArenaRetinueInfoList.AddRange(response.opponentInfo.retinueInfoList);
			Debug.LogError(" ArenaInfo isWin = " + response.isWin);
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.theCenterDetailField.UpdateCliffMountainMineInfo(response.newMineInfo);
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.thePopUp.OnCliffMountainRobServerResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleTakeOrGiveUpCliffMountain(C_TakeOrGiveUpMineResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// The detail view is updated with the new mine info before the pop-up handles the take
			// or give-up reply.
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.theCenterDetailField.UpdateCliffMountainMineInfo(response.newCliffMountainMineInfo);
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.thePopUp.OnCliffMountainTakeOrGiveUpServerResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleShowCliffMountainReward(C_CliffMountainShowReward response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		Debug.LogError("HandleShowCliffMountainReward response itemList Count = " + response.itemList.Count);
		UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.OnServerViewRewardResponse(response);
	}

	public void HandleGetCliffMountainReward(C_CliffMountainGetReward response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// The reward pop-up is shown from itemList without a result check, then the field panel
		// receives the same reply.
		UIMain.Instance.PopUpGetItemPanel(response.itemList);
		UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.OnServerGetRewardResponse(response);
	}

	public void HandleRefreshCliffMountainResponse(C_RefreshCliffMountainResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			Debug.LogError("HandleRefreshCliffMountainResponse 需要key ");
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.theCenterDetailField.OnServerRefreshMineResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	/// <summary>
	/// This is a pushed change: it does not touch the waiting panel and is dropped when no mining
	/// panel exists.
	/// </summary>
	public void HandleCliffMountainInfoChange(C_CliffMountainInfo inputInfo)
	{
		Debug.LogError("HandleCliffMountainInfoChange");
		if (UIMain.Instance.theMiningPanel != null)
		{
			UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.OnServerCliffMountainInfoChange(inputInfo);
		}
	}

	public void HandleEnterAlchemy(C_AlchemyInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// The UI switches to the alchemy state before the panel is filled, so ApplyInfo runs on
		// the panel being shown.
		UIMain.Instance.FadeToUIState(UIState.AlchemyState);
		UIMain.Instance.theAlchemyPanel.ApplyInfo(response);
		TutorialManager.Instance.OnTutorialStep();
	}

	public void HandleAlchemy(C_AlchemyResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			UIMain.Instance.theAlchemyPanel.UpdateFormula(response.newFormula);
			Debug.LogError("response.targetWeaponInfo.ItemID = " + response.targetWeaponInfo.ItemID);
			// The same weapon id is searched for in three separate lists: all weapons, equipped
			// and not equipped. Each entry found there copies the reply's weapon info, so every
			// list holding it gets the new values.
			for (int i = 0; i < GameData.Instance.playerInfo.Weapons.Weapons.Count; i++)
			{
				if (GameData.Instance.playerInfo.Weapons.Weapons[i].ItemID == response.targetWeaponInfo.ItemID)
				{
					GameData.Instance.playerInfo.Weapons.Weapons[i].Copy(response.targetWeaponInfo);
				}
			}
			for (int j = 0; j < GameData.Instance.playerInfo.equippedWeaponList.Count; j++)
			{
				if (GameData.Instance.playerInfo.equippedWeaponList[j].ItemID == response.targetWeaponInfo.ItemID)
				{
					GameData.Instance.playerInfo.equippedWeaponList[j].Copy(response.targetWeaponInfo);
				}
			}
			for (int k = 0; k < GameData.Instance.playerInfo.notEquipppedWeaponList.Count; k++)
			{
				if (GameData.Instance.playerInfo.notEquipppedWeaponList[k].ItemID == response.targetWeaponInfo.ItemID)
				{
					GameData.Instance.playerInfo.notEquipppedWeaponList[k].Copy(response.targetWeaponInfo);
				}
			}
			// The panel is refreshed before battle stats are recomputed, and SetLandMark follows
			// the recomputation.
			UIMain.Instance.theAlchemyPanel.Refresh();
			GameData.Instance.playerInfo.CalculateBattleInfo();
			AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleAlchemyBreak(C_AlchemyBreakResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// Only curBreakRank changes, and it is set on every matching entry in all three weapon
			// lists. No stats are recomputed afterwards.
			for (int i = 0; i < GameData.Instance.playerInfo.Weapons.Weapons.Count; i++)
			{
				if (GameData.Instance.playerInfo.Weapons.Weapons[i].ItemID == response.weaponID)
				{
					GameData.Instance.playerInfo.Weapons.Weapons[i].alchemyAttribute.curBreakRank = response.curBreakRank;
				}
			}
			for (int j = 0; j < GameData.Instance.playerInfo.equippedWeaponList.Count; j++)
			{
				if (GameData.Instance.playerInfo.equippedWeaponList[j].ItemID == response.weaponID)
				{
					GameData.Instance.playerInfo.equippedWeaponList[j].alchemyAttribute.curBreakRank = response.curBreakRank;
				}
			}
			for (int k = 0; k < GameData.Instance.playerInfo.notEquipppedWeaponList.Count; k++)
			{
				if (GameData.Instance.playerInfo.notEquipppedWeaponList[k].ItemID == response.weaponID)
				{
					GameData.Instance.playerInfo.notEquipppedWeaponList[k].alchemyAttribute.curBreakRank = response.curBreakRank;
				}
			}
			UIMain.Instance.theAlchemyPanel.Refresh();
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleAlchemyRefresh(int result, C_AlchemyInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (result == 0)
		{
			// The refreshed recipe reaches the panel only when the separate result code is 0.
			UIMain.Instance.theAlchemyPanel.RefreshRecipe(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(result);
		}
	}

	public void HandleActivityNewCubeInfo(C_ActivityNewCubeInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// The cube activity is entered directly from the reply; no result field is checked.
		UIMain.Instance.theActivityPanel.EnterNewCube(response);
	}
	public void HandleActivityNewCubeDraw(C_ActivityNewCubeDrawResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		UIMain.Instance.theActivityPanel.theNewCubeActivity.OnServerConfirm(response);
	}

	public void HandelActivityOnceRechargeInfo(C_ActivitySingleChargeInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// Only the item list and the main id are passed on from the reply.
		UIMain.Instance.theActivityPanel.EnterTimeLimitSingleChargeActivityPanel(response.singleChargeItemList, response.mainID);
	}

	public void HandleActvitiyOnceRechargeGetReward(C_ActivitySingleChargeGetRewardResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			UIMain.Instance.PopUpGetItemPanel(response.reward);
			UIMain.Instance.theActivityPanel.theTimeLimitSingleChargePanel.OnServerConfirm();
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandlePlanesEnter(C_PlanesVote response)
	{
		// This and the next two planes handlers only dismiss the waiting panel and read nothing
		// from their replies.
		GameMain.instance.LeaveWaitServerPanel();
	}

	public void HandelPlanesEnter(C_PlaneMaps response)
	{
		GameMain.instance.LeaveWaitServerPanel();
	}

	public void HandlePlanesVote(C_PlanesVote response)
	{
		GameMain.instance.LeaveWaitServerPanel();
	}

	public void HandlePlanesRefreshVote(C_PlanesVote response)
	{
	}

	public void HandleBeliefInfo(C_BeliefInfo response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		// The whole reply becomes the stored belief info. The build handler below indexes its
		// blockList, so this must have run before any build reply arrives.
		GameData.Instance.playerInfo.beliefInfo = response;
		UIMain.Instance.FadeToUIState(UIState.PreachingState);
		TutorialManager.Instance.OnTutorialStep();
	}

	public void HandleBeliefGoResponse(C_BeliefGoResult response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// A successful reply is passed to the preaching panel together with the flag true.
			UIMain.Instance.thePreachingPanel.OnServerBeliefGoResponse(response, true);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public void HandleBeliefBuildResponse(C_BeliefUpgradeStructureResponse response)
	{
		GameMain.instance.LeaveWaitServerPanel();
		if (response.result == 0)
		{
			// The round's belief value is stored whatever kind of block was built on.
			GameData.Instance.playerInfo.beliefInfo.beliefThisRound = response.beliefThisRound;
			// Building on a big block sets specialStructureId on that block and on its
			// brotherIndex block; any other block gets structureId instead. For example, index 4
			// with brotherIndex 5 writes the id into both 4 and 5.
			if (GameData.Instance.playerInfo.beliefInfo.blockList[response.index].isBigBlock)
			{
				GameData.Instance.playerInfo.beliefInfo.blockList[response.index].specialStructureId = response.structureID;
				int num = GameData.Instance.playerInfo.beliefInfo.blockList[response.index].brotherIndex;
				GameData.Instance.playerInfo.beliefInfo.blockList[num].specialStructureId = response.structureID;
			}
			else
			{
				GameData.Instance.playerInfo.beliefInfo.blockList[response.index].structureId = response.structureID;
			}
			// The panel redraws from the updated blocks before it handles the upgrade reply.
			UIMain.Instance.thePreachingPanel.ApplyInfo();
			UIMain.Instance.thePreachingPanel.OnServerUpgradeBuildingResponse(response);
		}
		else
		{
			HelperTools.HandleErrorMessge(response.result);
		}
	}
}
