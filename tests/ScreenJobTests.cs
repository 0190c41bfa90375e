using System;
using Xunit;

// The jobs of the talent, retinue and equipment screens that the server used to
// confirm without doing (talent lock, reset and pages, runes, gem composing, mystery stones, the
// arena formation), played through the program.
public class ScreenJobTests
{
	[Fact]
	public void ALockedTalentIsKeptThroughTheResetAtItsPrice()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToTalentPanel",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel/talentInfoRoot/TalentItem1 OnLockUnlockBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel OnResetTalentPtBtnClicked",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"您锁定了 【强壮】需要花费10钻石，您将洗掉1个天赋，需要花费10钻石，此次洗点总花费20钻石，您确定要这样做吗\"", output);
		string after = output.Substring(output.LastIndexOf("> click UIMain/thePopUpPanel OnConfirmBtnClicked", StringComparison.Ordinal));
		// 10 points, 1 + 3 spent learning two; the unlocked one's 3 come back.
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"9\"", after);
		Assert.Contains("UIMain/theTalentPanel/talentInfoRoot/TalentItem1/talentNameLabel  \"强壮\"", after);
		Assert.DoesNotContain("TalentItem2", after);
		Assert.Contains("UIMain/crystalLabel  \"280\"", after);
	}

	[Fact]
	public void TheSecondTalentPageGoesIntoUseWithItsOwnTalents()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["functions"].AsArray().Add(56)),
			"click UIMain FadeToTalentPanel",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel OnTab2BtnClicked",
			"click UIMain/theTalentPanel OnApplyThisTabBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theTalentPanel OnTab1BtnClicked",
			"wait 0.5",
			"screen");
		string[] pages = output.Split(new[] { "> click UIMain/theTalentPanel OnTab1BtnClicked" }, StringSplitOptions.None);
		// The second page has all ten points: two talents learnt on it leave 6.
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"6\"", pages[0]);
		Assert.Contains("UIMain/theTalentPanel/recentTalentNumLael  \"2/3\"", pages[0]);
		// The first keeps its one talent and the 9 points it left.
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"9\"", pages[1]);
		Assert.Contains("UIMain/theTalentPanel/recentTalentNumLael  \"1/3\"", pages[1]);
	}

	[Fact]
	public void RuneSlotsAreFilledFromTheBagThenByComposingForRuneMana()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["items"]["59001"] = 1;
				p["runeMana"] = 50;
			}),
			"click UIMain FadeToRetinueDetailPanelWithTop",
			"click UIMain/theRetinueDetailPanel/gemSlot1 OnGemSlotClicked",
			"click UIMain/theRetinueDetailPanel/theRetinueRuneInsertPanel OnInsertBtnClicked",
			"wait 1",
			"click UIMain/theRetinueDetailPanel/gemSlot2 OnGemSlotClicked",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"click UIMain/theRetinueDetailPanel/gemSlot3 OnGemSlotClicked",
			"screen");
		// The bag's one rune goes into the first slot; the second is composed for 20 of the 50 mana.
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"您当前拥有50符能，是否要消耗20符能，生成力量符文\"", output);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"您当前拥有30符能，是否要消耗20符能，生成力量符文\"", output);
		Assert.Contains("UIMain/theRetinueDetailPanel/gemSlot1/gemInsertedSprite  sprite Rune_1", output);
		Assert.Contains("UIMain/theRetinueDetailPanel/gemSlot2/gemInsertedSprite  sprite Rune_1", output);
		Assert.DoesNotContain("gemSlot3/gemInsertedSprite", output);
	}

	[Fact]
	public void ALesserGemAndEssenceComposeTheGemTheSlotWants()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["weapons"][0]["rank"] = 2),
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot1",
			"click UIMain/theEquipmentDetailPanel/gemSlot1",
			"wait 0.5",
			"screen",
			"click UIMain/theEquipmentDetailPanel/theGemCompoundPanel OnCompoundBtnClicked",
			"wait 1",
			"screen");
		string[] parts = output.Split(new[] { "> click UIMain/theEquipmentDetailPanel/theGemCompoundPanel" }, StringSplitOptions.None);
		// A rank 2 sword's red slot wants the rank 2 red gem: the rank 1 one and 50 of 100 essence
		// make it, and it goes into the slot.
		Assert.Contains("UIMain/theEquipmentDetailPanel/theGemCompoundPanel/needEssenceNumLabel  \"50\"", parts[0]);
		Assert.Contains("UIMain/theEquipmentDetailPanel/theGemCompoundPanel/recentEssenceNumLabel  \"100\"", parts[0]);
		Assert.Contains("UIMain/theEquipmentDetailPanel/theGemCompoundPanel/targetGemGeneralItem/nameLabel  \"精致红宝石\"", parts[0]);
		Assert.DoesNotContain("gemSlot1/gemInsertedSprite", parts[0]);
		Assert.Contains("UIMain/theEquipmentDetailPanel/gemSlot1/gemInsertedSprite  sprite Gem_Red", parts[1]);
	}

	[Fact]
	public void AMysteryStoneIsRaisedForOreThenBrokenDownIntoOre()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/gambleStoneBtn",
			"click UIMain/theGambleStonePanel OnSingularGambleStoneBtnClicked1",
			"wait 2",
			"click UIMain/theGambleStonePanel OnSecretStoneBagBtnClicked",
			"click UIMain/theMysteryStoneBagPanel/thePropRoot/Prop0",
			"click UIMain/theMysteryInfoPopUp OnUpgradeBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theMysteryInfoPopUp OnBreakDownBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theMysteryInfoPopUp/levelLabel  \"Lv.2\"", output);
		// The gamble's 10 ore, 5 for the raise, 10 back for the stone's two levels; two stones left.
		Assert.Contains("UIMain/theMysteryStoneBagPanel/mysteryStoneOreNumLabel  \"15\"", output);
		Assert.Contains("UIMain/theMysteryStoneBagPanel/stoneCountLabel  \"2\"", output);
	}

	[Fact]
	public void TheRetinueScreensFormationIsAppliedToTheArena()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToRetinueDetailPanelWithTop",
			"click UIMain/theRetinueDetailPanel OnChangeEntourageBtnClicked",
			// 露娜 into the first slot, 艾琳 to the second.
			"click UIMain/theRetinueListPanel/itemPropParent/itemPropTemplateRetinueVersion1",
			"wait 1",
			"click UIMain/theRetinueDetailPanel OnApplyToTournamentBtnClicked",
			"wait 1",
			"click UIMain/theRetinueDetailPanel OnReturnBtnClicked",
			"click UIMain FadeToArenaPanel",
			"click UIMain/theArenaPanel/opponent3",
			"wait 0.5",
			"screen");
		Assert.Contains("UIMain/theBattleSimulationPanel/retinueSlot1/nameLabel  \"露娜\"", output);
		Assert.Contains("UIMain/theBattleSimulationPanel/retinueSlot2/nameLabel  \"艾琳\"", output);
	}
}
