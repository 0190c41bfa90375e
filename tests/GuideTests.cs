using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// The tutorials after the first, each shown at its step (the guide's words and button)
// and finished by telling the server, played through the start program; the server's player has
// not yet done the guides played.
public class GuideTests
{
	const string Guide = "UIMain/theTutorialManager/theGuidePrefabRoot/Guide_";
	const string Dialog = "UIMain/theTutorialManager/theTutorialDialog  ";
	internal const string BattleGuide = "\"UIBattle(Clone)/theTutorialManager/theGuidePrefabRoot/Guide_";
	internal const string Tap = "click \"UIBattle(Clone)/theBattleAreaManager\"";
	internal const string BattleDialog = "UIBattle(Clone)/theTutorialManager/theTutorialDialog  ";

	// The server's player with the given guides not done (and the first one done unless given).
	internal static string PlayerWithout(int[] guides, System.Action<JsonNode> change)
	{
		return GameRun.PlayerFile(p =>
		{
			JsonArray done = new JsonArray();
			if (!guides.Contains(1)) done.Add(1);
			foreach (JsonNode g in p["guides"].AsArray())
			{
				if (!guides.Contains((int)g)) done.Add((int)g);
			}
			p["guides"] = done;
			change(p);
		});
	}

	// After the first reborn the main screen leads to the talents (guide 31); the second reborn's
	// result leads to the equipment list (502); the first arena fight to the grand secret place
	// (3101), whose first fight leads to the stone gamble (4401).
	[Fact]
	public void MainScreenGuidesLeadStepByStepAndAreDone()
	{
		string player = PlayerWithout(new[] { 31, 502, 3101, 4401 }, p =>
		{
			p["reborns"] = 1;
			p["level"] = 200;
			p["items"]["50002"] = 40;
			// Talents (24), reborn (25), the stone gamble (31).
			foreach (int f in new[] { 24, 25, 31 }) p["functions"].AsArray().Add(f);
		});
		string output = GameRun.FromMainScreenAs(player,
			"click UIMain FadeToShopPanel",
			"wait 1",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"screen",
			"click " + Guide + "10",
			"wait 0.5",
			"screen",
			"click " + Guide + "100",
			"wait 0.5",
			"screen",
			"click " + Guide + "101",
			"wait 1",
			"screen",
			"click " + Guide + "102",
			"wait 1",
			"click UIMain ReturnToLastUIState",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"screen",
			"click UIMain OnGoToRebornBtnClicked",
			"wait 1",
			"click UIMain/theRebornPanel OnRebornBtnClicked",
			"wait 2",
			"screen",
			"click " + Guide + "11",
			"wait 1",
			"screen",
			"click UIMain FadeToArenaPanel",
			"click UIMain/theArenaPanel/opponent3",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
			"wait 1",
			"screen",
			"click " + Guide + "310101",
			"click " + Guide + "103",
			"wait 1",
			"screen",
			"click " + Guide + "104",
			"wait 1",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
			"wait 1",
			"screen",
			"click " + Guide + "440101",
			"click " + Guide + "105",
			"wait 1",
			"screen",
			"click " + Guide + "106",
			"wait 1",
			"screen");

		// Guide 31: the hero screen, the talents, a talent learnt, then raised.
		Assert.Contains(Dialog + "\"转生获得了天赋点\"", GameRun.Screen(output, 1));
		Assert.Contains(Dialog + "\"打开天赋\"", GameRun.Screen(output, 2));
		Assert.Contains("UIMain/theLeadingPanel/levelNumLabel", GameRun.Screen(output, 2));
		Assert.Contains(Dialog + "\"学习新天赋\"", GameRun.Screen(output, 3));
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"10\"", GameRun.Screen(output, 3));
		string learnt = GameRun.Screen(output, 4);
		Assert.Contains(Dialog + "\"升级天赋\"", learnt);
		Assert.Contains("UIMain/theTalentPanel/talentInfoRoot/TalentItem1/talentLevelLabel  \"1\"", learnt);
		// Done: back on the main screen it doesn't show again.
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 5));
		// Guide 502 after the second reborn: the equipment list.
		string reborn = GameRun.Screen(output, 6);
		Assert.Contains("UIMain/rebornTimesLabel  \"2转\"", reborn);
		Assert.Contains(Dialog + "\"转生后装备可以进阶到更高品质\"", reborn);
		Assert.Contains("UIMain/theEquipmentListPanel/", GameRun.Screen(output, 7));
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 7));
		// Guide 3101 after the arena fight: the grand secret place and its fight.
		Assert.Contains(Dialog + "\"竞技场战斗结束\"", GameRun.Screen(output, 8));
		string grand = GameRun.Screen(output, 9);
		Assert.Contains(Dialog + "\"挑战秘境守卫\"", grand);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第1层\"", grand);
		// Guide 4401 after the grand secret fight: the stone gamble.
		string won = GameRun.Screen(output, 10);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第2层\"", won);
		Assert.Contains(Dialog + "\"秘境战斗结束\"", won);
		Assert.Contains(Dialog + "\"去赌石\"", GameRun.Screen(output, 11));
		Assert.Contains("UIMain/theGambleStonePanel", GameRun.Screen(output, 11));
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 12));
		Assert.DoesNotContain("Exception", output);
		Assert.DoesNotContain("数据异常", output);
	}

	// The stage's first enemy brings guide 201 and the next one 202; each holds the battle until
	// its hint is tapped.
	[Fact]
	public void StageGuidesHoldTheBattleUntilTapped()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_1",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem2",
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnExploreBtnClicked",
			"wait 4",
		};
		// Taps while the guide holds the battle do nothing.
		lines.AddRange(Enumerable.Repeat(Tap, 5));
		lines.Add("wait 1");
		lines.Add("screen");
		lines.Add("click " + BattleGuide + "20101\"");
		lines.AddRange(Enumerable.Repeat(Tap, 5));
		lines.Add("wait 3");
		lines.Add("screen");
		lines.Add("click " + BattleGuide + "20201\"");
		lines.AddRange(Enumerable.Repeat(Tap, 5));
		lines.Add("wait 3");
		lines.Add("screen");

		string output = GameRun.FromMainScreenAs(PlayerWithout(new[] { 1, 201, 202 }, p => { }), lines.ToArray());

		string first = GameRun.Screen(output, 1);
		Assert.Contains(BattleDialog + "\"点击屏幕攻击敌人\"", first);
		double gold = GameRun.Number(first, "UIBattle(Clone)/theAccountInfoHUD/goldLabel");
		string second = GameRun.Screen(output, 2);
		Assert.Contains(BattleDialog + "\"击败敌人可以获得金币和经验\"", second);
		Assert.True(GameRun.Number(second, "UIBattle(Clone)/theAccountInfoHUD/goldLabel") > gold);
		string done = GameRun.Screen(output, 3);
		Assert.DoesNotContain("theTutorialDialog", done);
		Assert.True(GameRun.Number(done, "UIBattle(Clone)/theAccountInfoHUD/goldLabel") > GameRun.Number(second, "UIBattle(Clone)/theAccountInfoHUD/goldLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	// The guides the battle checks: in the trial stage 6 (big stage 0, the level select's third)
	// a reborn-ready player (level 100, RebornConfig's 10 stones) meets guide 30 at the first
	// enemy, 19 when it dies, 15 at the elite (the stage's third enemy) and 12 at the fourth's drop
	// of 50005; the stage's boss brings 22 (the first skill ready, from the stage's battle); the
	// trial bosses 1 and 2 bring 5 and 9 with their first skill (no weapon above level 1); boss 10
	// kills the player with its skill 2021 and brings 24. Each shows its words and ends.
	[Fact]
	public void BattleGuidesShowAtTheirStepsAndEnd()
	{
		string[] home = { "click \"UIBattle(Clone)\" OnHomeBtnClicked", "wait 3" };
		System.Func<int, string[]> trial = item => new[]
		{
			"click UIMain FadeToLevelSelectState",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem3",
			"wait 1",
			"click UIMain/Panels/SmallLevelSelectPanel/levelGridRoot/LevelItem" + item,
		};
		string challenge = "click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnChallengeBtnClicked";
		List<string> lines = new List<string>(trial(2))
		{
			"click UIMain/Panels/SmallLevelSelectPanel/theSmallLevelDetailPanel OnExploreBtnClicked",
			"wait 4",
			"screen",
			"click " + BattleGuide + "3001\"", Tap, "wait 3", "screen",
			"click " + BattleGuide + "1901\"", Tap, "wait 3", "screen",
			"click " + BattleGuide + "1501\"", Tap, "wait 3", Tap, "wait 3", "screen",
			"click " + BattleGuide + "1201\"", "wait 1", "screen",
		};
		lines.AddRange(home);
		lines.AddRange(trial(2));
		lines.AddRange(new[] { challenge, "wait 4", "screen", "click " + BattleGuide + "2201\"", "wait 1", "screen" });
		// Bosses 1 and 2: their skill comes 3 s into the fight and its guide ends 1.4 s (2.1 s) on.
		foreach (int item in new[] { 4, 3 })
		{
			lines.AddRange(home);
			lines.AddRange(trial(item));
			lines.AddRange(new[] { challenge, "wait 4" });
			for (int i = 0; i < 8; i++) lines.AddRange(new[] { "wait 0.5", "screen" });
			lines.AddRange(new[] { "wait 2", "screen" });
		}
		lines.AddRange(home);
		lines.AddRange(trial(1));
		lines.AddRange(new[] { challenge, "wait 11", "screen", "click " + BattleGuide + "2401\"", "wait 1", "screen" });

		string player = PlayerWithout(new[] { 5, 9, 12, 15, 19, 22, 24, 30 }, p =>
		{
			p["level"] = 100;
			foreach (JsonNode w in p["weapons"].AsArray()) w["level"] = 1;
		});
		string output = GameRun.FromMainScreenAs(player, lines.ToArray());

		string first = GameRun.Screen(output, 1);
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  \"【普通】试炼6\"", first);
		Assert.Contains(BattleDialog + "\"转生石足够，可以转生了\"", first);
		Assert.Contains(BattleDialog + "\"集齐碎片可以招募新的随从\"", GameRun.Screen(output, 2));
		string elite = GameRun.Screen(output, 3);
		Assert.Contains(BattleDialog + "\"带词缀的精英怪更加强大\"", elite);
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"[FFFF96]精英", elite);
		Assert.Contains(BattleDialog + "\"获得了装备碎片，集齐可合成装备\"", GameRun.Screen(output, 4));
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 5));
		string boss6 = GameRun.Screen(output, 6);
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"试炼首领6", boss6);
		Assert.Contains(BattleDialog + "\"技能已就绪，点击释放技能\"", boss6);
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 7));
		// Guide 5 during boss 1's fight (screens 8 to 15), then over; guide 9 during boss 2's.
		Assert.Contains(Enumerable.Range(8, 8), n => GameRun.Screen(output, n).Contains(BattleDialog + "\"首领要放出大招了，挺住！\""));
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 16));
		Assert.Contains(Enumerable.Range(17, 8), n => GameRun.Screen(output, n).Contains(BattleDialog + "\"装备能大幅提升伤害\""));
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 25));
		string dead = GameRun.Screen(output, 26);
		Assert.Contains("UIBattle(Clone)/thePlayerHUD/playerHPLabel  \"0/", dead);
		Assert.Contains(BattleDialog + "\"战败了，提升实力再来挑战\"", dead);
		Assert.DoesNotContain("theTutorialDialog", GameRun.Screen(output, 27));
		Assert.DoesNotContain("Exception", output);
	}
}
