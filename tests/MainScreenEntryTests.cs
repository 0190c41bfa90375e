using System.Text.Json.Nodes;
using Xunit;

// The main screen's later entries, played through the program: the seven-day targets
// and their store, the first charge, the smelt screen and the package (a new player, day 1); the
// age targets, the alchemy and the enchant button's plain click (a player past the seven days;
// locked, a new player's click only tells so).
public class MainScreenEntryTests
{
	const string Seven = "UIMain/theSevenDayTargetPanel/";
	const string Smelt = "UIMain/theSmeltPanel/";
	const string Cells = "UIMain/thePackagePanel/theScrollView/huskaPropRoot/";

	[Fact]
	public void SevenDayTargetsFirstChargeSmeltAndPackageOpenFromTheMainScreen()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/sevenDayTargetBtn",
			"wait 1",
			"screen",
			// Level 5 reaches day 1's first target (50 diamonds); day 1's offer costs 100.
			"click UIMain/theSevenDayTargetPanel/targetRoot/theTargetPropRoot/Prop0/claimRewardBtn",
			"wait 1",
			"screen",
			"click UIMain/theSevenDayTargetPanel OnStoreTabBtnClicked",
			"click UIMain/theSevenDayTargetPanel/storeRoot/theStorePropRoot/Prop0 OnBuyBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/firstChargeShinningBtn",
			"wait 0.5",
			"click UIMain/theFirstChargeRewardPanel OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			// Two of the ten shoulder-guard shards (rarity 3) and one rune (rarity 1) picked.
			"click UIMain/smeltBtn",
			"wait 0.5",
			"click UIMain/theSmeltPanel OnSelectItemBtnClicked",
			"wait 0.5",
			"click " + Cells + "Prop0-0",
			"wait 0.3",
			"click UIMain/thePackagePanel/theItemDetailPopUp/theNumInputRoot OnPlusBtnClicked",
			"click UIMain/thePackagePanel/theItemDetailPopUp OnConfirmBtnClicked",
			"click " + Cells + "Prop0-3",
			"wait 0.3",
			"click UIMain/thePackagePanel/theItemDetailPopUp OnCloseBtnClicked",
			"click UIMain/thePackagePanel/theCheckedItemRecord OnConfirmBtnClicked",
			"wait 0.5",
			"screen",
			"click UIMain/theSmeltPanel OnMeltBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theSmeltPanel OnReturnBtnClicked",
			"wait 0.5",
			"click UIMain/packageBtn",
			"wait 0.5",
			"screen",
			// The tips' way to smelting (an empty equipment slot's) picks for the smelt screen too.
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot4",
			"click UIMain/theTipsPanel/theHowToGetItPanel OnJumpTo_SmeltBtnClicked",
			"wait 0.5",
			"click " + Cells + "Prop0-2",
			"wait 0.3",
			"type UIMain/thePackagePanel/theItemDetailPopUp/theNumInputRoot/theInput 3",
			"click UIMain/thePackagePanel/theItemDetailPopUp OnConfirmBtnClicked",
			"click UIMain/thePackagePanel/theCheckedItemRecord OnConfirmBtnClicked",
			"wait 0.5",
			"screen",
			"click UIMain/enchantBtn",
			"screen");
		string targets = GameRun.Screen(output, 1);
		Assert.Contains(Seven + "recentDayLabel  \"第1天\"", targets);
		Assert.Contains(Seven + "targetRoot/theTargetPropRoot/Prop0/descriptionLabel  \"等级达到5级\"", targets);
		Assert.Contains(Seven + "targetRoot/theTargetPropRoot/Prop0/progressLabel  \"5/5\"", targets);
		Assert.Contains(Seven + "dayTabLockedMark2  sprite DayTabLocked", targets);
		Assert.DoesNotContain(Seven + "dayTabLockedMark1 ", targets);
		Assert.Contains(Seven + "targetRoot/theTargetPropRoot/Prop0/claimRewardBtn  sprite ClaimRewardBtn", targets);
		Assert.Contains(Seven + "targetRoot/theTargetPropRoot/Prop1/notAchievedBtn  sprite NotAchievedBtn", targets);
		Assert.Equal(300, GameRun.Number(targets, "UIMain/crystalLabel"));
		string claimed = GameRun.Screen(output, 2);
		Assert.Contains(Seven + "targetRoot/theTargetPropRoot/Prop0/claimedMark  sprite ClaimedMark", claimed);
		Assert.Equal(350, GameRun.Number(claimed, "UIMain/crystalLabel"));
		string store = GameRun.Screen(output, 3);
		Assert.Equal(250, GameRun.Number(store, "UIMain/crystalLabel"));
		Assert.Contains(Seven + "storeRoot/theStorePropRoot/Prop0/theGeneralItem/nameLabel  \"转生石\"", store);
		Assert.Contains(Seven + "storeRoot/theStorePropRoot/Prop0/restNumLabel  \"可购买1次\"", store);
		Assert.DoesNotContain(Seven + "targetRoot/", store);
		// Nothing paid: the claim is refused, and the button no longer shines once seen.
		string charge = GameRun.Screen(output, 4);
		Assert.Contains("UIMain/theFirstChargeRewardPanel/generalItem1/nameLabel  \"首充礼包一\"", charge);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", charge);
		Assert.Contains("UIMain/firstChargeBtn  [click]", charge);
		Assert.DoesNotContain("UIMain/firstChargeShinningBtn", charge);
		// Picking ends back on the smelt screen, with the picks in its slots.
		string picked = GameRun.Screen(output, 5);
		Assert.Contains(Smelt + "selectedItemSlot1/nameLabel  \"铁肩甲碎片\"", picked);
		Assert.Equal(2, GameRun.Number(picked, Smelt + "selectedItemSlot1/generalItemNumLabel"));
		Assert.Contains(Smelt + "selectedItemSlot2/nameLabel  \"力量符文\"", picked);
		Assert.DoesNotContain("UIMain/thePackagePanel", picked);
		// 2 * 3 + 1 rarity steps: 70 rune mana and 700 gold.
		string melted = GameRun.Screen(output, 6);
		Assert.Equal(70, GameRun.Number(melted, Smelt + "runeManaLabel"));
		Assert.Equal(700, GameRun.Number(melted, "UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel"));
		Assert.Equal(5700, GameRun.Number(melted, "UIMain/coinLabel"));
		Assert.DoesNotContain(Smelt + "selectedItemSlot1/", melted);
		// The package lists every item (the refresh stones too), the melted shards gone.
		string package = GameRun.Screen(output, 7);
		Assert.Contains("/theGeneralItem/nameLabel  \"刷新石\"", package);
		Assert.Contains(Cells + "Prop0-2/theGeneralItem/nameLabel  \"铁肩甲碎片\"", package);
		Assert.Equal(8, GameRun.Number(package, Cells + "Prop0-2/theGeneralItem/generalItemNumLabel"));
		Assert.Contains(Cells + "Prop2-3/theGeneralItem/nameLabel  \"力量符文\"", package);
		Assert.DoesNotContain("UIMain/thePackagePanel/theCheckedItemRecord", package);
		string tipsPick = GameRun.Screen(output, 8);
		Assert.Contains(Smelt + "selectedItemSlot1/nameLabel  \"艾琳碎片\"", tipsPick);
		Assert.Equal(3, GameRun.Number(tipsPick, Smelt + "selectedItemSlot1/generalItemNumLabel"));
		Assert.DoesNotContain("UIMain/thePackagePanel", tipsPick);
		Assert.DoesNotContain("UIMain/theLeadingPanel", tipsPick);
		Assert.Contains("UIMain/thePopUpPanel/titleLabel  \"功能未解锁\"", GameRun.Screen(output, 9));
		Assert.DoesNotContain("UIMain/theEnchantPanel", GameRun.Screen(output, 9));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void AgeTargetsAlchemyAndEnchantOpenFromTheMainScreen()
	{
		// Day 9 (the seven days over), function version 5 (the alchemy), a red (rank 22) sword, the
		// first tutorial done, enchanting unlocked.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["day"] = 9;
				p["functionVersion"] = 5;
				p["weapons"][0]["rank"] = 22;
				p["guides"].AsArray().Add(1);
				p["functions"].AsArray().Add(44);
			}),
			"screen",
			"click UIMain/ageBtn",
			"wait 1",
			"click UIMain/theAgePanel/toggleRoot/selfTargetToggle",
			"wait 0.3",
			"click UIMain/theAgePanel/listTypeRoot/theListTargetPropRoot/Prop0/claimRewardBtn",
			"wait 1",
			"screen",
			"click UIMain/alchemyBtn",
			"wait 1",
			"click UIMain/theAlchemyPanel OnSelectEquipmentBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentListPanel/theScrollView/theEquipmentPropRoot/Prop0",
			"wait 0.5",
			"click UIMain/theAlchemyPanel OnFormula2Clicked",
			"click UIMain/theAlchemyPanel OnAlchemyBtnClicked",
			"wait 1",
			"click UIMain/theAlchemyPanel OnBreakBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/enchantBtn",
			"wait 0.5",
			"screen");
		string main = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/ageBtn  sprite TimesIcon_1  [click]", main);
		Assert.DoesNotContain("UIMain/sevenDayTargetBtn", main);
		Assert.Contains("UIMain/alchemyBtn  [click]", main);
		// Level 5 reaches the personal target of level 5 (100 diamonds), not that of level 10.
		string age = GameRun.Screen(output, 2);
		const string List = "UIMain/theAgePanel/listTypeRoot/theListTargetPropRoot/";
		Assert.Contains(List + "Prop0/titleLabel  \"等级达到5级\"", age);
		Assert.Contains(List + "Prop0/alreadyClaimedMark  sprite ClaimedMark", age);
		Assert.Contains(List + "Prop1/progressLabel  \"5/10\"", age);
		Assert.Contains(List + "Prop1/cannotClaimRewardMark  sprite NotAchievedBtn", age);
		Assert.DoesNotContain("UIMain/theAgePanel/epicTypeRoot/", age);
		Assert.Equal(400, GameRun.Number(age, "UIMain/crystalLabel"));
		// Formula 4 takes the used formula 2's place; attack +10 for 1000 gold, a break for 200
		// diamonds.
		string alchemy = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theAlchemyPanel/formula2  sprite AlchemyFormula4", alchemy);
		Assert.Contains("攻击+10\n", alchemy);
		Assert.Contains("生命+0\n", alchemy);
		Assert.Equal(1, GameRun.Number(alchemy, "UIMain/theAlchemyPanel/breakRankLabel"));
		Assert.Equal(4000, GameRun.Number(alchemy, "UIMain/coinLabel"));
		Assert.Equal(200, GameRun.Number(alchemy, "UIMain/crystalLabel"));
		string enchant = GameRun.Screen(output, 4);
		Assert.Contains("UIMain/theEnchantPanel  [click", enchant);
		Assert.DoesNotContain("theTutorialDialog", enchant);
		Assert.DoesNotContain("Exception", output);
	}
}
