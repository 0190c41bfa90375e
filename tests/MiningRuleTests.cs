using Xunit;

// Issue 19: mining follows the client's configs, played through the start program: a dig costs
// JewelCostConfig's gold for the day's count (not diamonds); the day's first reset is free
// (MiningPanel offers it so) and a reset takes a reset ticket only when none was bought.
public class MiningRuleTests
{
	const string Mining = "UIMain/theMiningPanel";

	[Fact]
	public void DigsCostJewelCostGoldAndResetsUseABoughtResetBeforeATicket()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["items"]["200002"] = 1),
			"click UIMain/mineBtn",
			"click " + Mining + " OnMineOnceBtn",
			"wait 2",
			"screen",
			"click " + Mining + " OnResetBtnClick",
			"wait 2",
			"screen",
			"click " + Mining + " OnMineOnceBtn",
			"wait 2",
			"click " + Mining + " OnResetBtnClick",
			"wait 2",
			"screen");
		// The first dig: 100 gold, no diamonds; the second would cost 200; the first reset free.
		string dug = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/coinLabel  \"4,900\"", dug);
		Assert.Contains("UIMain/crystalLabel  \"300\"", dug);
		Assert.Contains(Mining + "/mineOnceLabel  \"[FFFFFF]200\"", dug);
		Assert.Contains(Mining + "/mineRestTimesLabel  \"本次免费\"", dug);
		// The free reset is a bought one: the ticket stays, and is offered next; the digs start
		// again at 100.
		string reset = GameRun.Screen(output, 2);
		Assert.Contains(Mining + "/mineRestTimesLabel  \"挖矿重置卷1张\"", reset);
		Assert.Contains(Mining + "/mineOnceLabel  \"[FFFFFF]100\"", reset);
		Assert.Contains("UIMain/crystalLabel  \"300\"", reset);
		// The second reset takes the ticket; VIP 0's one buy is used.
		string ticket = GameRun.Screen(output, 3);
		Assert.Contains(Mining + "/mineRestTimesLabel  \"[ffd995]提升VIP等级[-]\"", ticket);
		Assert.Contains("UIMain/coinLabel  \"4,800\"", ticket);
		Assert.DoesNotContain("Exception", output);
	}
}
