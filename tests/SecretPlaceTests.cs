using System.Collections.Generic;
using Xunit;

// The grand secret place (its fight, formation, reset and auto climb), played through the
// start program and the server stand-in (the secret place's reset and auto climb: FightTests).
public class SecretPlaceTests
{
	// The grand secret place opened from the challenge screen, and its first floor's fight opened.
	static readonly string[] GrandSecretFloorOne =
	{
		"click UIMain/challengeBtn",
		"click UIMain/theChallengePanel/grandSecretItem ChallengeItemBtnClick",
		"wait 1",
		"click UIMain/theGrandSecretPanel OnChallengeBtnClicked",
	};

	// The fight started with the formation as it stands, skipped to its result, and closed.
	static readonly string[] FightAndClose =
	{
		"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
		"wait 1",
		"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
		"wait 1",
		"click UIMain/theBattleSimulationPanel OnGetItemRootConfirmBtnClicked",
	};

	[Fact]
	public void GrandSecretFloorIsWonWithTheFormationChangedAndTheFormationKept()
	{
		List<string> lines = new List<string>(GrandSecretFloorOne);
		lines.Insert(3, "screen");
		// Luna into the first slot (leaving the second), then Irene into the second.
		lines.Add("click UIMain/theBattleSimulationPanel/retinueSlot1");
		lines.Add("click UIMain/theRetinueListPanel/itemPropParent/itemPropTemplateRetinueVersion1");
		lines.Add("click UIMain/theBattleSimulationPanel/retinueSlot2");
		lines.Add("click UIMain/theRetinueListPanel/itemPropParent/itemPropTemplateRetinueVersion0");
		lines.Add("screen");
		lines.AddRange(FightAndClose);
		lines.Insert(lines.Count - 3, "screen");
		lines.InsertRange(lines.Count - 3, new[] { "wait 6", "screen" });
		lines.Add("screen");
		lines.Add("click UIMain/theGrandSecretPanel OnChallengeBtnClicked");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		string before = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第1层\"", before);
		Assert.Contains("UIMain/theGrandSecretPanel/MaxFloor  \"0\"", before);
		Assert.Contains("UIMain/theGrandSecretPanel/RewardStone  \"10\"", before);
		Assert.Contains("UIMain/theGrandSecretPanel/BossName  \"秘境守卫\"", before);
		// The guard's 希尔薇 faces the formation; the replay shows it and the formation's two
		// retinues at full health.
		string side = "UIMain/theBattleSimulationPanel/rightSide/retinue1/";
		Assert.Contains(side + "retinueIcon  sprite Char_Sylvie_Portrait", GameRun.Screen(output, 2));
		string replay = GameRun.Screen(output, 3);
		Assert.Contains(side + "hpSlider  bar 100%", replay);
		Assert.Contains("leftSide/retinue1/retinueIcon  sprite Char_Luna_Portrait", replay);
		Assert.Contains("leftSide/retinue2/hpSlider  bar 100%", replay);
		// Won (its guard is the weaker): at the replay's end the guard's retinue lies dead; floor 2
		// next, floor 1 the highest, its 10 ore owned.
		string ended = GameRun.Screen(output, 4);
		Assert.Contains(side + "hpSlider  bar 0%", ended);
		Assert.Contains(side + "deadMark", ended);
		string won = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第2层\"", won);
		Assert.Contains("UIMain/theGrandSecretPanel/MaxFloor  \"1\"", won);
		Assert.Contains("UIMain/theGrandSecretPanel/MyStone  \"10\"", won);
		Assert.Contains("UIMain/theGrandSecretPanel/RewardStone  \"20\"", won);
		// The next fight opens with the formation the server kept.
		string again = GameRun.Screen(output, 6);
		Assert.Contains("UIMain/theBattleSimulationPanel/retinueSlot1/nameLabel  \"露娜\"", again);
		Assert.Contains("UIMain/theBattleSimulationPanel/retinueSlot2/nameLabel  \"艾琳\"", again);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void GrandSecretResetTakesATryAndAutoClimbPaysTheBeatenFloorsAgain()
	{
		List<string> lines = new List<string>(GrandSecretFloorOne);
		// Nothing beaten yet: the auto climb fails.
		lines.Insert(3, "click UIMain/theGrandSecretPanel OnAutoChallengeBtnClicked");
		lines.Insert(4, "wait 1");
		lines.Insert(5, "screen");
		lines.Insert(6, "click UIMain/thePopUpPanel OnConfirmBtnClicked");
		lines.AddRange(FightAndClose);
		lines.Add("click UIMain/theGrandSecretPanel OnResetBtnClicked");
		lines.Add("wait 1");
		lines.Add("screen");
		lines.Add("click UIMain/theGrandSecretPanel OnAutoChallengeBtnClicked");
		lines.Add("wait 1");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", GameRun.Screen(output, 1));
		// Floor 1 won, then the reset: back on floor 1, the highest kept, four resets left.
		string reset = GameRun.Screen(output, 2);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第1层\"", reset);
		Assert.Contains("UIMain/theGrandSecretPanel/MaxFloor  \"1\"", reset);
		Assert.Contains("UIMain/theGrandSecretPanel/RemainResetNum  \"4\"", reset);
		Assert.Contains("UIMain/theGrandSecretPanel/MyStone  \"10\"", reset);
		// The auto climb passes floor 1 again: its 100 gold and 10 ore, and floor 2 next.
		string climbed = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel  \"100\"", climbed);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item2/nameLabel  \"秘石原矿\"", climbed);
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item2/generalItemNumLabel  \"10\"", climbed);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第2层\"", climbed);
		Assert.Contains("UIMain/theGrandSecretPanel/MyStone  \"20\"", climbed);
		Assert.DoesNotContain("Exception", output);
	}
}
