using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

// The other fights, played through the start program and the server stand-in: the level
// select's boss, the goblins' treasure, the skill battle, the secret place (and the count-down
// the timed ones rest on).
public class FightTests
{
	[Fact]
	public void LevelSelectBossIsChallengedTappedDownAndPaysOnTheMainScreen()
	{
		List<string> lines = new List<string>
		{
			"screen",
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnChallengeBtnClicked",
			"wait 4",
			"screen",
		};
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 20));
		lines.Add("wait 5");
		lines.Add("click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked");
		lines.Add("wait 4");
		lines.Add("click \"UIBattle(Clone)\" OnHomeBtnClicked");
		lines.Add("wait 3");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		JsonElement player = JsonDocument.Parse(File.ReadAllText(Path.Combine(RepoFolder.Path, "stubs/GameServer/player.json"))).RootElement;
		string main = GameRun.Screen(output, 1);
		double gold = GameRun.Number(main, "UIMain/coinLabel");
		double exp = GameRun.Number(main, "UIMain/xpBarLabel");
		// The challenge goes straight to the boss.
		string fight = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"哥布林首领\"", fight);
		// Beaten, paid, home.
		string back = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		// The boss's drops (DifficultyConfig row 1's group 1) hold 100 gold.
		Assert.Equal(gold + 100, GameRun.Number(back, "UIMain/coinLabel"));
		Assert.Equal(exp + player.GetProperty("bossExp").GetDouble(), GameRun.Number(back, "UIMain/xpBarLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void GoblinsTreasureGivesTheGoldTappedOutInThirtySeconds()
	{
		List<string> lines = new List<string>
		{
			"screen",
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/goblinItem ChallengeItemBtnClick",
			"wait 1",
			"click UIMain/theGoblinsTreasuresPanel BeganFightingClick",
			"wait 3",
		};
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 20));
		lines.Add("wait 30");
		lines.Add("screen");
		lines.Add("click \"UIBattle(Clone)/thePopUpPanel\" OnConfirmBtnClicked");
		lines.Add("wait 4");
		lines.Add("click \"UIBattle(Clone)/theGetItemPanelSingleVersion\" OnConfirmBtnClicked");
		lines.Add("wait 4");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		double gold = GameRun.Number(GameRun.Screen(output, 1), "UIMain/coinLabel");
		string end = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/goblinBattleStopWatch/timeLabel  \"0.0\"", end);
		double won = GameRun.Number(end, "UIBattle(Clone)/thePlayerHUD/accumulatedGoldNumLabel");
		Assert.True(won > 0);
		// Back on the goblins' screen with one try used and the gold paid.
		string back = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theGoblinsTreasuresPanel/restTimesLabel  \"4/5\"", back);
		Assert.Equal(gold + won, GameRun.Number(back, "UIMain/coinLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SkillBattleEndsWhenItsEnemiesHaveTakenTheTimeAndKeepsTheBestFight()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/skillBattleChallengeProp/skillBattleItem ChallengeItemBtnClick",
			"wait 1",
			"screen",
			"click UIMain/theSkillBattlePanel BeganFightingClick",
			"wait 3",
		};
		// A tap on each of the six slots, twice: the enemies there are hit, none falls, so each
		// reaches the player and takes its seconds off the minute.
		for (int round = 0; round < 2; round++)
		{
			for (int slot = 1; slot <= 6; slot++)
			{
				lines.Add("click \"UIBattle(Clone)/skillBattleManager/spawnEnemyPoint" + slot + "\"");
			}
			lines.Add("wait 1");
		}
		lines.Add("wait 18");
		lines.Add("screen");
		lines.Add("click \"UIBattle(Clone)/thePopUpPanel\" OnConfirmBtnClicked");
		lines.Add("wait 5");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		string before = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theSkillBattlePanel/maxDamageLabel  \"0\"", before);
		string end = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/skillBattleStopWatch/timeLabel  \"0.0\"", end);
		double damage = GameRun.Number(end, "UIBattle(Clone)/theBossHUD/skillDamageLabel");
		double hits = GameRun.Number(end, "UIBattle(Clone)/theBossHUD/skillClickNumLabel");
		Assert.True(damage > 0 && hits > 0);
		// The server keeps it as the best fight, second of the ranking behind 铁壁's 30,000
		// (player.json); the screen shows it.
		string back = GameRun.Screen(output, 3);
		Assert.Equal(damage, GameRun.Number(back, "UIMain/theSkillBattlePanel/maxDamageLabel"));
		Assert.Equal(hits, GameRun.Number(back, "UIMain/theSkillBattlePanel/maxClickNumLabel"));
		Assert.True(damage < 30000);
		Assert.Contains("UIMain/theSkillBattlePanel/myRankingLabel  \"2\"", back);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SecretPlaceFloorsOneToFourAreBeatenForTheirEssenceTheResetStartsAgainAndAutoClimbPaysThem()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/secretPlaceItem ChallengeItemBtnClick",
			"wait 1",
			"screen",
			"click UIMain/theSecretPlacePanel OnChallengeBtnClicked",
			"wait 3",
		};
		for (int floor = 1; floor <= 4; floor++)
		{
			lines.Add("screen");
			lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 25));
			lines.Add("wait 6");
			lines.Add("screen");
			// The drops' panel, then "next floor?": yes, after the fourth no, home (the end request
			// goes first).
			lines.Add("click \"UIBattle(Clone)/theGetItemPanelItemListVersion\" OnConfirmBtnClicked");
			lines.Add("wait 1");
			lines.Add("click \"UIBattle(Clone)/thePopUpPanel\" " + (floor < 4 ? "OnConfirmBtnClicked" : "OnCancelBtnClicked"));
			lines.Add("wait 5");
		}
		lines.AddRange(new[] { "screen", "click UIMain/theSecretPlacePanel OnResetBtnClicked", "wait 1", "screen" });
		lines.AddRange(new[] { "click UIMain/theSecretPlacePanel OnAutoChallengeBtnClciked", "wait 1", "screen" });

		string output = GameRun.FromMainScreen(lines.ToArray());

		string before = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theSecretPlacePanel/recentFloorNumLabel  \"第1层\"", before);
		Assert.Contains("UIMain/theSecretPlacePanel/topFloorLabel  \"0\"", before);
		Assert.Contains("UIMain/theSecretPlacePanel/restTimesLabel  \"5/5\"", before);
		string[] enemies = { "哥布林", "野狼", "骷髅兵", "哥布林" };
		int[] hp = { 160, 200, 250, 250 };
		int[] essence = { 100, 120, 150, 180 };
		for (int floor = 1; floor <= 4; floor++)
		{
			// The floor's enemy stands with its newbie level's HP (above 0) before the taps.
			string fight = GameRun.Screen(output, 2 * floor);
			Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"[FFFFFF]" + enemies[floor - 1] + "\"", fight);
			Assert.Matches("UIBattle\\(Clone\\)/theBossHUD/bossHPLabel  \"[1-9][^/]*/" + hp[floor - 1] + "\"", fight);
			// Beaten: its gem essence is among the drops.
			string drops = GameRun.Screen(output, 2 * floor + 1);
			Assert.Contains("UIBattle(Clone)/theGetItemPanelItemListVersion/item1/nameLabel  \"宝石精华\"", drops);
			Assert.Equal(essence[floor - 1], GameRun.Number(drops, "UIBattle(Clone)/theGetItemPanelItemListVersion/item1/generalItemNumLabel"));
		}
		// Back on the secret place, floor 5 next, floor 4 the highest; the run took one try.
		string back = GameRun.Screen(output, 10);
		Assert.Contains("UIMain/theSecretPlacePanel/recentFloorNumLabel  \"第5层\"", back);
		Assert.Contains("UIMain/theSecretPlacePanel/restTimesLabel  \"4/5\"", back);
		Assert.Contains("UIMain/theSecretPlacePanel/topFloorLabel  \"4\"", back);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		// The reset: floor 1 again, the highest kept, a second try taken.
		string reset = GameRun.Screen(output, 11);
		Assert.Contains("UIMain/theSecretPlacePanel/recentFloorNumLabel  \"第1层\"", reset);
		Assert.Contains("UIMain/theSecretPlacePanel/topFloorLabel  \"4\"", reset);
		Assert.Contains("UIMain/theSecretPlacePanel/restTimesLabel  \"3/5\"", reset);
		// The auto climb passes the beaten floors again for their essence: floor 5 next.
		string climbed = GameRun.Screen(output, 12);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/nameLabel  \"宝石精华\"", climbed);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel  \"550\"", climbed);
		Assert.Contains("UIMain/theSecretPlacePanel/recentFloorNumLabel  \"第5层\"", climbed);
		Assert.DoesNotContain("Exception", output);
	}

	// The count-down's taps: those within the last second count for the clicks per second; the
	// time an enemy takes off moves the watch on, so older taps drop out, and it stops at zero.
	[Fact]
	public void StopWatchCountsTapsOfThePastSecondAndLosesTheTimeTakenOff()
	{
		GameObject go = new GameObject("watch");
		try
		{
			GoblinBattleStopWatch watch = go.AddComponent<GoblinBattleStopWatch>();
			watch.InitStopWatch(30f, null);
			watch.RegisterAClick();
			watch.ReduceTime(0.5);
			watch.RegisterAClick();
			watch.RegisterAClick();
			Assert.Equal(3, watch.GetClickTimes());
			Assert.Equal(3, watch.GetClickTimesInPastOneSecond());
			Assert.Equal("29.5", watch.timeLabel.text);

			watch.ReduceTime(0.7);
			Assert.Equal(2, watch.GetClickTimesInPastOneSecond());
			Assert.Equal(3, watch.GetClickTimes());

			watch.ReduceTime(100);
			Assert.Equal(0f, watch.GetRestTime());
			Assert.Equal("0.0", watch.timeLabel.text);

			// A new fight starts over.
			watch.InitStopWatch(10f, null);
			Assert.Equal(0, watch.GetClickTimes());
			Assert.Equal(10f, watch.GetRestTime());
		}
		finally
		{
			UnityEngine.Object.Destroy(go);
		}
	}
}
