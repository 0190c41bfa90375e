using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

// Issue 11: a stage battle played through the start program and the server stand-in.
public class BattleJobTests
{
	const string Battle = "\"UIBattle(Clone)\"";
	const string Tap = "click \"UIBattle(Clone)/theBattleAreaManager\"";

	// What the screen showed at the n-th "screen" line (1-based).
	static string Screen(string output, int n)
	{
		string[] shots = output.Split("> screen");
		string shot = shots[n];
		int end = shot.IndexOf("\n> ", StringComparison.Ordinal);
		return end < 0 ? shot : shot.Substring(0, end);
	}

	// The label's (first) number: "5,010", or 20 of "20/2,500".
	static double Number(string screen, string path)
	{
		Match m = Regex.Match(screen, Regex.Escape(path) + "  \"([0-9,]+)");
		Assert.True(m.Success, path + " not shown in:\n" + screen);
		return double.Parse(m.Groups[1].Value.Replace(",", ""), CultureInfo.InvariantCulture);
	}

	[Fact]
	public void StageEnemiesAndItsBossAreBeatenByTapsAndPayTheirRewards()
	{
		JsonElement player = JsonDocument.Parse(File.ReadAllText(Path.Combine(RepoFolder.Path, "stubs/GameServer/player.json"))).RootElement;
		double goldPerEnemy = player.GetProperty("goldPerEnemy").GetDouble();
		double expPerEnemy = player.GetProperty("expPerEnemy").GetDouble();
		double bossGold = player.GetProperty("bossGold").GetDouble();
		double bossExp = player.GetProperty("bossExp").GetDouble();

		List<string> lines = new List<string>
		{
			"screen",
			// The first tutorial's guide opens the level select; the forest (the opened big stage,
			// below the first locked one), its entrance, and explore: the server's stage enter.
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/theSmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/theSmallLevelSelectPanel/theSmallLevelDetailPanel OnExploreBtnClicked",
			"wait 4",
			"screen",
		};
		// The first enemy falls; its step (stage continue) pays it.
		lines.AddRange(Repeat(Tap, 5));
		lines.Add("wait 3");
		lines.Add("screen");
		// The boss (battle begin), tapped down; the result panel's mask closes it (battle end).
		lines.Add("click " + Battle + " OnFightBossBtnClicked");
		lines.Add("wait 4");
		lines.AddRange(Repeat(Tap, 25));
		lines.Add("wait 5");
		lines.Add("click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked");
		lines.Add("wait 4");
		lines.Add("screen");
		// Home from the next stage.
		lines.Add("click " + Battle + " OnHomeBtnClicked");
		lines.Add("wait 3");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		string main = Screen(output, 1);
		double gold = Number(main, "UIMain/coinLabel");
		double exp = Number(main, "UIMain/xpBarLabel");

		string entered = Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【普通】森林入口\"", entered);
		Assert.Equal(gold, Number(entered, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));

		string afterEnemy = Screen(output, 3);
		Assert.Equal(gold + goldPerEnemy, Number(afterEnemy, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));
		Assert.Equal(exp + expPerEnemy, Number(afterEnemy, "UIBattle(Clone)/theAccountInfoHUD/xpLabel"));

		// The first win of the boss pays it and goes on to the stage it opens.
		string next = Screen(output, 4);
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【普通】林间小道\"", next);
		Assert.Equal(gold + goldPerEnemy + bossGold, Number(next, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));

		// Back on the main screen with the rewards.
		string back = Screen(output, 5);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		Assert.Equal(gold + goldPerEnemy + bossGold, Number(back, "UIMain/coinLabel"));
		Assert.Equal(exp + expPerEnemy + bossExp, Number(back, "UIMain/xpBarLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	static IEnumerable<string> Repeat(string line, int times)
	{
		for (int i = 0; i < times; i++)
		{
			yield return line;
		}
	}
}
