using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The main screen's smaller screens (gift code, wish well, ...), played through
// the program, and the rules they rest on.
public class PanelTests
{
	// ---- the jobs, played ----

	[Fact]
	public void GiftCodeGivesItsRewardsOnceAndAnUnknownCodeIsRefused()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/couponBtn",
			"type UIMain/theCouponPanel/theCouponActivity/couponCodeInput NEWYEAR2026",
			"click UIMain/theCouponPanel/theCouponActivity OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"type UIMain/theCouponPanel/theCouponActivity/couponCodeInput WRONGCODE1",
			"wait 5",
			"click UIMain/theCouponPanel/theCouponActivity OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		// NEWYEAR2026 gives 100 diamonds and 1000 gold.
		Assert.Contains("UIMain/crystalLabel  \"400\"", output);
		Assert.Contains("UIMain/coinLabel  \"6,000\"", output);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"兑换码无效或已使用\"", output);
	}

	[Fact]
	public void WishPaysDiamondsGivesTheStoneAndMovesItUpTheRanking()
	{
		string output = GameRun.FromMainScreenAs(PlayerFile(4),
			"click UIMain/wishBtn",
			"wait 1",
			"click UIMain/theWishPanel/thePropRoot/Prop2",
			"click UIMain/theWishPanel OnWishBtnClicked",
			"wait 1",
			"screen");
		// The third (希尔薇, 5 wishes, after 艾琳's 5 by id) is wished for: 10 diamonds, 5 stones.
		Assert.Contains("UIMain/crystalLabel  \"290\"", output);
		Assert.Contains("UIMain/theWishPanel/thePropRoot/Prop1/theGeneralItem/nameLabel  \"希尔薇碎片\"", output);
		Assert.Contains("UIMain/theWishPanel/thePropRoot/Prop1/totalTimesLabel  \"全服许愿6次\"", output);
		Assert.Contains("UIMain/theWishPanel/thePropRoot/Prop1/myTimesLabel  \"我已许愿1次\"", output);
		Assert.Contains("UIMain/theWishPanel/selectedItem/generalItemNumLabel  \"15\"", output);
		// The second wish of the day costs 20.
		Assert.Contains("UIMain/theWishPanel/costLabel  \"20\"", output);
	}

	[Fact]
	public void GambleCostsGoldGivesOreAndOpensTheNextMaster()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/gambleStoneBtn",
			"screen",
			"click UIMain/theGambleStonePanel OnSingularGambleStoneBtnClicked1",
			"wait 2",
			"screen",
			"click UIMain/theGambleStonePanel OnSecretStoneBagBtnClicked",
			"screen");
		Assert.Contains("UIMain/theGambleStonePanel/mysteryStoneOreNumLabel  \"0\"", output);
		Assert.Contains("UIMain/coinLabel  \"4,000\"", output);
		Assert.Contains("UIMain/theGambleStonePanel/mysteryStoneOreNumLabel  \"10\"", output);
		// The stone bag counts the same ore (an item now), and the player's three loose stones.
		Assert.Contains("UIMain/theMysteryStoneBagPanel/mysteryStoneOreNumLabel  \"10\"", output);
		Assert.Contains("UIMain/theMysteryStoneBagPanel/stoneCountLabel  \"3\"", output);
		Assert.Contains("UIMain/theMysteryStoneBagPanel/thePropRoot/Prop2/levelLabel  \"Lv.1\"", output);
	}

	[Fact]
	public void CaveExplorationReachesTheNextLevelAndItsFoundItemIsCollected()
	{
		string detail = "UIMain/theEnchantingRockCaveExplorationPanel/theEnchantingRockCaveExplorationDetail";
		string output = GameRun.FromMainScreen(
			"click UIMain/caveBtn",
			"click " + detail + " OnExploreBtnClicked",
			"wait 1",
			"click " + detail + " OnExploreBtnClicked",
			"wait 1",
			"click " + detail + " OnExploreBtnClicked",
			"wait 1",
			"screen",
			"click " + detail + " OnCollectBtnClicked",
			"wait 1",
			"screen");
		// Three explorations of 40: level 2 with 20 over, two of five turns left, an item found:
		// MysteryCaveConfig's level 1 row (gold, a ruby), the second for level 2.
		Assert.Contains(detail + "/curLevelLabel  \"第2层\"", output);
		Assert.Contains(detail + "/advanceExpLabel  \"探索进度 20%\"", output);
		Assert.Contains(detail + "/turnRemainLabel  \"2\"", output);
		Assert.Contains(detail + "/foundItem/nameLabel  \"红宝石\"", output);
		Assert.Contains("UIMain/theGetItemPanelSingleVersion/theSingleGeneralItem/nameLabel  \"红宝石\"", output);
		// The tools' three days have just begun.
		Assert.Contains("UIMain/theEnchantingRockCaveExplorationPanel/theRestOfTimeToolsLabel  \"工具剩余时间：71:59:5", output);
	}

	[Fact]
	public void BlackMarketPotSmashedFreeGivesWhatItHeld()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/blackMarketBtn",
			"click UIMain/theBlackMarketeerPanel/pot2",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theBlackMarketeerPanel/pot2/theGeneralItem/nameLabel  \"刷新石\"", output);
		// Two smashes a day are free: one is left, and no diamond was spent.
		Assert.Contains("UIMain/theBlackMarketeerPanel/freeHitNumLabel  \"免费砸罐次数 1\"", output);
		Assert.Contains("UIMain/crystalLabel  \"300\"", output);
		Assert.Contains("\"刷新石 x2\"", output);
		Assert.DoesNotContain("操作失败", output);
	}

	[Fact]
	public void ThreeStonesRefineIntoOneALevelUpAndFewerAreRefused()
	{
		string refine = "UIMain/theGambleStoneRefinePanel";
		string output = GameRun.FromMainScreenAs(PlayerFile(0, 32),
			"click UIMain/gambleStoneBtn",
			"click UIMain/theGambleStonePanel OnGambleStoneRefineBtnClicked",
			"click " + refine + "/thePropRoot/Prop0",
			"click " + refine + "/thePropRoot/Prop1",
			"click " + refine + " OnRefineBtnClicked",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"click " + refine + "/thePropRoot/Prop2",
			"click " + refine + " OnRefineBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"您的秘石不够合成了\"", output);
		Assert.Contains(refine + "/selectedSlot2/nameLabel  \"力量秘石\"", output);
		// The three Lv.1 stones are gone; the bag holds the one made.
		Assert.Contains(refine + "/thePropRoot/Prop0/levelLabel  \"Lv.2\"", output);
		Assert.DoesNotContain(refine + "/thePropRoot/Prop1/", output.Substring(output.LastIndexOf("> screen")));
		Assert.Contains(refine + "/resultItem/nameLabel  \"高级力量秘石\"", output);
	}

	// ---- the rules ----

	public class Rules
	{
		public Rules()
		{
			Engine.Reset();
			new GameObject("Global").AddComponent<GameMain>();
		}

		// The seven-day screen's rules (the days' goals and claim states, the store's counts), tried
		// on the screen itself.
		[Fact]
		public void SevenDayScreenShowsTheChosenDaysGoalsAndStoreAndCountsABuy()
		{
			GameData.Instance.sevenDayTargetRecentDay = 2;
			C_SevenDaysTargetInfo info = new C_SevenDaysTargetInfo();
			info.itemList.Add(new C_SevenDaysTargetItem { id = 1, day = 1, description = "登录1天", currentNum = 1, maxNum = 1 });
			info.itemList.Add(new C_SevenDaysTargetItem { id = 2, day = 2, description = "通关3关", currentNum = 1, maxNum = 3 });
			info.itemList.Add(new C_SevenDaysTargetItem { id = 3, day = 2, description = "登录2天", currentNum = 2, maxNum = 2, rewardGotten = true });
			SevenDayTargetPanel panel = new GameObject("sevenDay").AddComponent<SevenDayTargetPanel>();
			panel.sevenDayStoreInfoCache = new C_SevenDaysStoreInfo();
			panel.sevenDayStoreInfoCache.itemList.Add(new C_SevenDaysStoreItem { day = 1, itemID = 50004, item = new C_Item(50004, 5), price = 10, originalPrice = 50, maxNum = 2 });
			panel.sevenDayStoreInfoCache.itemList.Add(new C_SevenDaysStoreItem { day = 2, itemID = 50001, item = new C_Item(50001, 1), price = 20, originalPrice = 80, maxNum = 1 });

			// It opens on the current day: its two goals, one not reached, one claimed.
			panel.ApplyInfo(info);
			Assert.Equal("第2天", panel.recentDayLabel.text);
			Assert.Equal(2, panel.theTargetPropRoot.customPropList.Count);
			TargetProgressProp first = panel.theTargetPropRoot.customPropList[0].GetComponent<TargetProgressProp>();
			Assert.Equal("1/3", first.progressLabel.text);
			Assert.True(first.notAchievedBtn.activeSelf);
			Assert.True(panel.theTargetPropRoot.customPropList[1].GetComponent<TargetProgressProp>().claimedMark.activeSelf);
			// An earlier day shows its own.
			panel.OnDay1BtnClicked();
			Assert.Single(panel.theTargetPropRoot.customPropList);
			Assert.Equal("登录1天", panel.theTargetPropRoot.customPropList[0].GetComponent<TargetProgressProp>().descriptionLabel.text);
			// The store tab: day 1's offer; a confirmed buy leaves one of two.
			panel.OnStoreTabBtnClicked();
			Assert.False(panel.targetRoot.activeSelf);
			Assert.Single(panel.theStorePropRoot.customPropList);
			panel.OnServerSevenDayStoreBuyConfirmed(new C_SevenDaysStoreBuyResult { day = 1, itemID = 50004 });
			SevenDayStoreItemProp offer = panel.theStorePropRoot.customPropList[0].GetComponent<SevenDayStoreItemProp>();
			Assert.Equal("可购买1次", offer.restNumLabel.text);
			// The last one bought, the offer is sold out.
			panel.OnServerSevenDayStoreBuyConfirmed(new C_SevenDaysStoreBuyResult { day = 1, itemID = 50004 });
			offer = panel.theStorePropRoot.customPropList[0].GetComponent<SevenDayStoreItemProp>();
			Assert.True(offer.soldOutMark.activeSelf);
			Assert.False(offer.buyBtn.activeSelf);
		}

		[Fact]
		public void StoneBagListsLooseStonesHighestLevelFirst()
		{
			GameData.Instance.playerInfo = new C_PlayerInfo();
			GameData.Instance.playerInfo.mysteryStoneInfoList = new List<C_MysteryStoneInfo>
			{
				new C_MysteryStoneInfo { id = 1, stoneID = 60101, level = 1, num = 1 },
				new C_MysteryStoneInfo { id = 2, stoneID = 60102, level = 2, num = 1, isInLay = true },
				new C_MysteryStoneInfo { id = 3, stoneID = 60102, level = 2, num = 1 },
			};
			MysteryStoneBagPanel bag = new GameObject("bag").AddComponent<MysteryStoneBagPanel>();
			bag.ApplyInfo();
			// The set stone is left out; the higher level comes first.
			Assert.Equal("2", bag.stoneCountLabel.text);
			Assert.Equal("Lv.2", bag.thePropRoot.customPropList[0].GetComponent<MysteryStoneBagStoneProp>().levelLabel.text);
			Assert.Equal("Lv.1", bag.thePropRoot.customPropList[1].GetComponent<MysteryStoneBagStoneProp>().levelLabel.text);
			Assert.False(bag.emptyMark.activeSelf);
			Assert.False(bag.selectingForSlotMark.activeSelf);
		}
	}

	// The server's player of player.json, running the functions of the given version, with the
	// given functions unlocked besides.
	static string PlayerFile(int functionVersion, params int[] functions)
	{
		return GameRun.PlayerFile(p =>
			{
				p["functionVersion"] = functionVersion;
				foreach (int function in functions) p["functions"].AsArray().Add(function);
			});
	}
}
