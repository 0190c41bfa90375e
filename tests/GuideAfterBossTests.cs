using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// The tutorials that a stage boss's result shows (BattleManager.DelayedShowWinEffect),
// played through the start program: each shows its words and button on the result, holds it until
// tapped, and is done (the result then leads back to the stage select without it). Two plays, as
// one play of all seven fights would outrun GameRun's two minutes.
public class GuideAfterBossTests
{
	const string Select = "UIMain/Panels/SmallLevelSelectPanel";
	const string Area = "UIBattle(Clone)/theAccountInfoHUD/areaNameLabel  ";

	// The player starts at the given stage (the furthest opened), the given guides not done.
	static string PlayerAt(int stage, int[] guides)
	{
		return GuideTests.PlayerWithout(guides, p =>
		{
			JsonArray stages = p["stages"].AsArray();
			JsonNode first = stages.First(s => (int)s["id"] == stage);
			stages.Remove(first);
			stages.Insert(0, first);
		});
	}

	// The stage select's n-th stage fought quickly (three stars), its result shown; with a guide,
	// its hint tapped and the result closed, back to the stage select.
	static IEnumerable<string> Fight(int item, int taps, string guide)
	{
		yield return "click " + Select + "/levelGridRoot/LevelItem" + item;
		yield return "wait 1";
		yield return "click " + Select + "/theSmallLevelDetailPanel OnChallengeBtnClicked";
		yield return "wait 4";
		foreach (string tap in Enumerable.Repeat(GuideTests.Tap, taps)) yield return tap;
		yield return "wait 6";
		if (guide == null)
		{
			yield return "click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked";
			yield return "wait 4";
			yield break;
		}
		yield return "screen";
		yield return "click " + GuideTests.BattleGuide + guide + "\"";
		yield return "wait 0.5";
		yield return "click \"UIBattle(Clone)/theBattleResultPanel\" OnMaskClicked";
		yield return "wait 4";
		yield return "screen";
	}

	static void AssertGuide(string output, int n, string stage, string words, string guide)
	{
		string shown = GameRun.Screen(output, n);
		Assert.Contains(Area + "\"【普通】" + stage + "\"", shown);
		Assert.Contains("UIBattle(Clone)/theBattleResultPanel/star3", shown);
		Assert.Contains(GuideTests.BattleDialog + "\"" + words + "\"", shown);
		Assert.Contains("UIBattle(Clone)/theTutorialManager/theGuidePrefabRoot/Guide_" + guide, shown);
		string after = GameRun.Screen(output, n + 1);
		Assert.Contains(Select + "/levelGridRoot", after);
		Assert.DoesNotContain("theTutorialDialog", after);
	}

	// The valley's end (boss 10) brings guide 25 (no retinue has runes); its entrance and depths
	// won then make 9 stars of the valley, and the eighth brings guide 23 (its first chest unclaimed).
	[Fact]
	public void ValleyGuidesShowOnTheResult()
	{
		List<string> lines = new List<string>
		{
			"click UIMain FadeToLevelSelectState",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem2",
			"wait 1",
		};
		lines.AddRange(Fight(1, 40, "2501"));
		lines.AddRange(Fight(3, 90, null));
		lines.AddRange(Fight(2, 90, "2301"));

		string output = GameRun.FromMainScreenAs(PlayerAt(203, new[] { 23, 25 }), lines.ToArray());

		AssertGuide(output, 1, "山谷尽头", "随从可以镶嵌符文提升属性", "2501");
		AssertGuide(output, 3, "山谷深处", "星数足够，可以领取宝箱了", "2301");
		Assert.Contains(Select + "/starNumLabel  \"9/9\"", GameRun.Screen(output, 4));
		Assert.DoesNotContain("Exception", output);
	}

	// The cave's four bosses (12, 15, 22, 26) bring guides 28, 33 (no weapon raised), 42 (no
	// retinue raised) and 29, each stage opening the next.
	[Fact]
	public void CaveGuidesShowOnTheResult()
	{
		List<string> lines = new List<string>
		{
			"click UIMain FadeToLevelSelectState",
			"wait 1",
			"click UIMain/theLevelSelectPanel/levelGridRoot/LevelItem1",
			"wait 1",
		};
		// The stage select lists the next, locked stage first, until the last.
		lines.AddRange(Fight(2, 60, "2801"));
		lines.AddRange(Fight(2, 60, "3301"));
		lines.AddRange(Fight(2, 60, "4201"));
		lines.AddRange(Fight(1, 60, "2901"));

		string output = GameRun.FromMainScreenAs(PlayerAt(301, new[] { 28, 29, 33, 42 }), lines.ToArray());

		AssertGuide(output, 1, "洞窟入口", "新的玩法已开启", "2801");
		AssertGuide(output, 3, "熔岩河", "装备升星可以大幅提升属性", "3301");
		AssertGuide(output, 5, "火焰祭坛", "随从升星可以大幅提升属性", "4201");
		AssertGuide(output, 7, "洞窟深处", "新的玩法已开启", "2901");
		Assert.DoesNotContain("Exception", output);
	}
}
