using Xunit;

// Talents, rules and the gamble as their configs and the VIP level allow.
public class TalentRuleTests
{
	[Fact]
	public void TalentPointsRuleDiamondsAndOneKeyGambleFollowTheirConfigs()
	{
		// VIP 3: VipConfig's RuleForceUpgradeTimes 3 and OneBtnGambleStone; one talent point.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				foreach (int function in new[] { 12, 13, 28, 49 }) p["functions"].AsArray().Add(function);
				p["vipLevel"] = 3;
				p["talentPoints"] = 1;
				p["gold"] = 20000;
			}),
			"click UIMain FadeToTalentPanel",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel/talentInfoRoot/TalentItem1 OnStrengthenBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"click UIMain ReturnToLastUIState",
			"click UIMain/ruleBtn",
			"click UIMain/theRulePanel/rule2 OnSingleRulePropClicked",
			"click UIMain/theRulePanel/thePopUp OnDiamondBuyBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"click UIMain/theRulePanel/rule2 OnSingleRulePropClicked",
			"click UIMain/theRulePanel/thePopUp OnDiamondBuyBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click UIMain ReturnToLastUIState",
			"click UIMain/gambleStoneBtn",
			"click UIMain/theGambleStonePanel OnOneBtnGambleStoneBtnClicked",
			"wait 5",
			"screen");
		// The point went on learning the talent: raising it (1 point) is refused.
		string talents = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", talents);
		Assert.Contains("UIMain/theTalentPanel/talentInfoRoot/TalentItem1/talentLevelLabel  \"1\"", talents);
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"0\"", talents);
		// Rule 2 lacks both its talents: ConsumeConfig's FruitPrice 5 each, 10 diamonds; Lv3 is
		// refused at realm 0 (RuleLevelConfig's UpgradeNeedRealmLevel 1).
		string rules = GameRun.Screen(output, 2);
		Assert.Contains("UIMain/theRulePanel/thePopUp/needRealmNameLabel  \"入门\"", rules);
		Assert.Contains("UIMain/theRulePanel/rule2/ruleNameAndLevelLabel  \"力量法则Lv2\"", rules);
		Assert.Equal(290, GameRun.Number(rules, "UIMain/crystalLabel"));
		// Ten gambles of 1,000 gold, 10 ore each.
		string gambled = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theGambleStonePanel/mysteryStoneOreNumLabel  \"100\"", gambled);
		Assert.Equal(10000, GameRun.Number(gambled, "UIMain/coinLabel"));
		Assert.DoesNotContain("Exception", output);
	}
}
