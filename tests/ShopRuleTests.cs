using Xunit;

// The stores, the recruit draw, the raise screens' stone offers and the strengthen cap,
// as the client's screens and configs price and limit them.
public class ShopRuleTests
{
	[Fact]
	public void StoresDrawsRaiseStonesAndStrengthenFollowTheClientsPricesAndLimits()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["items"]["50001"] = 0;
				p["items"]["40301"] = 30;
				p["items"]["50005"] = 0;
			}),
			// An arena win's 10 tokens, spent in the arena's own store.
			"click UIMain FadeToArenaPanel",
			"click UIMain/theArenaPanel/opponent3",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnGetItemRootConfirmBtnClicked",
			"click UIMain/secretShopBtn",
			"wait 0.5",
			"click UIMain/theSecretShopPanel OnTabBtnArenaClicked",
			"wait 0.5",
			"screen",
			"click UIMain/theSecretShopPanel/theSecretShopItemRoot/Prop0 OnBuyButtonClicked",
			"wait 1",
			"screen",
			// The diamond bag's free draw and a paid one, the ticket bag's free draw and one
			// without tickets.
			"click UIMain FadeToShopPanel",
			"click UIMain/theShopPanel/cardBag2",
			"click UIMain/theShopPanel/cardBag2/face2/drawCard1",
			"wait 1",
			"click UIMain/theShopPanel/cardBag2/face2/drawCard1",
			"wait 1",
			"screen",
			"click UIMain/theShopPanel/cardBag1",
			"click UIMain/theShopPanel/cardBag1/face2/drawCard1",
			"wait 1",
			"click UIMain/theShopPanel/cardBag1/face2/drawCard1",
			"wait 1",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			// The sword (level 2) strengthened four times at player level 5.
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot1",
			"click UIMain/theEquipmentDetailPanel OnStrengthenBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentStrengthenPanel/strengthenButton OnStrengthenBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentStrengthenPanel/strengthenButton OnStrengthenBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentStrengthenPanel/strengthenButton OnStrengthenBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentStrengthenPanel/strengthenButton OnStrengthenBtnClicked",
			"wait 0.5",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			// Its raise without a raise stone, the stone bought as offered.
			"click UIMain/theEquipmentStrengthenPanel OnCloseBtnClicked",
			"click UIMain/theEquipmentDetailPanel OnRaiseupBtnClicked",
			"click UIMain/theEquipmentRaisePanel OnRaiseBtnClicked",
			"wait 0.5",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1.5",
			"click UIMain/theRankRaisePanel OnConfirmBtnClicked",
			// 艾琳's second raise needs five retinue raise stones (none held).
			"click UIMain FadeToRetinueDetailPanelWithTop",
			"click UIMain/theRetinueDetailPanel OnRaiseupBtnClicked",
			"click UIMain/theRetinueRaisePanel OnRaiseBtnClicked",
			"wait 1",
			"click UIMain/theRankRaisePanel OnConfirmBtnClicked",
			"click UIMain/theRetinueRaisePanel OnRaiseBtnClicked",
			"wait 0.5",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1.5",
			"screen",
			// The luxury and life-long cards' orders (MonthCardConfig rows 2 and 4), unpaid.
			"click UIMain/rechargeBtn",
			"click UIMain/theRechargePanel/theRechargeVIPItemRoot/theLuxuryMonthCardInfo BuyLuxuryMonthCardClick",
			"send Global ReceiveChannelPayOrder 1",
			"click UIMain/theRechargePanel/theRechargeVIPItemRoot/theLifeLongMonthCardInfo BuyLifeLongMonthCardClick",
			"send Global ReceiveChannelPayOrder 2",
			"wait 1",
			"screen");
		string arenaStore = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theSecretShopPanel/theSecretShopItemRoot/Prop0/theGeneralItemOnSale/nameLabel  \"经验书\"", arenaStore);
		Assert.Contains("UIMain/theSecretShopPanel/theSecretShopItemRoot/Prop0/priceIcon  sprite ArenaTokenIcon", arenaStore);
		Assert.Contains("UIMain/theSecretShopPanel/theArenaTokenNumLabel  \"10\"", arenaStore);
		Assert.Contains("UIMain/theSecretShopPanel/theArenaTokenNumLabel  \"0\"", GameRun.Screen(output, 2));
		Assert.Contains("\"购买成功\"", GameRun.Screen(output, 2));
		// Each bag's next free draw (172,800 s, 600 s); the paid draw's 100 diamonds and crack, the
		// second retinue's.
		string drawn = GameRun.Screen(output, 3);
		Assert.Contains("cardBag2/face2/nextFreeTimeLabel  \"下次免费 4", drawn);
		Assert.Contains("shopRewardItem1/theGeneralItem/nameLabel  \"露娜碎片\"", drawn);
		Assert.Contains("UIMain/theShopPanel/diamondNumLabel  \"200\"", drawn);
		Assert.Contains("cardBag1/face2/nextFreeTimeLabel  \"下次免费 00:09:", GameRun.Screen(output, 4));
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"招募券不足\"", GameRun.Screen(output, 4));
		// 20 + 40 + 80 gold to level 5; the fourth is refused.
		string strengthened = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theEquipmentStrengthenPanel/equipmentLevelBeforeChangeNumLabel  \"5/5\"", strengthened);
		Assert.Equal(4860, GameRun.Number(strengthened, "UIMain/coinLabel"));
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", strengthened);
		// Two diamonds a stone: 2 for the sword's one, 10 for 艾琳's five.
		Assert.Contains("是否要花费2钻石补足", GameRun.Screen(output, 6));
		Assert.Contains("是否要花费10钻石补足", GameRun.Screen(output, 7));
		Assert.Equal(198, GameRun.Number(GameRun.Screen(output, 7), "UIMain/crystalLabel"));
		Assert.Equal(188, GameRun.Number(GameRun.Screen(output, 8), "UIMain/crystalLabel"));
		Assert.Contains("\"充值未开放：订单未支付\"", GameRun.Screen(output, 9));
		Assert.DoesNotContain("Exception", output);
	}
}
