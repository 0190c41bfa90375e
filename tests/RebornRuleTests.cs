using Xunit;

// A reborn takes the stones RebornConfig's row names and its talent points reach the
// talent screen. Played through the program.
public class RebornRuleTests
{
	[Fact]
	public void SecondRebornTakesThirtyStonesAndGivesTwentyTalentPoints()
	{
		// Reborn once, at level 200, with 30 stones and 10 talent points.
		string file = GameRun.PlayerFile(p =>
			{
				p["level"] = 200;
				p["reborns"] = 1;
				p["items"]["50002"] = 30;
				p["functions"].AsArray().Add(25);
			});
		string output = GameRun.FromMainScreenAs(file,
			"click UIMain OnGoToRebornBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theRebornPanel OnRebornBtnClicked",
			"wait 2",
			"click UIMain FadeToTalentPanel",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theRebornPanel/firstIngrediantNumLabel  \"30/30\"", GameRun.Screen(output, 1));
		string after = GameRun.Screen(output, 2);
		Assert.Contains("UIMain/rebornTimesLabel  \"2转\"", after);
		// All 30 taken; the third reborn asks 60.
		Assert.Contains("UIMain/rebornStoneProgressBarLabel  \"0/60\"", after);
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"30\"", after);
		Assert.DoesNotContain("数据异常", output);
	}
}
