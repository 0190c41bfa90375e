using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

// A stage battle played through the start program and the server stand-in.
public class BattleJobTests
{
	const string Battle = "\"UIBattle(Clone)\"";
	[Fact]
	public void StageEnemiesAndItsBossAreBeatenByTapsAndPayTheirRewards()
	{
		JsonElement player = JsonDocument.Parse(File.ReadAllText(Path.Combine(RepoFolder.Path, "stubs/GameServer/player.json"))).RootElement;
		double goldPerEnemy = player.GetProperty("goldPerEnemy").GetDouble();
		double expPerEnemy = player.GetProperty("expPerEnemy").GetDouble();
		// The first boss drops its DifficultyConfig row's group 1: 100 gold (and an experience book).
		double bossGold = 100;
		double bossExp = player.GetProperty("bossExp").GetDouble();

		List<string> lines = new List<string>
		{
			"screen",
			// The first tutorial's guide opens the level select; the forest (the opened big stage,
			// below the first locked one), its entrance, and explore: the server's stage enter.
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnExploreBtnClicked",
			"wait 4",
			"screen",
		};
		// The first enemy falls; its step (stage continue) pays it.
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 5));
		lines.Add("wait 3");
		lines.Add("screen");
		// The boss (battle begin), tapped down; the result panel's mask closes it (battle end).
		lines.Add("click " + Battle + " OnFightBossBtnClicked");
		lines.Add("wait 4");
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 25));
		lines.Add("wait 5");
		lines.Add("click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked");
		lines.Add("wait 4");
		lines.Add("screen");
		// Home from the next stage.
		lines.Add("click " + Battle + " OnHomeBtnClicked");
		lines.Add("wait 3");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		string main = GameRun.Screen(output, 1);
		double gold = GameRun.Number(main, "UIMain/coinLabel");
		double exp = GameRun.Number(main, "UIMain/xpBarLabel");

		string entered = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【普通】森林入口\"", entered);
		Assert.Equal(gold, GameRun.Number(entered, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));

		string afterEnemy = GameRun.Screen(output, 3);
		Assert.Equal(gold + goldPerEnemy, GameRun.Number(afterEnemy, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));
		Assert.Equal(exp + expPerEnemy, GameRun.Number(afterEnemy, "UIBattle(Clone)/theAccountInfoHUD/xpLabel"));

		// The first win of the boss pays it and goes on to the stage it opens.
		string next = GameRun.Screen(output, 4);
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【普通】林间小道\"", next);
		Assert.Equal(gold + goldPerEnemy + bossGold, GameRun.Number(next, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));

		// Back on the main screen with the rewards.
		string back = GameRun.Screen(output, 5);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		Assert.Equal(gold + goldPerEnemy + bossGold, GameRun.Number(back, "UIMain/coinLabel"));
		Assert.Equal(exp + expPerEnemy + bossExp, GameRun.Number(back, "UIMain/xpBarLabel"));
		Assert.DoesNotContain("Exception", output);
	}
}
