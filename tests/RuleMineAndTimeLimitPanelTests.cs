/*
 * Scripts run through GameRun play each job from the main screen and then search the dumped text
 * for UIMain paths with their label text or sprite name. Tests that need unlocked functions start
 * from PlayerFile, which edits the player file before the run. The others use the default player.
 * The nested Rules class instead builds single panel components directly and checks how they read
 * the player and config data. The expected labels follow from the stock the comments below give:
 * 5,000 gold, 300 diamonds and 10 reborn stones, plus what PlayerFile adds.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The settings, the rules and realm, the soul fixing, the back-yard mines, the
// cliff mountain and the time-limit exchange, lottery, hero draw and flash sale from the main
// screen, played through the program, and the rules they rest on.
public class RuleMineAndTimeLimitPanelTests
{
	// ---- the jobs, played ----

	[Fact]
	public void MusicIsMutedFromTheSettings()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/optionBtn",
			"click UIMain/theOptionPanel OnMusicBtnClicked",
			"screen");
		// The music mute marker appears with its sprite. The effects marker is untouched and
		// absent from the dump, meaning it is hidden.
		Assert.Contains("UIMain/theOptionPanel/musicBtnMuteGO  sprite MusicMute", output);
		Assert.DoesNotContain("UIMain/theOptionPanel/SEBtnMuteGO", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void RuleIsForcedUpALevelWithItsFruit()
	{
		string output = GameRun.FromMainScreenAs(PlayerFile(),
			"click UIMain/ruleBtn",
			"click UIMain/theRulePanel/rule1 OnSingleRulePropClicked",
			"screen",
			"click UIMain/theRulePanel/thePopUp OnRuleForceLevelUpBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen");
		// One talent missing: 10 of the 20 fruit.
		Assert.Contains("UIMain/theRulePanel/thePopUp/fruitNumLabel  \"20/10\"", output);
		// Forcing raises the life rule to level 2, with an effect of 1.1 times life. Rule 2 still
		// has none of its two talents.
		Assert.Contains("UIMain/theRulePanel/rule1/yellowPlus  sprite YellowPlus", output);
		Assert.Contains("UIMain/theRulePanel/rule1/ruleNameAndLevelLabel  \"生命法则Lv2\"", output);
		Assert.Contains("UIMain/theRulePanel/rule1/effectLabel  \"生命x1.1\"", output);
		Assert.Contains("UIMain/theRulePanel/rule2/notAvailableLabel  \"0/2\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void RuleBoughtWithDiamondsBelowItsVipLevelOffersTheVipLevel()
	{
		string output = GameRun.FromMainScreenAs(PlayerFile(),
			"click UIMain/ruleBtn",
			"click UIMain/theRulePanel/rule2 OnSingleRulePropClicked",
			"click UIMain/theRulePanel/thePopUp OnDiamondBuyBtnClicked",
			"wait 1",
			"screen");
		// VIP 0 may buy no rule levels; VIP 1 (60 points) may, 6 yuan away.
		Assert.Contains("UIMain/theVIPHoneyTrapPanel/contentLabel  \"您的VIP等级不够，需要VIP1还需充值6元\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SoulFixingLightsTheNextNodeForItsFragments()
	{
		string output = GameRun.FromMainScreenAs(PlayerFile(),
			"click UIMain/fixSoulBtn",
			"click UIMain/theFixSoulPanel OnLightSoulClick",
			"wait 1",
			"screen");
		// 30 fragments, the first node 10: 20 left for the second's 20.
		Assert.Contains("UIMain/theFixSoulPanel/consumeLightPathLabel  \"20/20\"", output);
		// Node 1 now shows lit, and node 2 is marked as the next target.
		Assert.Contains("UIMain/theFixSoulPanel/theFixSoulLightPathStatus/node1/activatedTalentMark  sprite SoulLit", output);
		Assert.Contains("UIMain/theFixSoulPanel/theFixSoulLightPathStatus/node2/frontierTalentMark  sprite SoulNext", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void BackYardMineIsUpgradedAndItsYieldCollected()
	{
		string output = GameRun.FromMainScreenAs(PlayerFile(),
			"click UIMain/mineBtn",
			"click UIMain/theMiningPanel OnBackYardTabBtnClicked",
			"wait 1",
			"click UIMain/theMiningPanel/theBackYardMiningFieldPanel OnUpgradeMine1BtnClicked",
			"wait 1",
			"click UIMain/theMiningPanel/theBackYardMiningFieldPanel OnShowRewardBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theMiningPanel/theBackYardMiningFieldPanel OnGetRewardBtnClicked",
			"wait 1",
			"screen");
		// The second slot holds the soul stone mine, and mine 1 shows Lv.2 after its upgrade.
		Assert.Contains("UIMain/theMiningPanel/theBackYardMiningFieldPanel/mineName2  \"魂石矿\"", output);
		Assert.Contains("UIMain/theMiningPanel/theBackYardMiningFieldPanel/mineLevel1  \"Lv.2\"", output);
		Assert.Contains("UIMain/theMiningPanel/theBackYardMiningFieldPanel/rewardPopUpRoot/rewardPropRoot/Prop1/theGeneralItem/nameLabel  \"魂石\"", output);
		// The collected 100 appears in the get-item panel's item list.
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel  \"100\"", output);
		// 5,000 gold less the upgrade's 2,000, and the mine's 100.
		Assert.Contains("UIMain/coinLabel  \"3,100\"", output);
		// LastIndexOf("> screen") cuts the output at the last screen command echoed into it. Only
		// the final dump is searched, and the reward pop-up is gone by then.
		Assert.DoesNotContain("rewardPopUpRoot", output.Substring(output.LastIndexOf("> screen")));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void CliffMountainAreaIsOpenedAMineTakenAndItsYieldCollected()
	{
		string field = "UIMain/theMiningPanel/theCliffMountainMiningFieldPanel";
		string output = GameRun.FromMainScreenAs(PlayerFile(),
			"click UIMain/mineBtn",
			"click UIMain/theMiningPanel OnCliffMountainTabBtnClicked",
			"wait 1",
			"click " + field + "/theCenterDetailField OnOpenBtnClicked",
			"wait 1",
			"click " + field + "/theCenterDetailField/openedRoot/mine2 OnClick",
			"click " + field + "/thePopUp OnOccupyBtnClicked",
			"wait 1",
			"click " + field + "/theCenterDetailField OnShowRewardBtnClicked",
			"wait 1",
			"screen",
			"click " + field + "/theGetRewardPopUp OnGetRewardBtnClicked",
			"wait 1",
			"screen");
		// The first mine is the other player's; the second (level 2) now the player's, its first
		// ten minutes' 250 soul stones (HomemineConfig's level 2) waiting, then collected.
		Assert.Contains(field + "/theCenterDetailField/openedRoot/mine1/ownerNameLabel  \"铁壁\"", output);
		Assert.Contains(field + "/theCenterDetailField/openedRoot/mine2/ownerNameLabel  \"Hero1\"", output);
		Assert.Contains(field + "/theGetRewardPopUp/rewardPropRoot/Prop0/theGeneralItem/generalItemNumLabel  \"250\"", output);
		// Only the last dump is searched, and by then the reward pop-up has closed after
		// collecting.
		Assert.DoesNotContain(field + "/theGetRewardPopUp", output.Substring(output.LastIndexOf("> screen")));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void TimeLimitExchangeTradesRebornStonesForGold()
	{
		string page = "UIMain/theActivityPanel/theTimeLimitExchangeActivity/thePropRoot/Prop0";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click UIMain/theActivityPanel/theActivityPropRoot/Prop1 OnBtnClicked",
			"wait 1",
			"click " + page + " OnExchangeBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theActivityPanel/theActivityPropRoot/Prop1/activityNameLabel  \"限时兑换\"", output);
		// One exchange gives 1,000 gold, shown with a separator.
		Assert.Contains(page + "/reward1/generalItemNumLabel  \"1,000\"", output);
		// 2 of the 10 stones spent, one exchange of three used.
		Assert.Contains(page + "/costItemPropRoot/Prop0/exchangeItemCountLabel  \"[00ff00]8/2[-]\"", output);
		Assert.Contains(page + "/restTimesLabel  \"可购买2次\"", output);
		// The 5,000 gold plus the exchanged 1,000.
		Assert.Contains("UIMain/coinLabel  \"6,000\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void FlashSaleSellsRebornStonesForDiamonds()
	{
		string offer = "UIMain/theActivityPanel/theTimeLimitSecKillActivity/thePropRoot/Prop0";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click UIMain/theActivityPanel/theActivityPropRoot/Prop4 OnBtnClicked",
			"wait 1",
			"click " + offer + " OnBuyBtnClicked",
			"wait 1",
			"screen");
		// The price is 30 diamonds, so 300 less 30 leaves the 270 on the crystal label.
		Assert.Contains(offer + "/priceLabel  \"30\"", output);
		// One of the player's two bought, one of the server's hundred.
		Assert.Contains(offer + "/restNumLabel  \"可购买1次\"", output);
		Assert.Contains(offer + "/serverRestNumLabel  \"全服剩余99个\"", output);
		Assert.Contains("UIMain/crystalLabel  \"270\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void LotteryPoolIsRefreshedForDiamonds()
	{
		string lottery = "UIMain/theActivityPanel/theTimeLimitLotteryActivity";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click UIMain/theActivityPanel/theActivityPropRoot/Prop2 OnBtnClicked",
			"wait 1",
			"screen",
			"click " + lottery + " OnRefreshBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains(lottery + "/titleLabel  \"限时抽奖\"", output);
		Assert.Contains(lottery + "/poolPropRoot/Prop0/theGeneralItem/nameLabel  \"转生石\"", output);
		// The next pool, for 20 of the 300 diamonds.
		string after = output.Substring(output.LastIndexOf("> screen"));
		// After the refresh, the first pool slot holds a different item than before.
		Assert.Contains(lottery + "/poolPropRoot/Prop0/theGeneralItem/nameLabel  \"金币\"", after);
		Assert.Contains("UIMain/crystalLabel  \"280\"", after);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void HeroDrawPageShowsItsRarePrizeAndPrices()
	{
		string page = "UIMain/theActivityPanel/theTimeLimitAwesomeHeroActivity";
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"click UIMain/theActivityPanel/theActivityPropRoot/Prop3 OnBtnClicked",
			"wait 1",
			"screen");
		// Retinue 301's fragment; ten draws at 450 instead of ten single 50s; the free draw ready.
		Assert.Contains(page + "/retinueNameLabel  \"艾琳\"", output);
		Assert.Contains(page + "/formerTenCostLabel  \"500\"", output);
		Assert.Contains(page + "/tenCostLabel  \"450\"", output);
		Assert.Contains(page + "/nextFreeDrawTimeLabel  \"可以免费抽取\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	// The server's player with the back yard (12), the cliff mountain (13), the soul fixing (28)
	// and the rules (49)
	// unlocked, 20 of the life rule's fruit and 30 soul fragments.
	static string PlayerFile()
	{
		// p is the player's parsed JSON. Function ids are appended to its functions array, and its
		// items object maps an item id string to a count.
		return GameRun.PlayerFile(p =>
			{
				foreach (int function in new[] { 12, 13, 28, 49 }) p["functions"].AsArray().Add(function);
				p["items"]["50001"] = 20;
				p["soul"] = 30;
			});
	}

	// ---- the rules ----

	public class Rules
	{
		/// <summary>
		/// Each test sets the player's state by hand, so the engine and GameData are reset first.
		/// </summary>
		public Rules()
		{
			Engine.Reset();
			new GameObject("Global").AddComponent<GameMain>();
			GameData.Instance.ResetGameData();
		}

		/// <summary>
		/// The prop's three markers are plain objects so that ApplyInfo can toggle them. Its labels
		/// are not assigned here.
		/// </summary>
		static RulePanelSingleRuleProp RuleProp()
		{
			RulePanelSingleRuleProp prop = new GameObject("rule").AddComponent<RulePanelSingleRuleProp>();
			prop.GreenPlus = new GameObject("green");
			prop.yellowPlus = new GameObject("yellow");
			prop.realmNotEnoughGO = new GameObject("realm");
			return prop;
		}

		/// <summary>
		/// Builds rule 1 at the given level, needing the listed talent ids, with none of them
		/// owned.
		/// </summary>
		static C_SingleRuleInfo Rule(int level, params int[] talents)
		{
			return new C_SingleRuleInfo { rule = 1, level = level, talentIdList = new List<int>(talents), ownedTalentedIdList = new List<int>() };
		}

		[Fact]
		public void RuleShowsWhatItsNextLevelNeeds()
		{
			C_PlayerInfo player = GameData.Instance.playerInfo;
			// The realm is 0, so the realm check applies only at the level that needs realm 1.
			player.rulesInfo = new C_RulesInfo { realmLevel = 0, singleRuleInfoList = new List<C_SingleRuleInfo>() };
			// Talent tab 1 is enabled with no skills. Learning a talent means adding it to this
			// tab's talentSkillList.
			player.talentSystemList.Add(new C_TalentSystem { tabID = 1, isEnabled = true });
			player.Items = new C_Items();
			C_Item fruit = new C_Item { ItemID = 50001, Num = 5, type = 5 };
			player.Items.Items.Add(fruit);
			RulePanelSingleRuleProp prop = RuleProp();

			// Two talents missing, 5 fruit of the 20 forcing needs: the talents counted.
			prop.ApplyInfo(Rule(1, 1, 2));
			Assert.True(prop.notAvailableLabel.gameObject.activeSelf);
			Assert.Equal("0/2", prop.notAvailableLabel.text);
			Assert.Equal("生命法则Lv1", prop.ruleNameAndLevelLabel.text);

			// One talent learnt, 10 fruit: forcing is open (yellow).
			player.talentSystemList[0].talentSkillList.Add(new C_TalentSkill { ID = 1, level = 1 });
			fruit.Num = 10;
			prop.ApplyInfo(Rule(1, 1, 2));
			Assert.True(prop.yellowPlus.activeSelf);
			Assert.False(prop.notAvailableLabel.gameObject.activeSelf);

			// All learnt: the plain upgrade (green).
			prop.ApplyInfo(Rule(1, 1));
			Assert.True(prop.GreenPlus.activeSelf);
			Assert.False(prop.yellowPlus.activeSelf);

			// Level 3 needs realm 1: the realm comes first.
			prop.ApplyInfo(Rule(2, 1));
			Assert.True(prop.realmNotEnoughGO.activeSelf);
			Assert.False(prop.GreenPlus.activeSelf);
		}

		[Fact]
		public void MiningFieldsShowTheMinesTheServerSent()
		{
			// The back yard: an upgraded mine replaces its kind's; slots beyond the mines hide.
			BackYardMiningFieldPanel yard = new GameObject("yard").AddComponent<BackYardMiningFieldPanel>();
			yard.rewardPopUpRoot = new GameObject("reward");
			// There are three slots for two mines, so the third slot is left to show the hiding
			// rule.
			yard.mineIconSprites = new UISprite[3];
			yard.mineNameLabels = new UILabel[3];
			yard.mineLevelLabels = new UILabel[3];
			for (int i = 0; i < 3; i++)
			{
				yard.mineIconSprites[i] = new GameObject("icon" + i).AddComponent<UISprite>();
				yard.mineNameLabels[i] = new GameObject("name" + i).AddComponent<UILabel>();
				yard.mineLevelLabels[i] = new GameObject("level" + i).AddComponent<UILabel>();
			}
			C_BackYardMineInfo mines = new C_BackYardMineInfo();
			mines.backYardMineDetailInfoList.Add(new C_BackYardMineDetailInfo { backyardMineType = 1, level = 1 });
			mines.backYardMineDetailInfoList.Add(new C_BackYardMineDetailInfo { backyardMineType = 2, level = 1 });
			yard.ApplyInfo(mines);
			// The response carries only the upgraded mine. Type 2 moves to level 3 and type 1
			// stays at level 1.
			yard.OnUpgradeServerResponse(new C_BackYardMineUpgradeResponse { backYardMineDetailInfo = new C_BackYardMineDetailInfo { backyardMineType = 2, level = 3 } });
			Assert.Equal(new[] { "Lv.1", "Lv.3" }, new[] { yard.mineLevelLabels[0].text, yard.mineLevelLabels[1].text });
			Assert.Equal("魂石矿", yard.mineNameLabels[1].text);
			Assert.False(yard.mineNameLabels[2].gameObject.activeSelf);

			// The cliff mountain: an area not opened shows its open button and no mines.
			CliffMountainMiningDetailField field = new GameObject("field").AddComponent<CliffMountainMiningDetailField>();
			field.notOpenedRoot = new GameObject("notOpened");
			field.openedRoot = new GameObject("opened");
			field.mineProps = new[] { new GameObject("mine").AddComponent<CliffMountainMineProp>() };
			// Area 1 with null info counts as not opened.
			field.ApplyInfo(1, null);
			Assert.True(field.notOpenedRoot.activeSelf);
			Assert.False(field.openedRoot.activeSelf);
			Assert.False(field.mineProps[0].gameObject.activeSelf);
		}

		[Fact]
		public void SettingsToggleBetweenMutedAndFullAndAreSaved()
		{
			// Each click switches between 0 and full volume and writes the new value to
			// PlayerPrefs: music under MusicVolume, effects under Sound.
			OptionPanel option = new GameObject("option").AddComponent<OptionPanel>();
			option.musicBtnMuteGO = new GameObject("musicMute");
			option.SEBtnMuteGO = new GameObject("seMute");
			// A volume of 0.5 counts as on, so the first click mutes. The second click restores 1,
			// not the earlier 0.5.
			GameMain.instance.MusicVolume = 0.5f;
			option.OnMusicBtnClicked();
			Assert.Equal(0f, PlayerPrefs.GetFloat("MusicVolume"));
			Assert.True(option.musicBtnMuteGO.activeSelf);
			option.OnMusicBtnClicked();
			Assert.Equal(1f, PlayerPrefs.GetFloat("MusicVolume"));
			Assert.False(option.musicBtnMuteGO.activeSelf);
			GameMain.instance.SEVolume = 1f;
			option.OnSEBtnClicked();
			Assert.Equal(0f, PlayerPrefs.GetFloat("Sound"));
			Assert.True(option.SEBtnMuteGO.activeSelf);
			// Muting the effects leaves the music marker as it was.
			Assert.False(option.musicBtnMuteGO.activeSelf);
		}
	}
}
