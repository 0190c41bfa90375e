using System.Collections.Generic;
using Xunit;

// The preaching board, played through the start program and the server stand-in:
// entered from the main screen, a die thrown, the boss of the square reached fought, and the
// ground he stood on built.
public class BeliefTests
{
	const string Panel = "UIMain/thePreachingPanel";

	[Fact]
	public void DieReachesABossWhoseFightWonPaysAndLeavesHisGroundToBuild()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/preachingBtn",
			"wait 1",
			"screen",
			// Three steps from the start: the fourth square, a ground with a boss on it.
			"click " + Panel + " OnControlledDiceBtnClicked",
			"click " + Panel + "/theControlledDicePopUp OnDice3BtnClicked",
			"wait 5",
			"screen",
			"click " + Panel + "/theBattleMonsterPopUp OnFightBtnClicked",
			"wait 4",
		};
		for (int i = 0; i < 20; i++) lines.Add(GuideTests.Tap);
		lines.Add("wait 6");
		lines.Add("screen");
		lines.Add("click " + Panel + "/theBuildBigStructurePopUp OnUpgradeBtnClicked");
		lines.Add("wait 1");
		lines.Add("screen");
		// Two steps on: the event square, whose boss comes to look.
		lines.Add("click " + Panel + " OnControlledDiceBtnClicked");
		lines.Add("click " + Panel + "/theControlledDicePopUp OnDice2BtnClicked");
		lines.Add("wait 5");
		lines.Add("click " + Panel + "/theEventPopUp OnCloseBtnClicked");
		lines.Add("wait 1");
		lines.Add("click " + Panel + "/theBattleMonsterPopUp OnFightBtnClicked");
		lines.Add("wait 4");
		lines.Add("screen");

		// The player of player.json with the server's function version at 5 (the preaching shows from
		// there) and two remote-controlled dice (item 50017), which go the steps chosen.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["functionVersion"] = 5;
				p["items"]["50017"] = 2;
			}), lines.ToArray());

		string entered = GameRun.Screen(output, 1);
		Assert.Contains(Panel + "/recentDiceNumLabel  \"x5\"", entered);
		Assert.Contains(Panel + "/controlledDiceNumLabel  \"x2\"", entered);
		Assert.Contains(Panel + "/recentBeliefPtLabel  \"0\"", entered);
		Assert.Contains(Panel + "/thePreachingAreaRoot/square4/tileSprite  sprite PreachingTile1", entered);
		double gold = GameRun.Number(entered, "UIMain/coinLabel");

		// The die spent, the boss of the square shows.
		string reached = GameRun.Screen(output, 2);
		Assert.Contains(Panel + "/controlledDiceNumLabel  \"x1\"", reached);
		Assert.Contains(Panel + "/theBattleMonsterPopUp/contentLabel  \"有一位哥布林首领审视此地\"", reached);

		// Beaten (difficulty 1): 200 gold and 50 belief, back on the board, the ground offered.
		string won = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", won);
		Assert.DoesNotContain("theBattleMonsterPopUp", won);
		Assert.Contains(Panel + "/recentBeliefPtLabel  \"50\"", won);
		Assert.Equal(gold + 200, GameRun.Number(won, "UIMain/coinLabel"));
		Assert.Contains(Panel + "/theBuildBigStructurePopUp/contentLabel  \"传教空地描述\"", won);

		// Its first structure for 500 gold, bringing 10 belief a round.
		string built = GameRun.Screen(output, 4);
		Assert.Contains(Panel + "/thePreachingAreaRoot/square4/structureLevelLabel  \"帐篷\"", built);
		Assert.Contains(Panel + "/roundTripBeliefPtLabel  \"10\"", built);
		Assert.Equal(gold + 200 - 500, GameRun.Number(built, "UIMain/coinLabel"));

		// The event's 狼人 is fought (at level 0 and difficulty 2's level bonus 1: 20 HP).
		string fight = GameRun.Screen(output, 5);
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"狼人\"", fight);
		Assert.Matches("theBossHUD/bossHPLabel  \"[0-9]+/20\"", fight);
		Assert.DoesNotContain("Exception", output);
	}
}
