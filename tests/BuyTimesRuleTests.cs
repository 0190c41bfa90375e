using System.Collections.Generic;
using Xunit;

// Tries bought follow the client's configs, played through the start program: a buy
// costs ConsumeConfig's price of the kind, is answered with the tries the client reads, and the
// bought try can be used.
public class BuyTimesRuleTests
{
	const string Arena = "UIMain/theArenaPanel";
	const string Battle = "UIMain/theBattleSimulationPanel";

	static readonly string[] FightWeakest =
	{
		"click " + Arena + "/opponent3",
		"click " + Battle + " ChallengeBtnClick",
		"wait 1",
		"click " + Battle + " OnSkipBtnClicked",
		"wait 1",
		"click " + Battle + " OnGetItemRootConfirmBtnClicked",
	};

	[Fact]
	public void ArenaTryIsBoughtAtItsConsumePriceAndFoughtBeyondTheFive()
	{
		List<string> lines = new List<string> { "click UIMain FadeToArenaPanel" };
		for (int i = 0; i < 5; i++) lines.AddRange(FightWeakest);
		lines.Add("screen");
		// A sixth: the buy is offered at ArenaConsume's first price, bought, and the fight runs.
		lines.Add("click " + Arena + "/opponent3");
		lines.Add("click " + Battle + " ChallengeBtnClick");
		lines.Add("screen");
		lines.Add("click UIMain/thePopUpPanel OnConfirmBtnClicked");
		lines.Add("wait 1");
		lines.Add("click " + Battle + " OnSkipBtnClicked");
		lines.Add("wait 1");
		lines.Add("click " + Battle + " OnGetItemRootConfirmBtnClicked");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		Assert.Contains(Arena + "/battleTimesLabel  \"还剩次数0/5\"", GameRun.Screen(output, 1));
		Assert.Contains("花费10钻石购买次数", GameRun.Screen(output, 2));
		string after = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/crystalLabel  \"290\"", after);
		Assert.Contains(Arena + "/battleTimesLabel  \"还剩次数0/5\"", after);
		Assert.DoesNotContain("UIMain/thePopUpPanel", after);
		Assert.DoesNotContain("Exception", output);
	}
}
