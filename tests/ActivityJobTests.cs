/*
 * Each test gives GameRun a script of click, wait and screen lines, run from the main screen,
 * sometimes on a player file changed by a lambda, and then searches the returned text for labels
 * and their values. The tests read Screen(output, n) as the nth screen dump and Screen(output, -1)
 * as the last one. They read Number as a label's value taken as a number. The asserted balances
 * all start from 5,000 gold and 300 diamonds, and every currency figure below is that start moved
 * by one reward or cost. Each test also checks that no exception text appears anywhere in the
 * output.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Xunit;

// The activity pages (accumulated log-in, spending reward, mystery cube, ancestors'
// altar, wheel of fortune, hero draw), the package's one-button gift opening, the hang-up bag,
// the level select's star chests, the mine's reset, the cliff mountain's refresh and robbing, the
// cave's tools and Cain's summoning, each played through the program from the main screen.
public class ActivityJobTests
{
	/// <summary>
	/// These are path prefixes for the activity panel and the cliff mountain field, joined to child
	/// names in the scripts below.
	/// </summary>
	const string Activities = "UIMain/theActivityPanel";
	const string Cliff = "UIMain/theMiningPanel/theCliffMountainMiningFieldPanel";

	[Fact]
	public void AccumulatedLogInDayIsClaimed()
	{
		// This is the log-in page's first day entry, opened through the activity list's Prop5
		// entry; its claim handler is called by name.
		string day = Activities + "/theAccumulatedLogInActivityPanel/thePropRoot/Prop0";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click " + Activities + "/theActivityPropRoot/Prop5 OnBtnClicked",
			"wait 1",
			"click " + day + " OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		// Today is the first day of one: its 50 diamonds; the three-day one still at 1/3.
		Assert.Contains(day + "/progressLabel  \"1/1\"", output);
		Assert.Contains(Activities + "/theAccumulatedLogInActivityPanel/thePropRoot/Prop1/progressLabel  \"1/3\"", output);
		// Only the last screen is read, so the balance is the one after the claim: 300 + 50 = 350.
		Assert.Contains("UIMain/crystalLabel  \"350\"", GameRun.Screen(output, -1));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SpendingTierIsClaimedOnceItsDiamondsAreSpent()
	{
		// Spending tiers count diamonds spent, so the lottery page (Prop2) is opened first and its
		// refresh spends 20. That refresh must happen before the tier is claimed.
		string tier = Activities + "/theTimeLimitConsumeActivityPanel/thePropRoot/Prop0";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click " + Activities + "/theActivityPropRoot/Prop2 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theTimeLimitLotteryActivity OnRefreshBtnClicked",
			"wait 1",
			"click " + Activities + "/theActivityPropRoot/Prop6 OnBtnClicked",
			"wait 1",
			"click " + tier + " OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		// The lottery's refresh spent the first tier's 20 diamonds: its 500 gold.
		Assert.Contains(tier + "/progressLabel  \"20/20\"", output);
		// The second tier counts the same spending, so it shows 20 of its 200.
		Assert.Contains(Activities + "/theTimeLimitConsumeActivityPanel/thePropRoot/Prop1/progressLabel  \"20/200\"", output);
		// Gold is 5,000 plus the tier's 500, giving 5,500; diamonds are 300 less the 20 spent,
		// giving 280.
		Assert.Contains("UIMain/coinLabel  \"5,500\"", output);
		Assert.Contains("UIMain/crystalLabel  \"280\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void MysteryCubeTurnsItsRoundsDiamondsIntoMore()
	{
		string cube = Activities + "/theMysteryCubeActivityPanel";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click " + Activities + "/theActivityPropRoot/Prop7 OnBtnClicked",
			"wait 1",
			"click " + cube + " OnChangeBtnClicked",
			"wait 4",
			"screen");
		// The first round's 20 diamonds for 10 to 50; the next round shown, two left.
		string after = GameRun.Screen(output, -1);
		Assert.Contains(cube + "/costLabel  \"50\"", after);
		Assert.Contains(cube + "/outputLabel  \"30-150\"", after);
		Assert.Contains(cube + "/restTimesLabel  \"2\"", after);
		// The reward is random, so the test reads the amount shown in the pop-up and only checks
		// that it lies in the round's 10 to 50 range.
		int got = (int)GameRun.Number(after, cube + "/thePopUp/rewardTo/generalItemNumLabel");
		Assert.InRange(got, 10, 50);
		// The balance must be 300 less the 20 paid plus what was won; with 35 won that is 315.
		Assert.Equal(300 - 20 + got, GameRun.Number(after, "UIMain/crystalLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void AltarPrayerInItsWindowGivesBattlesAndDiamonds()
	{
		// altarHours is set to a single span from 0 to 24, so the prayer falls inside its window
		// whenever the test runs.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["altarHours"] = JsonNode.Parse("[[0, 24]]")),
			"click UIMain/activityBtn",
			"click " + Activities + "/theActivityPropRoot/Prop8 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theAccestorAltarActivityPanel OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"获得 2 体力获得 20 钻石\"", output);
		// Diamonds are 300 plus the prayer's 20.
		Assert.Contains("UIMain/crystalLabel  \"320\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void WheelOfFortuneDrawsAllItsDrawsInTurn()
	{
		string wheel = Activities + "/theWheelOfFortuneActivity";
		// dialDraws = 3 gives three draws, which the first screen must show on both the counter
		// and the several-draws button.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["dialDraws"] = 3),
			"click UIMain/activityBtn",
			"click " + Activities + "/theActivityPropRoot/Prop9 OnBtnClicked",
			"wait 1",
			"screen",
			"click " + wheel + " OnStartRotationForSeveralTimesBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains(wheel + "/restDrawTimesLabel  \"3\"", output);
		Assert.Contains(wheel + "/drawSeveralTimesBtnLabel  \"抽3次\"", output);
		// The first three slots: 1,000 gold, 20 diamonds, 5 books; no draws left.
		string after = GameRun.Screen(output, -1);
		// Only the last screen is read; item1 and item3 of the reward list hold the first and
		// third slots.
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel  \"1,000\"", after);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item3/nameLabel  \"经验书\"", after);
		Assert.Contains(wheel + "/restDrawTimesLabel  \"0\"", after);
		// After the three draws, gold is 5,000 + 1,000 and diamonds are 300 + 20.
		Assert.Contains("UIMain/coinLabel  \"6,000\"", after);
		Assert.Contains("UIMain/crystalLabel  \"320\"", after);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void HeroDrawGivesTheRareFragmentForDiamonds()
	{
		string page = Activities + "/theTimeLimitAwesomeHeroActivity";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click " + Activities + "/theActivityPropRoot/Prop3 OnBtnClicked",
			"wait 1",
			"click " + page + " OnSpecialDrawBtnClicked",
			"wait 2",
			"screen");
		// 50 diamonds, the first of the pool (retinue 301's fragment) and ten points.
		Assert.Contains(page + "/theDrawCardRewardRoot/shopRewardItem1/theGeneralItem/nameLabel  \"艾琳碎片\"", output);
		Assert.Contains(page + "/recentPointLabel  \"10\"", output);
		// Diamonds are 300 less the special draw's 50.
		Assert.Contains("UIMain/crystalLabel  \"250\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void GiftBoxesAreAllOpenedWithOneButton()
	{
		// The player starts at VIP level 1 with two of item 50021 (the boxes opened). The script
		// reaches the package panel through equipment slot 4's how-to-get tips and their jump to
		// smelting.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["vipLevel"] = 1;
				p["items"]["50021"] = 2;
			}),
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot4",
			"click UIMain/theTipsPanel/theHowToGetItPanel OnJumpTo_SmeltBtnClicked",
			"wait 0.5",
			"click UIMain/thePackagePanel OnOneBtnOpenGiftBoxBtnClicked",
			"wait 1",
			"screen");
		// Two boxes of two fragments and five books each: 4 fragments to 8, 5 books to 10.
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"艾琳碎片 x4\"", output);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"经验书 x10\"", output);
		// Prop0-3 is the fragment's slot in the package: 4 held + 4 opened = 8.
		Assert.Contains("UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-3/theGeneralItem/generalItemNumLabel  \"8\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void MineResetIsBoughtBeforeATicketIsTakenAndTheDigsStartAgain()
	{
		const string Mining = "UIMain/theMiningPanel";
		// Item 200002 is set to 1, so one run can hold both the free bought reset and the later
		// ticket reset.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["items"]["200002"] = 1),
			"click UIMain/mineBtn",
			"click " + Mining + " OnMineOnceBtn",
			"wait 2",
			"screen",
			"click " + Mining + " OnResetBtnClick",
			"wait 2",
			"screen",
			"click " + Mining + " OnMineOnceBtn",
			"wait 2",
			"click " + Mining + " OnResetBtnClick",
			"wait 2",
			"screen");
		// The first dig cost JewelCostConfig's 100 gold (no diamonds), the day's second would cost
		// 200; the day's first reset is offered free.
		string dug = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/coinLabel  \"4,900\"", dug);
		Assert.Contains(Mining + "/mineOnceLabel  \"[FFFFFF]200\"", dug);
		Assert.Contains(Mining + "/mineRestTimesLabel  \"本次免费\"", dug);
		// The free reset is a bought one (VIP 0's one buy): the ticket stays, and is offered next;
		// the digs start again at 100.
		string reset = GameRun.Screen(output, 2);
		Assert.Contains(Mining + "/mineRestTimesLabel  \"挖矿重置卷1张\"", reset);
		Assert.Contains(Mining + "/mineOnceLabel  \"[FFFFFF]100\"", reset);
		// The free reset spends no diamonds, so the balance stays at 300.
		Assert.Contains("UIMain/crystalLabel  \"300\"", reset);
		// The second reset takes the ticket; the buy is used.
		string ticket = GameRun.Screen(output, 3);
		Assert.Contains(Mining + "/mineRestTimesLabel  \"[ffd995]提升VIP等级[-]\"", ticket);
		// A dig at 100 after the reset takes gold from 4,900 to 4,800, which shows the dig price
		// started again.
		Assert.Contains("UIMain/coinLabel  \"4,800\"", ticket);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void CliffMountainRefreshPassesTheHeldMineToTheNextPlayer()
	{
		// The player file gets 13 appended to its functions list. The script opens the center
		// field and refreshes it once.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["functions"].AsArray().Add(13)),
			"click UIMain/mineBtn",
			"click UIMain/theMiningPanel OnCliffMountainTabBtnClicked",
			"wait 1",
			"click " + Cliff + "/theCenterDetailField OnOpenBtnClicked",
			"wait 1",
			"click " + Cliff + "/theCenterDetailField OnRefreshBtnClicked",
			"wait 1",
			"screen");
		// After one refresh, mine1 shows the next player's name as its owner.
		Assert.Contains(Cliff + "/theCenterDetailField/openedRoot/mine1/ownerNameLabel  \"疾风\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void CliffMountainMineIsRobbedFromAWeakerHolder()
	{
		// Two refreshes move mine1 on twice, to the third player, whom the rob then challenges.
		// The battle is skipped to reach its result panel.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["functions"].AsArray().Add(13)),
			"click UIMain/mineBtn",
			"click UIMain/theMiningPanel OnCliffMountainTabBtnClicked",
			"wait 1",
			"click " + Cliff + "/theCenterDetailField OnOpenBtnClicked",
			"wait 1",
			"click " + Cliff + "/theCenterDetailField OnRefreshBtnClicked",
			"wait 1",
			"click " + Cliff + "/theCenterDetailField OnRefreshBtnClicked",
			"wait 1",
			"click " + Cliff + "/theCenterDetailField/openedRoot/mine1 OnClick",
			"click " + Cliff + "/thePopUp OnRobBtnClicked",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
			"wait 1",
			"screen");
		// Battle power 100 beats the third player's 50: the mine is the player's.
		Assert.Contains("UIMain/theBattleSimulationPanel/theBattleResultPanel/rightPlayerNameLabel  \"新手\"", output);
		// Hero1 is the player's own name, now shown as mine1's owner.
		Assert.Contains(Cliff + "/theCenterDetailField/openedRoot/mine1/ownerNameLabel  \"Hero1\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void CaveToolIsOpenedForDiamonds()
	{
		string tool = "UIMain/theEnchantingRockCaveExplorationPanel/theEnchantingRockCaveExplorationPropRoot/tool2";
		// The upgrade button opens a confirm pop-up, and the tool opens only once that is
		// confirmed.
		string output = GameRun.FromMainScreen(
			"click UIMain/caveBtn",
			"click " + tool + " OnUpgradeBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains(tool + "/toolNameLabel  \"亡者提灯\"", output);
		Assert.Contains(tool + "/toolLevelLabel  \"Lv.1\"", output);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"工具开启成功\"", output);
		// Diamonds are 300 less the tool's 100.
		Assert.Contains("UIMain/crystalLabel  \"200\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void CainIsSummonedForDiamonds()
	{
		// The player starts at VIP level 2, and the summoning also goes through a confirm pop-up.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["vipLevel"] = 2),
			"click UIMain/gambleStoneBtn",
			"click UIMain/theGambleStonePanel OnSummonCainBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen");
		// Diamonds are 300 less the summoning's 200.
		Assert.Contains("UIMain/crystalLabel  \"100\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	// The first chapter's boss beaten with three stars, back at its stage select.
	static List<string> FirstBossBeaten()
	{
		// The list is returned as a mutable List so each caller can append its own steps after the
		// stage select is reopened.
		List<string> lines = new List<string>
		{
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnChallengeBtnClicked",
			"wait 4",
		};
		// Twenty GuideTests.Tap lines are queued while the boss battle runs.
		for (int i = 0; i < 20; i++) lines.Add(GuideTests.Tap);
		// After the battle the script closes the result panel, goes home, returns to level select
		// and reopens LevelItem2, which leaves the star rewards on screen.
		lines.AddRange(new[]
		{
			"wait 5",
			"click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked",
			"wait 4",
			"click \"UIBattle(Clone)\" OnHomeBtnClicked",
			"wait 3",
			"click UIMain FadeToLevelSelectState",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"wait 1",
		});
		return lines;
	}

	[Fact]
	public void StarChestIsClaimedOnceTheBossIsBeaten()
	{
		List<string> lines = FirstBossBeaten();
		// box2 is clicked and claimed first, while its stars fall short; then box1 is opened and
		// claimed. Screens 1 and 2 are taken before and after that last claim.
		lines.AddRange(new[]
		{
			"click UIMain/Panels/SmallLevelSelectPanel/theStarRewardPanel/box2 OnClick",
			"click UIMain/Panels/SmallLevelSelectPanel/theStarNumRewardPanelKai OnClaimRewardBtnClicked",
			"wait 1",
			"click UIMain/Panels/SmallLevelSelectPanel/theStarRewardPanel/box1 OnClick",
			"wait 1",
			"screen",
			"click UIMain/Panels/SmallLevelSelectPanel/theStarNumRewardPanelKai/claimRewardBtn",
			"wait 1",
			"screen",
		});
		string output = GameRun.FromMainScreen(lines.ToArray());
		// The boss's three stars reach the first chest (its 500 and 300 gold), not the second (6).
		Assert.Contains("UIMain/Panels/SmallLevelSelectPanel/theStarRewardPanel/recentStarProgressLabel  \"3/9\"", output);
		// Diamonds stay at 300, because the chest gives only gold.
		Assert.Contains("UIMain/crystalLabel  \"300\"", GameRun.Screen(output, -1));
		Assert.Contains("UIMain/Panels/SmallLevelSelectPanel/theStarNumRewardPanelKai/titleLabel  \"3星奖励\"", output);
		// The first screen, taken after box1 is opened, must show its claim button as clickable.
		Assert.Contains("theStarNumRewardPanelKai/claimRewardBtn  sprite ClaimRewardBtn  [click]", GameRun.Screen(output, 1));
		// before is read from the whole output and the result from the last screen; the two must
		// differ by the chest's 500 + 300 = 800 gold.
		int before = (int)GameRun.Number(output, "UIMain/coinLabel");
		Assert.Equal(before + 800, GameRun.Number(GameRun.Screen(output, -1), "UIMain/coinLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	// The same reward claimed from the star rewards' list shows its rewards there.
	[Fact]
	public void StarRewardIsClaimedFromTheList()
	{
		// This is the star rewards' list panel, opened with its own button instead of the chest
		// boxes.
		const string List = "UIMain/Panels/SmallLevelSelectPanel/theStarNumRewardPanel";
		List<string> lines = FirstBossBeaten();
		lines.AddRange(new[]
		{
			"click UIMain/Panels/SmallLevelSelectPanel OnStarRewardBtnClicked",
			"wait 1",
			"screen",
			"click " + List + "/reward1 OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
		});
		string output = GameRun.FromMainScreen(lines.ToArray());
		string shown = GameRun.Screen(output, 1);
		// The list must show 3 of 9 stars, the first reward's 500 gold and the third reward's
		// threshold of 9.
		Assert.Contains(List + "/starNumLabel  \"3/9\"", shown);
		Assert.Contains(List + "/reward1/rewardGeneralItem1/generalItemNumLabel  \"500\"", shown);
		Assert.Contains(List + "/reward3/starNumThresholdLabel  \"9\"", shown);
		string claimed = GameRun.Screen(output, 2);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"金币 x500\"", claimed);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"金币 x300\"", claimed);
		// Gold on the claimed screen must be the shown screen's gold plus 500 + 300.
		Assert.Equal(GameRun.Number(shown, "UIMain/coinLabel") + 800, GameRun.Number(claimed, "UIMain/coinLabel"));
		Assert.DoesNotContain("Exception", output);
	}
}
