using Xunit;

// Jobs that waited for a part the scene or prefab holds (an animation's end event, a
// camera, a pop-up's rows, a close), played through the program.
public class PrefabPartTests
{
	const string Shop = "UIMain/theShopPanel/shopRewardRoot/";
	const string HeroDraw = "UIMain/theActivityPanel/theTimeLimitAwesomeHeroActivity/theDrawCardRewardRoot/";
	const string Detail = "UIMain/theRetinueDetailPanel/";
	const string Card = "UIMain/theGetEntireEquipOrRetinuePanel";

	[Fact]
	public void TenDrawsRevealEveryCardAndTheRetinueAndCardPopUpsOpenAndClose()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["diamonds"] = 5000),
			"click UIMain FadeToShopPanel",
			"click UIMain/theShopPanel/cardBag2",
			"click UIMain/theShopPanel/cardBag2/face2/drawCard2",
			"wait 6",
			"screen",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"click UIMain/activityBtn",
			"click UIMain/theActivityPanel/theActivityPropRoot/Prop3 OnBtnClicked",
			"wait 1",
			"click UIMain/theActivityPanel/theTimeLimitAwesomeHeroActivity OnTenDrawBtnClicked",
			"wait 6",
			"screen",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"click UIMain FadeToRetinueDetailPanelWithTop",
			"wait 1",
			"screen",
			"click " + Detail + " OnRetinueStarMarkBtnClicked",
			"wait 1",
			"screen",
			"click " + Detail + "theRetinueStarMarkPopUp OnCloseBtnClicked",
			"wait 1",
			"click " + Detail + " OnRetinueResonanceBtnClicked",
			"wait 1",
			"screen",
			"click " + Detail + "theRetinueResonancePopUp OnCloseBtnClicked",
			"wait 1",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel OnEquipmentListBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentListPanel/theScrollView/theEquipmentPropRoot/Prop0",
			"wait 1",
			"screen",
			"click " + Card + "/closeBg",
			"wait 1",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"screen");
		// Each slot of a ten-draw (2 to 11; slot 1 is the single draw's) shows its card.
		string shop = GameRun.Screen(output, 1);
		string hero = GameRun.Screen(output, 2);
		for (int i = 2; i <= 11; i++)
		{
			Assert.Contains(Shop + "shopRewardItem" + i + "/theGeneralItem/nameLabel", shop);
			Assert.Contains(HeroDraw + "shopRewardItem" + i + "/theGeneralItem/nameLabel", hero);
		}
		// The detail screen opens without its pop-ups; the star mark counts the two retinues' one
		// star each over its ten formation slots, the resonance lists their ranks.
		string opened = GameRun.Screen(output, 3);
		foreach (string popUp in new[] { "theRetinueStarMarkPopUp", "theRetinueResonancePopUp", "theRetinueRuneInsertPanel", "theDeityPopUp", "theRefreshDeityPopUp" })
		{
			Assert.DoesNotContain(Detail + popUp, opened);
		}
		string starMark = GameRun.Screen(output, 4);
		Assert.Contains(Detail + "theRetinueStarMarkPopUp/slot1/theValueLabel  \"x1\"", starMark);
		Assert.Contains(Detail + "theRetinueStarMarkPopUp/slot3/theValueLabel  \"[646464]主角1转开启\"", starMark);
		Assert.Contains(Detail + "theRetinueStarMarkPopUp/totalStarNumLabel  \"2\"", starMark);
		string resonance = GameRun.Screen(output, 5);
		Assert.Contains(Detail + "theRetinueResonancePopUp/slot2/theValueLabel  \"[FFFFFF]普通\"", resonance);
		Assert.Contains(Detail + "theRetinueResonancePopUp/slot10/theValueLabel", resonance);
		// The composed piece's card closes on a tap on its background and stays closed.
		Assert.Contains(Card + "/theEquipmentEntireCardInfo/titleLabel  \"获得新装备\"", GameRun.Screen(output, 6));
		Assert.DoesNotContain(Card, GameRun.Screen(output, 7));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SkillsHitTheBossAndTheResultShowsItsStars()
	{
		const string Battle = "\"UIBattle(Clone)";
		string output = GameRun.FromMainScreen(
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnChallengeBtnClicked",
			"wait 4",
			"screen",
			"click " + Battle + "/thePlayerHUD/playerSkillHUD1\" HomeMadeClick",
			"wait 2",
			"click " + Battle + "/thePlayerHUD/playerSkillHUD2\" HomeMadeClick",
			"wait 3",
			"screen");
		// The two skills (the hero's and a retinue's) beat the boss: all three stars and the
		// third rank.
		Assert.Contains("UIBattle(Clone)/thePlayerHUD/playerSkillHUD1/chargeTimesLabel  \"1/1\"", GameRun.Screen(output, 1));
		string result = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/thePlayerHUD/playerSkillHUD1/chargeTimesLabel  \"0/1\"", result);
		Assert.Contains("UIBattle(Clone)/theBattleResultPanel/star3  sprite ResultStar3", result);
		Assert.Contains("UIBattle(Clone)/theBattleResultPanel/resultRank3  sprite ResultRank3", result);
		Assert.DoesNotContain("resultRank2", result);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void HangUpNumbersFollowTheKillsTheBagIsTakenAndGoalAndMailRowsShowTheirRewardsAndMarks()
	{
		const string Hook = "UIMain/theOnHookPanel/theOnHookRewardDetail/";
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["hangUpKillSeconds"] = 1;
				p["functions"].AsArray().Add(10);
			}),
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnExploreBtnClicked",
			"wait 4",
			"click \"UIBattle(Clone)\" OnHomeBtnClicked",
			"wait 5",
			"click UIMain OpenOnHookPanel",
			"wait 1",
			"screen",
			"wait 12",
			"screen",
			"click UIMain/theOnHookPanel OnTakeAllBtnClicked",
			"wait 2",
			"screen",
			"click UIMain/achievementBtn",
			"wait 1",
			"screen",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"click UIMain/mailBtn",
			"wait 1",
			"screen");
		// The numbers grow with the kills while the panel is open (10 gold and 20 experience each).
		double first = GameRun.Number(GameRun.Screen(output, 1), Hook + "hangUpKillMonsterNumLabel/targetUILabel");
		string later = GameRun.Screen(output, 2);
		double kills = GameRun.Number(later, Hook + "hangUpKillMonsterNumLabel/targetUILabel");
		Assert.True(kills > first, first + " then " + kills);
		Assert.Equal(10 * kills, GameRun.Number(later, Hook + "hangUpGoldLabel/targetUILabel"));
		Assert.Equal(20 * kills, GameRun.Number(later, Hook + "hangUpXPNumLabel/targetUILabel"));
		// The take pays the bag (an enemy a second, counted at the heartbeats and at the take) and
		// closes the panel.
		string taken = GameRun.Screen(output, 3);
		int gold = (int)GameRun.Number(taken, "UIMain/coinLabel");
		Assert.True(gold >= 5000 + 10 * kills && gold % 10 == 0, "gold " + gold);
		Assert.Equal(2 * (gold - 5000), GameRun.Number(taken, "UIMain/xpBarLabel"));
		Assert.DoesNotContain("UIMain/theOnHookPanel", taken);
		// The achievements' rewards: 30 diamonds, 2,000 gold (their screen loaded again after the
		// battle released it).
		string goals = GameRun.Screen(output, 4);
		Assert.Contains("UIMain/Panels/AchievementPanel/thePropRoot/Prop0/reward1/generalItemNumLabel  \"30\"", goals);
		Assert.Contains("UIMain/Panels/AchievementPanel/thePropRoot/Prop1/reward1/generalItemNumLabel  \"2,000\"", goals);
		// The welcome mail is unread and holds rewards.
		string mail = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theMailBoxPanel/thePropRoot/Prop0/unreadMark  sprite MailUnread", mail);
		Assert.Contains("UIMain/theMailBoxPanel/thePropRoot/Prop0/attachmentMark  sprite MailAttachment", mail);
		Assert.DoesNotContain("Prop0/readMark", mail);
		Assert.DoesNotContain("Exception", output);
	}
}
