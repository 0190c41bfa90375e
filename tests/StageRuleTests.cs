using System.Collections.Generic;
using System.Linq;
using Xunit;

// The stage bosses follow the client's configs, played through the start program: a
// fight costs 5 stamina and a try of SmallStageConfig's 5, pays the drop group the detail shows,
// is rated by its kill time, keeps the best stars through a loss; a sweep answers the stage's
// tries so far; the last stage of a rank opens the next rank.
public class StageRuleTests
{
	const string Select = "UIMain/Panels/SmallLevelSelectPanel";
	const string Detail = Select + "/theSmallLevelDetailPanel";

	// Back on the main screen: the forest's stage select, and the forest entrance's detail (the
	// third stage listed once the second is open).
	static readonly string[] OpenEntrance =
	{
		"click " + Select + " OnCloseBtnClicked",
		"wait 1",
		"click UIMain FadeToLevelSelectState",
		"wait 1",
		"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
		"click " + Select + "/levelGridRoot/LevelItem3",
		"wait 1",
		"screen",
	};

	static IEnumerable<string> Fight(int waitBeforeTaps)
	{
		yield return "click " + Detail + " OnChallengeBtnClicked";
		yield return "wait " + (4 + waitBeforeTaps);
		foreach (string tap in Enumerable.Repeat(GuideTests.Tap, 20)) yield return tap;
		yield return "wait 5";
		yield return "click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked";
		yield return "wait 4";
	}

	[Fact]
	public void BossTriesStaminaStarsDropsAndSweepFollowTheConfigs()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click " + Select + "/levelGridRoot/LevelItem2",
			"screen",
		};
		// A slow kill (over 10 s): one star; the next stage opens, home from it.
		lines.AddRange(Fight(11));
		lines.Add("click \"UIBattle(Clone)\" OnHomeBtnClicked");
		lines.Add("wait 3");
		lines.AddRange(OpenEntrance);
		// A fight left (home during it): a loss, the star stays.
		lines.Add("click " + Detail + " OnChallengeBtnClicked");
		lines.Add("wait 4");
		lines.Add("click \"UIBattle(Clone)\" OnHomeBtnClicked");
		lines.Add("wait 4");
		lines.AddRange(OpenEntrance);
		// A quick kill: three stars; the sweep opens.
		lines.AddRange(Fight(0));
		lines.AddRange(OpenEntrance);
		lines.Add("click " + Detail + " OnPillageBtnClicked");
		lines.Add("wait 2");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		// The detail promises DifficultyConfig row 1's drop group 1: 100 gold and an experience book.
		string before = GameRun.Screen(output, 1);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(5/5)\"", before);
		Assert.Contains(Detail + "/dropItem1/generalItemNumLabel  \"100\"", before);
		Assert.Contains(Detail + "/dropItem2/nameLabel  \"经验书\"", before);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"200 / 200\"", before);
		double gold = GameRun.Number(before, "UIMain/coinLabel");

		// The slow win: a try, 5 stamina, the drops, one star.
		string slow = GameRun.Screen(output, 2);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(4/5)\"", slow);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"195 / 200\"", slow);
		Assert.Equal(gold + 100, GameRun.Number(slow, "UIMain/coinLabel"));
		Assert.Contains(Select + "/starNumLabel  \"1/9\"", slow);
		Assert.Contains(Detail + "/challengeBtn", slow);

		// The loss: a try and stamina spent, the star kept, nothing paid.
		string lost = GameRun.Screen(output, 3);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(3/5)\"", lost);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"190 / 200\"", lost);
		Assert.Equal(gold + 100, GameRun.Number(lost, "UIMain/coinLabel"));
		Assert.Contains(Select + "/starNumLabel  \"1/9\"", lost);

		// The quick win: three stars, the sweep offered.
		string quick = GameRun.Screen(output, 4);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(2/5)\"", quick);
		Assert.Contains(Select + "/starNumLabel  \"3/9\"", quick);
		Assert.Contains(Detail + "/fullPowerPillageBtn", quick);
		Assert.Equal(gold + 200, GameRun.Number(quick, "UIMain/coinLabel"));

		// The sweep: its drops, a try (the stage's fourth of the day) and 5 stamina.
		string swept = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel  \"100\"", swept);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(1/5)\"", swept);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"180 / 200\"", swept);
		Assert.Equal(gold + 300, GameRun.Number(swept, "UIMain/coinLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void LastStageOfTheRankOpensTheNextRank()
	{
		// The player has reached the cave's last stage (the rank's last) and reborn once, as the
		// hard rank (StageRankConfig's RebornNeededBase 1) asks.
		string player = GameRun.PlayerFile(p =>
		{
			p["reborns"] = 1;
			System.Text.Json.Nodes.JsonArray stages = p["stages"].AsArray();
			System.Text.Json.Nodes.JsonNode last = stages.First(s => (int)s["id"] == 304);
			stages.Remove(last);
			stages.Insert(0, last);
		});
		List<string> lines = new List<string>
		{
			"click UIMain FadeToLevelSelectState",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem1",
			"wait 1",
			"click " + Select + "/levelGridRoot/LevelItem1",
			"click " + Detail + " OnChallengeBtnClicked",
			"wait 4",
		};
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 40));
		lines.Add("wait 12");
		lines.Add("screen");
		lines.Add("click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked");
		lines.Add("wait 8");
		lines.Add("screen");

		string output = GameRun.FromMainScreenAs(player, lines.ToArray());

		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【普通】洞窟深处\"", GameRun.Screen(output, 1));
		// The win goes on to the hard rank's first stage.
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【困难】森林入口\"", GameRun.Screen(output, 2));
		Assert.DoesNotContain("Exception", output);
	}
}
