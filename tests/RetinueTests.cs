using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The retinue jobs played from the main screen, then the rules their screens rest on.
public class RetinueTests
{
	// The detail screen opened on the first formation slot (艾琳, level 1), as the main screen's
	// retinue button does.
	const string OpenDetail = "click UIMain FadeToRetinueDetailPanelWithTop";

	[Fact]
	public void LevelUpSpendsAnExperienceBookUpToThePlayersLevel()
	{
		string output = GameRun.FromMainScreen(
			OpenDetail,
			"click UIMain/theRetinueDetailPanel OnStrengthenBtnClicked",
			"click UIMain/theRetinueStrengthenPanel OnStrengthenBtnClicked",
			"wait 2",
			"screen");
		Assert.Contains("UIMain/theRetinueStrengthenPanel/beforeLevelLabel  \"2/5\"", output);
		Assert.Contains("UIMain/theRetinueStrengthenPanel/totalEXPBookLabel  \"4\"", output);
	}

	[Fact]
	public void RaiseAddsAStar()
	{
		string output = GameRun.FromMainScreen(
			OpenDetail,
			"click UIMain/theRetinueDetailPanel OnRaiseupBtnClicked",
			"click UIMain/theRetinueRaisePanel OnRaiseBtnClicked",
			"wait 2",
			"click UIMain/theRankRaisePanel OnConfirmBtnClicked",
			"click UIMain/theRetinueRaisePanel OnReturnBtnClicked",
			"screen");
		Assert.Contains("UIMain/theRetinueDetailPanel/theStarRoot/star2  sprite StarWhite", output);
	}

	[Fact]
	public void RankUpTakesTheRunesItWaitsFor()
	{
		string output = GameRun.FromMainScreen(
			OpenDetail,
			"click UIMain/theRetinueDetailPanel OnRankupBtnClicked",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"click UIMain/theRetinueDetailPanel OnOneBtnInsertBtnClicked",
			"wait 2",
			"click UIMain/theRetinueDetailPanel OnRankupBtnClicked",
			"wait 2",
			"screen");
		// Without runes the rank-up is refused on the screen; with the four slots filled it goes.
		Assert.Contains("UIMain/thePopUpPanel/titleLabel  \"符文没镶满\"", output);
		Assert.Contains("UIMain/theRankRaisePanel/theRightRankRaiseItemDetail/rarityLabel  \"+1\"", output);
	}

	[Fact]
	public void ChangingTheFirstSlotSwapsTheTwoRetinuesInBattle()
	{
		string output = GameRun.FromMainScreen(
			OpenDetail,
			"click UIMain/theRetinueDetailPanel OnChangeEntourageBtnClicked",
			// The list's owned rows: 艾琳, then 露娜.
			"click UIMain/theRetinueListPanel/itemPropParent/itemPropTemplateRetinueVersion1",
			"wait 2",
			"screen");
		Assert.Contains("UIMain/theRetinueDetailPanel/theTopEntourageList/retinueSlot1/retinueIcon  sprite Char_Luna_Portrait", output);
		Assert.Contains("UIMain/theRetinueDetailPanel/theTopEntourageList/retinueSlot2/retinueIcon  sprite Char_Irene_Portrait", output);
	}

	[Fact]
	public void ComposingFromTenCracksRecruitsTheRetinue()
	{
		string output = GameRun.FromMainScreen(
			OpenDetail,
			"click UIMain/theRetinueDetailPanel OnChangeEntourageBtnClicked",
			// The first row: 希尔薇's ten cracks, enough to compose.
			"click UIMain/theRetinueListPanel/itemPropParent/itemPropTemplate0",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 2",
			"screen",
			"click UIMain/theRetinueListPanel OnTabBtn2Clicked",
			"wait 1",
			"screen");
		string row = "UIMain/theRetinueListPanel/itemPropParent/itemPropTemplateRetinueVersion2/retinueNameLabel  \"[FFFFFF]希尔薇\"";
		Assert.Contains("UIMain/theGetEntireEquipOrRetinuePanel/theRetinueEntireCardInfo/retinueNameLabel  \"希尔薇\"", GameRun.Screen(output, 1));
		Assert.Contains(row, GameRun.Screen(output, 1));
		// Another tab lists the retinue just recruited too.
		Assert.Contains(row, GameRun.Screen(output, 2));
	}

