using System.Collections.Generic;
using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// The hard-mode (death mode) boss, played through the start program and the server
// stand-in: the level select's hard-mode screen, its boss pop-up, the fight and its end.
public class HardBossTests
{
	const string Detail = "UIMain/theLevelSelectPanel/theBigLevelDetailPanel";

	[Fact]
	public void HardModeBossIsBeatenWithThreeStarsPaysItsDropsAndOpensTheNextBigStage()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/changeToDModeBtn OnDModeBtnClicked",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"wait 1",
			"screen",
			"click " + Detail + " OnChallengeBtnClicked",
			"wait 4",
			"screen",
		};
		for (int i = 0; i < 20; i++) lines.Add(GuideTests.Tap);
		lines.Add("wait 5");
		lines.Add("click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked");
		lines.Add("wait 4");
		lines.Add("click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2");
		lines.Add("wait 1");
		lines.Add("screen");
		lines.Add("click " + Detail + " OnPillageBtnClicked");
		lines.Add("wait 1");
		lines.Add("screen");
		lines.Add("click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem1");
		lines.Add("wait 1");
		lines.Add("screen");

		// The player of player.json with the hard mode unlocked (function 58) and reborn once, as the
		// hard-mode bosses of rank 1 ask (StageRankConfig's RebornTimesNeededBaseDMode).
		string file = GameRun.PlayerFile(p =>
			{
				p["functions"].AsArray().Add(58);
				p["reborns"] = 1;
			});
		string output = GameRun.FromMainScreenAs(file, lines.ToArray());
		JsonNode player = JsonNode.Parse(File.ReadAllText(file));

		// The first big stage's hard boss, with its five fights and its drop (DifficultyConfig 11).
		string before = GameRun.Screen(output, 1);
		Assert.Contains(Detail + "/bossNameLabel  \"树精\"", before);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(5/5)\"", before);
		Assert.Contains(Detail + "/dropItem1/nameLabel  \"转生石\"", before);
		Assert.Contains(Detail + "/dropItem1/generalItemNumLabel  \"2\"", before);
		double stones = GameRun.Number(before, "UIMain/rebornStoneProgressBarLabel");
		double gold = GameRun.Number(before, "UIMain/coinLabel");
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"树精\"", GameRun.Screen(output, 2));
		// Back on the hard-mode screen: the boss beaten unhurt (three stars), one fight used, the
		// drop and the boss's gold paid, 5 stamina spent.
		string after = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", after);
		Assert.Contains("UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2/starNumLabel  \"3/3\"", after);
		Assert.Contains("UIMain/theLevelSelectPanel/levelGridRoot/LevelItem1/levelNameLabel  \"荒芜山谷\"", after);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(4/5)\"", after);
		Assert.Equal(stones + 2, GameRun.Number(after, "UIMain/rebornStoneProgressBarLabel"));
		Assert.Equal(gold + (double)player["bossGold"], GameRun.Number(after, "UIMain/coinLabel"));
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"195 / 200\"", after);
		// The sweep: another fight and 5 more stamina.
		string swept = GameRun.Screen(output, 4);
		Assert.Contains(Detail + "/restChallengeTimesLabel  \"(3/5)\"", swept);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"190 / 200\"", swept);
		// The second big stage is open: its boss pop-up shows.
		Assert.Contains(Detail + "/bossNameLabel  \"石像鬼\"", GameRun.Screen(output, 5));
		Assert.DoesNotContain("Exception", output);
	}
}
