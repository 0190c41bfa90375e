using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The equipment jobs from the main screen (the hero screen's slots, the detail screen
/// and its strengthen, raise and gem screens, the equipment lists, the package's smelting pick),
/// then the rules they rest on.
/// </summary>
public class EquipmentTests
{
	// The hero screen (the reborn button below the reborn level) and its weapon slot of type 1.
	static readonly string[] ToSwordDetail =
	{
		"click UIMain OnGoToRebornBtnClicked",
		"click UIMain/theLeadingPanel/equipmentSlot1",
	};

	static string[] Lines(string[] first, params string[] then)
	{
		List<string> lines = new List<string>(first);
		lines.AddRange(then);
		return lines.ToArray();
	}

	// The text of a shown label, from the last screen printed.
	static string Shown(string output, string path)
	{
		MatchCollection found = Regex.Matches(output, "^" + Regex.Escape(path) + "  \"([^\"]*)\"", RegexOptions.Multiline);
		Assert.True(found.Count > 0, path + " is not shown");
		return found[found.Count - 1].Groups[1].Value;
	}

	static int Number(string text)
	{
		return int.Parse(text.Replace(",", ""));
	}

	// ---------- the jobs ----------

	[Fact]
	public void AnEmptySlotEquipsTheWeaponPickedInItsList()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot3",
			"wait 0.5",
			"click UIMain/theEquipmentListPanelForChangingEquipment/theScrollView/theEquipmentPropRoot/Prop0",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theLeadingPanel/equipmentSlot3/equipmentIcon  sprite 103", output);
	}

	[Fact]
	public void StrengthenRaisesTheLevelForItsGold()
	{
		string output = GameRun.FromMainScreen(Lines(ToSwordDetail,
			"click UIMain/theEquipmentDetailPanel OnStrengthenBtnClicked",
			"wait 0.5",
			"screen",
			"click UIMain/theEquipmentStrengthenPanel/strengthenButton OnStrengthenBtnClicked",
			"wait 1",
			"screen"));
		string[] parts = output.Split(new[] { "> click UIMain/theEquipmentStrengthenPanel/strengthenButton" }, System.StringSplitOptions.None);
		int levelBefore = Number(Shown(parts[0], "UIMain/theEquipmentStrengthenPanel/equipmentLevelBeforeChangeNumLabel").Split('/')[0]);
		int cost = Number(Shown(parts[0], "UIMain/theEquipmentStrengthenPanel/strengthenEquipmenConsumeGoldCountLabel"));
		int goldBefore = Number(Shown(parts[0], "UIMain/coinLabel"));
		Assert.Equal(levelBefore + 1, Number(Shown(parts[1], "UIMain/theEquipmentStrengthenPanel/equipmentLevelBeforeChangeNumLabel").Split('/')[0]));
		Assert.Equal(goldBefore - cost, Number(Shown(parts[1], "UIMain/coinLabel")));
	}

	[Fact]
	public void RaiseAddsAStarForCracksAndStones()
	{
		string output = GameRun.FromMainScreen(Lines(ToSwordDetail,
			"click UIMain/theEquipmentDetailPanel OnRaiseupBtnClicked",
			"click UIMain/theEquipmentRaisePanel OnRaiseBtnClicked",
			"wait 1",
			"click UIMain/theRankRaisePanel OnConfirmBtnClicked",
			"wait 0.5",
			"screen"));
		// Back on the raise screen: two stars now, the next star's needs against what is left.
		Assert.Contains("UIMain/theEquipmentRaisePanel/beforeEquipmentDetail/theStarRoot/star2  sprite", output);
		Assert.Contains("UIMain/theEquipmentRaisePanel/firstIngrediantNumLabel  \"4/2\"", output);
		Assert.Contains("UIMain/theEquipmentRaisePanel/secondIngrediantNumLabel  \"[FF0000]2/4\"", output);
	}

	[Fact]
	public void GemsGoIntoTheirSlotsByHandAndByOneKey()
	{
		string output = GameRun.FromMainScreen(Lines(ToSwordDetail,
			"click UIMain/theEquipmentDetailPanel/gemSlot1",
			"wait 0.5",
			"click UIMain/theEquipmentDetailPanel/theGemInsertPanel OnInsertBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theEquipmentDetailPanel OnOneBtnInsertBtnClicked",
			"wait 1",
			"screen"));
		string[] parts = output.Split(new[] { "> click UIMain/theEquipmentDetailPanel OnOneBtnInsertBtnClicked" }, System.StringSplitOptions.None);
		Assert.Contains("UIMain/theEquipmentDetailPanel/gemSlot1/gemInsertedSprite  sprite Gem_Red", parts[0]);
		Assert.DoesNotContain("gemSlot2/gemInsertedSprite", parts[0]);
		Assert.Contains("UIMain/theEquipmentDetailPanel/gemSlot2/gemInsertedSprite  sprite Gem_Green", parts[1]);
	}

	[Fact]
	public void EnoughCracksComposeTheirWeapon()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel OnEquipmentListBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentListPanel/theScrollView/theEquipmentPropRoot/Prop0",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theGetEntireEquipOrRetinuePanel/theEquipmentEntireCardInfo/equipmentNameLabel  \"铁肩甲\"", output);
		// Its one star (EquipmentConfig's startRaise) of the card's five.
		Assert.Contains("theEquipmentEntireCardInfo/starRootUIGrid/equipmentStar1  sprite", output);
		Assert.DoesNotContain("equipmentStar2", output);
		Assert.Contains("/theEquipmentPropRoot/Prop3/equipmentNameLabel_InGotRoot  \"[FFFFFF]铁肩甲\"", output);
	}

	[Fact]
	public void TheSmeltPickCountsTheItemsPicked()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot4",
			"click UIMain/theTipsPanel/theHowToGetItPanel OnJumpTo_SmeltBtnClicked",
			"wait 0.5",
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-0",
			"click UIMain/thePackagePanel/theItemDetailPopUp/theNumInputRoot OnPlusBtnClicked",
			"click UIMain/thePackagePanel/theItemDetailPopUp OnConfirmBtnClicked",
			"wait 0.5",
			"screen",
			// A rune picked, then the two shards put back: the rune alone is melted, once.
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-3",
			"wait 0.3",
			"click UIMain/thePackagePanel/theItemDetailPopUp OnCloseBtnClicked",
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-0",
			"click UIMain/thePackagePanel/theCheckedItemRecord OnConfirmBtnClicked",
			"wait 0.5",
			"click UIMain/theSmeltPanel OnMeltBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/thePackagePanel/theCheckedItemRecord/checkedNumLabel  \"已选择物品 1/6\"", GameRun.Screen(output, 1));
		string melted = GameRun.Screen(output, 2);
		Assert.Equal(10, GameRun.Number(melted, "UIMain/theSmeltPanel/runeManaLabel"));
		Assert.Equal(100, GameRun.Number(melted, "UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel"));
		Assert.DoesNotContain("Exception", output);
	}

	// ---------- the rules the jobs rest on ----------

	// Configs loaded as GameMain's Awake does, and a player of level 5 with 100 gold, no reborn,
	// the given items, and weapons 101 and 102 equipped.
	static C_PlayerInfo Player(params int[] itemsAndCounts)
	{
		Engine.Reset();
		new GameObject("Global").AddComponent<GameMain>();
		GameData.Instance.ResetGameData();
		C_PlayerInfo player = GameData.Instance.playerInfo;
		player.Lv = 5;
		player.Gold = 100;
		player.Items = new C_Items();
		for (int i = 0; i < itemsAndCounts.Length; i += 2)
		{
			player.Items.Items.Add(new C_Item(itemsAndCounts[i], itemsAndCounts[i + 1]));
		}
		player.equippedWeaponList = new List<C_Weapon>();
		player.notEquipppedWeaponList = new List<C_Weapon>();
		player.equippedWeaponList.Add(new C_Weapon(101));
		player.equippedWeaponList.Add(new C_Weapon(102));
		return player;
	}

	// A screen as its prefab holds it: its star rows have five stars, its stat-change lists seven rows.
	static T Screen<T>() where T : MonoBehaviour
	{
		T screen = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (EquipmentStarRoot stars in screen.GetComponentsInChildren<EquipmentStarRoot>(true))
		{
			stars.stars = new UISprite[5];
			for (int i = 0; i < 5; i++) stars.stars[i] = new GameObject("star").AddComponent<UISprite>();
		}
		foreach (EquipmentAttributeChangeRoot changes in screen.GetComponentsInChildren<EquipmentAttributeChangeRoot>(true))
		{
			changes.attributeChangeProps = new EquipmentAttributeChangeProp[7];
			for (int i = 0; i < 7; i++) changes.attributeChangeProps[i] = new GameObject("change").AddComponent<EquipmentAttributeChangeProp>();
		}
		return screen;
	}

	static C_Weapon Weapon(int id, int level, int raise)
	{
		C_Weapon weapon = new C_Weapon(id);
		weapon.LV = level;
		weapon.raise = raise;
		return weapon;
	}

	[Fact]
	public void StrengthenCostsTheLevelsGoldAndStopsAtThePlayersLevelOrPurse()
	{
		C_PlayerInfo player = Player();
		EquipmentStrengthen screen = Screen<EquipmentStrengthen>();

		// Level 2 costs 20 (EquipmentLevelConfig) and fits both purse and the level-5 cap.
		screen.ApplyInfo(Weapon(101, 2, 1));
		Assert.Equal("20", screen.strengthenEquipmenConsumeGoldCountLabel.text);
		Assert.Equal("2/5", screen.equipmentLevelBeforeChangeNumLabel.text);
		Assert.True(screen.strengthenButton.GetComponent<BoxCollider>().enabled);
		Assert.True(screen.autoStrengthenButton.GetComponent<BoxCollider>().enabled);

		// At the player's level neither button takes a click.
		screen.ApplyInfo(Weapon(101, 5, 1));
		Assert.False(screen.strengthenButton.GetComponent<BoxCollider>().enabled);
		Assert.False(screen.autoStrengthenButton.GetComponent<BoxCollider>().enabled);

		// Level 4 costs 80: 100 gold pays one level, not the 160 of the next.
		screen.ApplyInfo(Weapon(101, 4, 1));
		Assert.True(screen.strengthenButton.GetComponent<BoxCollider>().enabled);
		player.Gold = 79;
		screen.ApplyInfo(Weapon(101, 4, 1));
		Assert.False(screen.strengthenButton.GetComponent<BoxCollider>().enabled);
		Assert.False(screen.autoStrengthenButton.GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void OneKeyRaiseCountsTheStarsTheBagPaysUpToTheRebornLimit()
	{
		// Stars 1 and 2 take 2 + 4 cracks and 1 + 2 stones; star 3 needs a reborn.
		C_PlayerInfo player = Player((int)ItemConst.ID.升星石, 5, 30101, 10);
		EquipmentRaisePanel screen = Screen<EquipmentRaisePanel>();
		screen.ApplyInfo(Weapon(101, 1, 1));
		Assert.Equal(string.Format(LSCManager.GetLS(LSInfo.可升_星), 2), screen.oneBtnTimesLabel.text);
		Assert.Equal("5/1", screen.firstIngrediantNumLabel.text);
		Assert.True(screen.raiseBtn_Normal.activeSelf);

		// From raise 3 on the button is grey without the reborn, and nothing can be raised.
		screen.ApplyInfo(Weapon(101, 1, 3));
		Assert.False(screen.raiseBtn_Normal.activeSelf);
		Assert.Equal(string.Empty, screen.oneBtnTimesLabel.text);

		// With the reborn, the cracks run out first: 2 + 4 + 6 of them are more than 10.
		player.rebornTimes = 1;
		screen.ApplyInfo(Weapon(101, 1, 1));
		Assert.Equal(string.Format(LSCManager.GetLS(LSInfo.可升_星), 2), screen.oneBtnTimesLabel.text);
		player.Items.Items[1].Num = 4;
		screen.ApplyInfo(Weapon(101, 1, 1));
		Assert.Equal(string.Format(LSCManager.GetLS(LSInfo.可升_星), 1), screen.oneBtnTimesLabel.text);
	}

	[Fact]
	public void ASetCountsItsEquippedPartners()
	{
		C_PlayerInfo player = Player();
		EquipmentConfigManger.UpdateEquipmentENnum();
		// 101's set names 102 and 102's names 101: both are equipped.
		Assert.Equal(1, EquipmentConfigManger.GetEquipmentConfig(101).ENnum);
		Assert.True(EquipmentConfigManger.GetEquipmentConfig(102).equipmentSetInfoList[0].isTriggered);
		Assert.Equal(0, EquipmentConfigManger.GetEquipmentConfig(103).ENnum);

		player.equippedWeaponList.RemoveAt(1);
		EquipmentConfigManger.UpdateEquipmentENnum();
		Assert.Equal(0, EquipmentConfigManger.GetEquipmentConfig(101).ENnum);
		Assert.False(EquipmentConfigManger.GetEquipmentConfig(101).equipmentSetInfoList[0].isTriggered);
	}

	[Fact]
	public void ASlotWantsTheGemOfItsColourAndTheWeaponsRank()
	{
		C_Weapon sword = new C_Weapon(101);
		// Slot colours 2;1;3;4 of the sword, at rank 1.
		Assert.Equal(58201, HelperTools.GetTargetGemNeededForInsert(sword, 0));
		Assert.Equal(58101, HelperTools.GetTargetGemNeededForInsert(sword, 1));
		sword.rank = 3;
		Assert.Equal(58203, HelperTools.GetTargetGemNeededForInsert(sword, 0));
		// Ranks from 100 on count in a range of their own.
		Assert.Equal(73120, HelperTools.GetTargetGemNeededForInsert(3, 120));
	}
}