	[Fact]
	public void DrawingWithATicketGivesACrack()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToShopPanel",
			"click UIMain/theShopPanel/cardBag1",
			"click UIMain/theShopPanel/cardBag1/face2/drawCard1",
			"wait 3",
			"click UIMain/theShopPanel/cardBag1/face2/drawCard1",
			"wait 3",
			"screen");
		// The bag's free draw, then one for a ticket.
		Assert.Contains("UIMain/theShopPanel/shopRewardRoot/shopRewardItem1/theGeneralItem/nameLabel  \"露娜碎片\"", output);
		Assert.Contains("UIMain/theShopPanel/boxNumLabel  \"1\"", output);
	}

	// ---- the rules ----

	// The configs loaded, and a player of the given level and rebirths holding 艾琳 and 露娜, both
	// in battle (slots 0 and 1), and the given items.
	static C_PlayerInfo Player(int level, int rebirths, params int[] itemsAndCounts)
	{
		Engine.Reset();
		// A star row's five stars, as its prefab holds them.
		Engine.RegisterPrefabPart(typeof(EntourageStarRoot), c =>
		{
			EntourageStarRoot root = (EntourageStarRoot)c;
			root.stars = new UISprite[5];
			for (int i = 0; i < 5; i++)
			{
				root.stars[i] = new GameObject("star" + i).AddComponent<UISprite>();
				root.stars[i].transform.SetParent(root.transform, false);
			}
		});
		new GameObject("Global").AddComponent<GameMain>();
		GameData.Instance.ResetGameData();
		C_PlayerInfo player = GameData.Instance.playerInfo;
		player.Lv = level;
		player.rebornTimes = rebirths;
		player.Items = new C_Items();
		player.fixSoulInfo = new C_FixSoulInfo();
		for (int i = 0; i < itemsAndCounts.Length; i += 2)
		{
			player.Items.Items.Add(new C_Item { ItemID = itemsAndCounts[i], Num = itemsAndCounts[i + 1], type = 5 });
		}
		int[] ids = { 301, 307 };
		for (int slot = 0; slot < 10; slot++)
		{
			player.retinueFormationList.Add(new C_RetinueFormation { formationID = slot, retinueID = slot < ids.Length ? ids[slot] : 0 });
		}
		for (int i = 0; i < ids.Length; i++)
		{
			C_Retinue retinue = new C_Retinue(ids[i]);
			retinue.relatedFormationID = i;
			player.retinueList.Add(retinue);
		}
		return player;
	}

	[Fact]
	public void StrengthenOffersTheLevelsTheBooksPayUpToThePlayersLevel()
	{
		// Five books pay levels 1 to 5 (one each); one level more is allowed.
		C_PlayerInfo player = Player(5, 0, 50004, 5);
		RetinueStrengthenPanel panel = new GameObject("panel").AddComponent<RetinueStrengthenPanel>();
		panel.ApplyInfo(player.retinueList[0]);
		Assert.Equal("Btn", panel.autoStrengthenButton.normalSprite);
		Assert.Equal("Btn", panel.strengthenButton.normalSprite);
		Assert.Equal("1/5", panel.beforeLevelLabel.text);

		// No books: no levels for the one-key button, but the single level-up stays open.
		player.Items.Items.Clear();
		panel.ApplyInfo(player.retinueList[0]);
		Assert.Equal("BtnGray", panel.autoStrengthenButton.normalSprite);
		Assert.Equal("Btn", panel.strengthenButton.normalSprite);

		// At the player's level both close, books or not.
		player.Items.Items.Add(new C_Item { ItemID = 50004, Num = 5, type = 5 });
		player.retinueList[0].LV = 5;
		panel.ApplyInfo(player.retinueList[0]);
		Assert.Equal("BtnGray", panel.autoStrengthenButton.normalSprite);
		Assert.Equal("BtnGray", panel.strengthenButton.normalSprite);
	}

	[Fact]
	public void RaiseCountsTheStarsTheStockPaysAndWaitsForRebirths()
	{
		// Star 1 to 2 is free, 2 to 3 takes 10 cracks and 5 stones, 3 to 4 one rebirth.
		C_PlayerInfo player = Player(5, 0, 40301, 10, 50003, 5);
		RetinueRaisePanel panel = new GameObject("panel").AddComponent<RetinueRaisePanel>();
		panel.ApplyInfo(player.retinueList[0]);
		Assert.Equal("可升2星", panel.oneBtnRaiseTimesLabel.text);
		Assert.True(panel.raiseBtn_Normal.activeSelf);
		Assert.True(panel.oneBtnRaiseBtn_Normal.activeSelf);

		// At star 3 the next star waits for a rebirth: both buttons gray, the need in red.
		player.retinueList[0].raise = 3;
		panel.ApplyInfo(player.retinueList[0]);
		Assert.Equal(string.Empty, panel.oneBtnRaiseTimesLabel.text);
		Assert.True(panel.raiseBtn_Gray.activeSelf);
		Assert.False(panel.raiseBtn_Normal.activeSelf);
		Assert.True(panel.oneBtnRaiseBtn_Gray.activeSelf);
		Assert.StartsWith("[FF0000]", panel.limitOfRebornLabel.text);
	}

	[Fact]
	public void FormationSlotsOpenWithRebirths()
	{
		C_PlayerInfo player = Player(5, 1);
		player.retinueFormationList[1].retinueID = 0;
		EntourageDetailTopEntourageList row = new GameObject("row").AddComponent<EntourageDetailTopEntourageList>();
		row.retinueDetailArray = new EntourageSingleDetail[10];
		for (int i = 0; i < 10; i++)
		{
			row.retinueDetailArray[i] = new GameObject("slot" + i).AddComponent<EntourageSingleDetail>();
		}
		row.ApplyInfoImple(0, GameDefine.rebornTimesNeededToUnlockSlot);

		// Slot 0 shows its retinue; the empty slots 1 (no rebirth needed) and 2 (one) are open;
		// slot 3 waits for four rebirths, as GameDefine.rebornTimesNeededToUnlockSlot says.
		Assert.Equal("Char_Irene_Portrait", row.retinueDetailArray[0].retinueIcon.spriteName);
		Assert.True(row.retinueDetailArray[1].plusSign.activeSelf);
		Assert.True(row.retinueDetailArray[2].plusSign.activeSelf);
		Assert.True(row.retinueDetailArray[3].lockMark.activeSelf);
		Assert.Equal("转生" + GameDefine.rebornTimesNeededToUnlockSlot[3] + "次以解锁", row.retinueDetailArray[3].retinueNameLabel.text);
		Assert.True(row.retinueDetailArray[9].lockMark.activeSelf);
	}

	[Fact]
	public void ARetinueToChangeIsOneOutOfBattleOrOneTheCracksCompose()
	{
		C_PlayerInfo player = Player(5, 0);
		EntourageDetailPanel panel = new GameObject("panel").AddComponent<EntourageDetailPanel>();
		Assert.False(panel.HaveEntourageToChange());

		// Cracks enough for a retinue already owned don't count; for one not owned they do.
		player.Items.Items.Add(new C_Item { ItemID = 40301, Num = 10, type = 2 });
		Assert.False(panel.HaveEntourageToChange());
		player.Items.Items.Add(new C_Item { ItemID = 40311, Num = 10, type = 2 });
		Assert.True(panel.HaveEntourageToChange());

		player.Items.Items.Clear();
		player.retinueList[1].relatedFormationID = -1;
		Assert.True(panel.HaveEntourageToChange());
	}

	[Fact]
	public void TheListPutsRetinuesInBattleFirstThenThoseHeldThenTheRest()
	{
		C_PlayerInfo player = Player(5, 0);
		C_Retinue inBattle = player.retinueList[1];
		C_Retinue out1 = new C_Retinue(311);
		C_Retinue held = new C_Retinue(314);
		held.isSpecialRetinueInOtherRetinue = true;
		C_Retinue out2 = player.retinueList[0];
		out2.relatedFormationID = -1;
		List<C_Retinue> list = new List<C_Retinue> { out1, held, out2, inBattle };
		list.Sort(RetinueListPanel.CompareRetinueByRarity);
		// Among equals (all start at one star) the lower id first.
		Assert.Equal(new[] { 307, 314, 301, 311 }, list.ConvertAll(r => r.ItemID));
	}
}
