using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The player's own jobs from the main screen (talents, reborn, buying stamina, the secret
// store, recharge), played through the program, and the rules they rest on.
public class PlayerTests
{
	// ---- the jobs, played ----

	[Fact]
	public void TalentIsLearnedThenRaisedWithTalentPoints()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToTalentPanel",
			"click UIMain/theTalentPanel OnCreateNewTalentBtnClicked",
			"wait 1",
			"click UIMain/theTalentPanel/talentInfoRoot/TalentItem1 OnStrengthenBtnClicked",
			"wait 1",
			"screen");
		// 10 points: learning the first talent costs 1, raising it from level 1 costs 1.
		Assert.Contains("UIMain/theTalentPanel/talentPtCountLabel  \"8\"", output);
		Assert.Contains("UIMain/theTalentPanel/talentInfoRoot/TalentItem1/talentLevelLabel  \"2\"", output);
		Assert.Contains("UIMain/theTalentPanel/recentTalentNumLael  \"1/3\"", output);
		// The second talent costs 3.
		Assert.Contains("UIMain/theTalentPanel/talentCostLabel  \"3\"", output);
	}

	[Fact]
	public void RebornAtLevelHundredRaisesTheLevelCapAndKeepsTheLevel()
	{
		// The server's player at level 100, with reborn (function 25) unlocked.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["level"] = 100;
				p["functions"].AsArray().Add(25);
			}),
			"click UIMain OnGoToRebornBtnClicked",
			"wait 1",
			"click UIMain/theRebornPanel OnRebornBtnClicked",
			"wait 2",
			"screen");
		Assert.Contains("UIMain/rebornTimesLabel  \"1转\"", output);
		Assert.Contains("UIMain/playerLevelLabel  \"100\"", output);
		Assert.Contains("UIMain/theRebornResultPanel/levelCapAfterLabel  \"200\"", output);
		// The talent points after: the 10 left and the first reborn's 10.
		Assert.Contains("UIMain/theRebornResultPanel/talentPtAfterLabel  \"20\"", output);
		// Ten stones spent: the main screen's bar now asks for the second reborn's 30.
		Assert.Contains("UIMain/rebornStoneProgressBarLabel  \"0/30\"", output);
		Assert.DoesNotContain("数据异常", output);
	}

	[Fact]
	public void StaminaIsBoughtWithDiamondsUntilTheVipLimit()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain OnBuyStaminaBtnClicked",
			"click UIMain/theQuickBuyStaminaPopUpPanel OnBuyStaminaBtnClicked",
			"wait 1",
			"click UIMain OnBuyStaminaBtnClicked",
			"screen",
			"click UIMain/theQuickBuyStaminaPopUpPanel OnBuyStaminaBtnClicked",
			"wait 1",
			"click UIMain OnBuyStaminaBtnClicked",
			"click UIMain/theQuickBuyStaminaPopUpPanel OnBuyStaminaBtnClicked",
			"wait 1",
			"screen");
		// The first buy costs 50 diamonds and gives 100 stamina; the second is offered at 100.
		Assert.Contains("UIMain/crystalLabel  \"250\"", output);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"300 / 200\"", output);
		Assert.Contains("UIMain/theQuickBuyStaminaPopUpPanel/diamondNumLabel  \"x100\"", output);
		Assert.Contains("UIMain/crystalLabel  \"150\"", output);
		Assert.Contains("UIMain/bossChallengeTimesLabel  \"400 / 200\"", output);
		// VIP 0 buys twice a day; VIP 1 buys more.
		Assert.Contains("UIMain/theVIPHoneyTrapPanel/titleLabel  \"VIP等级不够\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SecretStoreIsRefreshedWithAStoneAndSellsForDiamonds()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/secretShopBtn",
			"click UIMain/theSecretShopPanel OnRefreshBtnClicked",
			"wait 1",
			"click UIMain/theSecretShopPanel/theSecretShopItemRoot/Prop0 OnBuyButtonClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theSecretShopPanel/theSecretShopItemRoot/Prop0/theGeneralItemOnSale/nameLabel  \"转生石\"", output);
		Assert.Contains("UIMain/theSecretShopPanel/refreshStone200003NumLabel  \"2\"", output);
		Assert.Contains("UIMain/crystalLabel  \"280\"", output);
		Assert.Contains("\"购买成功\"", output);
	}

	[Fact]
	public void RechargeIsRefusedAndGivesNothing()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/rechargeBtn",
			"click UIMain/theRechargePanel/theRechargeVIPItemRoot/vipItemRoot/VIPItem0 BuyDiamondClick",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theRechargePanel/theRechargeVIPItemRoot/vipItemRoot/VIPItem0/priceLabel  \"6元\"", output);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"充值未开放：订单未支付\"", output);
		Assert.Contains("UIMain/crystalLabel  \"300\"", output);
		Assert.Contains("UIMain/theRechargePanel/vipLevel  \"0\"", output);
	}

	// ---- the rules ----

	public class Rules
	{
		public Rules()
		{
			Engine.Reset();
			new GameObject("Global").AddComponent<GameMain>();
		}

		[Fact]
		public void RebornColumnsUseTheNewbieTableBeforeTheFirstRebornAndLevelSquaredAfter()
		{
			// Multiplier 1 reads the newbie table, capped at its level 100 (HP 200 + 50 × level).
			Assert.Equal(5200, new PlayerBattleInfo(1d, 150).HP);
			// A reborn's multiplier scales level²: 10 HP a point × 100² × 1.5.
			Assert.Equal(150000, new PlayerBattleInfo(1.5d, 100).HP);
			// The column shows the reborn's multiplier as its bonus.
			RebornDetailInfo column = new GameObject("column").AddComponent<RebornDetailInfo>();
			column.ApplyInfo(200, 1, 1, 20, 1);
			Assert.Equal("50%", column.rebornLevelLabel.text);
			column.ApplyInfo(100, 1, 1, 10, 0);
			Assert.Equal("0%", column.rebornLevelLabel.text);
		}

		[Fact]
		public void TheTalentPageInUseIsTheEnabledOne()
		{
			C_PlayerInfo player = new C_PlayerInfo();
			player.talentSystemList.Add(new C_TalentSystem { tabID = 1 });
			player.talentSystemList.Add(new C_TalentSystem { tabID = 2, isEnabled = true, remainTalent = 5 });
			Assert.Equal(2, player.GetRecentActivatedTalentSystem().tabID);
			Assert.Equal(1, player.GetTargetTalentSystem(1).tabID);
			// With none enabled (or the page missing), a blank page.
			player.talentSystemList[1].isEnabled = false;
			Assert.Equal(0, player.GetRecentActivatedTalentSystem().tabID);
			Assert.Empty(player.GetTargetTalentSystem(3).talentSkillList);
		}

		[Fact]
		public void TalentCostsFollowTheTalentsOwnedAndTheirLevels()
		{
			TalentPanel panel = new GameObject("talent").AddComponent<TalentPanel>();
			List<C_TalentSkill> talents = new List<C_TalentSkill>
			{
				new C_TalentSkill { ID = 1, level = 1 },
				new C_TalentSkill { ID = 2, level = 3 },
			};
			// Owning two, the third costs 6.
			Assert.Equal(6, panel.CalculateNextNewTalentCost(talents));
			// A reset returns what learning cost (1 + 3) and the levels raised (level 3: 1 + 2).
			Assert.Equal(7, panel.CalculateResetTalentReturnPt(talents));
		}
	}
}
