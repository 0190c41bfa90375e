/*
 * Each test is one script of command lines played by GameRun from the main screen. Click lines
 * press the object at a path or call the named handler on it, type lines fill an input, wait lines
 * let time pass, and each screen line adds a dump of paths and texts to the output. The asserts
 * pick those dumps by their place among the script's screen lines, counted from 1, and look for a
 * label's path and text. Later screens depend on the diamonds, coins and contract state left by
 * earlier steps, so the lines' order matters.
 */
using System.Text.Json.Nodes;
using Xunit;

// Every activity page listed, opened and its action taken (announcement, recharge
// total, reborn target, soul contract, new cube, single recharge, VIP weekly, daily and
// single-time gifts, gift code), the lottery's points and draw, the black marketeer's capture and
// refresh and the soul stones' conversion, played through the program from the main screen.
public class ActivityPageTests
{
	/// <summary>
	/// Every page button is Props + "PropN", and every page's panel sits under Activities.
	/// </summary>
	const string Activities = "UIMain/theActivityPanel";
	const string Props = Activities + "/theActivityPropRoot/";
	const string Contract = Activities + "/theSoulContractActivity";

	[Fact]
	public void EachNewPageOpensAndItsActionIsAnswered()
	{
		// Each page is opened by its PropN button and given a wait before its action. Every result
		// popup is closed with OnConfirmBtnClicked before the next page. The 20001 typed into the
		// contract search is the id that screen 4 shows as 铁壁.
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"wait 1",
			"click " + Props + "Prop10 OnBtnClicked",
			"wait 1",
			"screen",
			"click " + Props + "Prop11 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theTimeLimitRechargeActivityPanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"click " + Props + "Prop15 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theTimeLimitSingleChargePanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"click " + Props + "Prop13 OnBtnClicked",
			"wait 1",
			"type " + Contract + "/notContractedRoot/searchInput 20001",
			"click " + Contract + " OnSearchBtnClicked",
			"wait 1",
			"screen",
			"click " + Contract + " OnSignBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click " + Contract + " OnApproveBtnClicked",
			"wait 1",
			"screen",
			"click " + Props + "Prop14 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theNewCubeActivity OnDrawBtnClicked",
			"wait 1",
			"screen",
			"click " + Props + "Prop16 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theVIPWeeklyRewardActivity/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"click " + Props + "Prop17 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theVIPDailyRewardActivity/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"click " + Props + "Prop18 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theVIPSingleTimeRewardActivity/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click " + Props + "Prop19 OnBtnClicked",
			"type " + Activities + "/theCouponActivity/couponCodeInput NEWYEAR2026",
			"click " + Activities + "/theCouponActivity OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click " + Props + "Prop2 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theTimeLimitLotteryActivity OnRefreshBtnClicked",
			"wait 1",
			"click " + Activities + "/theTimeLimitLotteryActivity OnDrawBtnClicked",
			"wait 1",
			"screen");
		// The list names every page type after the first ten.
		string announce = GameRun.Screen(output, 1);
		// Page buttons from Prop10 on are these ten pages in order: i = 3 gives Prop13, the 灵魂契约
		// page the script opens for the contract, and i = 9 gives Prop19, the 兑换码 page that takes
		// the typed code.
		string[] titles = { "活动公告", "累计充值", "转生达人", "灵魂契约", "幸运魔方", "单笔充值", "VIP周礼包", "VIP每日礼包", "VIP专属礼包", "兑换码" };
		for (int i = 0; i < titles.Length; i++)
		{
			Assert.Contains(Props + "Prop" + (10 + i) + "/activityNameLabel  \"" + titles[i] + "\"", announce);
		}
		Assert.Contains(Activities + "/theAnnouncePanel/contentLabel  \"服务器测试中\"", announce);
		// Nothing is paid: the recharge rows (RechargeConfig's prices and diamonds) stay refused.
		string recharge = GameRun.Screen(output, 2);
		Assert.Contains(Activities + "/theTimeLimitRechargeActivityPanel/thePropRoot/Prop1/descriptionLabel  \"累计充值30元\"", recharge);
		Assert.Contains(Activities + "/theTimeLimitRechargeActivityPanel/thePropRoot/Prop0/progressLabel  \"0/6\"", recharge);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", recharge);
		string single = GameRun.Screen(output, 3);
		Assert.Contains(Activities + "/theTimeLimitSingleChargePanel/thePropRoot/Prop0/descriptionLabel  \"单笔充值60钻石\"", single);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", single);
		// The contract: 铁壁 looked up and invited, 疾风's request approved.
		string found = GameRun.Screen(output, 4);
		Assert.Contains(Contract + "/notContractedRoot/candidateRoot/candidateNameLabel  \"铁壁\"", found);
		Assert.Contains(Contract + "/notContractedRoot/applicantRoot/applicantNameLabel  \"疾风\"", found);
		Assert.Contains("singleLinePrefab(Clone)  \"邀请已发送\"", GameRun.Screen(output, 5));
		string signed = GameRun.Screen(output, 6);
		Assert.Contains(Contract + "/contractedRoot/partnerNameLabel  \"疾风\"", signed);
		Assert.DoesNotContain(Contract + "/notContractedRoot", signed);
		// The new cube: 30 diamonds for the first prize, two draws left.
		string cube = GameRun.Screen(output, 7);
		Assert.Contains(Activities + "/theNewCubeActivity/remainTimesLabel  \"2\"", cube);
		// 270 here and 370 on screen 9 mean the steps between them, the three VIP claims and the
		// code, added 100 diamonds in all.
		Assert.Contains("UIMain/crystalLabel  \"270\"", cube);
		Assert.Contains("singleLinePrefab(Clone)  \"经验书 x3\"", cube);
		// The gifts start at VIP 1 (VIP 0's VipConfig row grants nothing): none for VIP 0.
		Assert.Contains("UIMain/coinLabel  \"5,000\"", GameRun.Screen(output, 8));
		Assert.Contains("UIMain/crystalLabel  \"370\"", GameRun.Screen(output, 9));
		// The lottery: the 30 + 20 diamonds spent are its 50 points, a draw took 10 for the
		// refreshed pool's first goods.
		string lottery = GameRun.Screen(output, 10);
		Assert.Contains(Activities + "/theTimeLimitLotteryActivity/specialItemTotalNumLabel  \"50\"", lottery);
		Assert.Contains(Activities + "/theTimeLimitLotteryActivity/specialItemNumLabel  \"40\"", lottery);
		// Coins went from 5,000 on screen 8 to 7,000 here; the code page and the lottery draw come
		// between.
		Assert.Contains("UIMain/coinLabel  \"7,000\"", lottery);
		// 积分不足 is the short-of-points message, and it must appear nowhere in the run, not only on
		// the last screen.
		Assert.DoesNotContain("积分不足", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void RebornTargetContractEndBlackMarketAndSoulConversion()
	{
		// The lambda sets fields of the saved player before the run, and FromMainScreenAs then
		// starts from the main screen with that save.
		string file = GameRun.PlayerFile(p =>
		{
			// One reborn meets the reborn page's first target, which screen 1 shows as 1/1.
			p["reborns"] = 1;
			p["contractApplicant"] = 0;
			// Partner 20001, the id the first test finds as 铁壁, with applicant 0 makes the
			// contract page open on its contracted side, as screen 2 shows.
			p["contractPartner"] = 20001;
			// This sign time is what the 72-hour rule checked on screen 3 is measured against.
			p["contractSignTime"] = 1000;
		});
		string market = "UIMain/theBlackMarketeerPanel";
		string transfer = "UIMain/theWishPanel/theSoulTransferPanel";
		string output = GameRun.FromMainScreenAs(file,
			"click UIMain/activityBtn",
			"wait 1",
			"click " + Props + "Prop12 OnBtnClicked",
			"wait 1",
			"click " + Activities + "/theTimeLimitReachLevelActivityPanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click " + Props + "Prop13 OnBtnClicked",
			"wait 1",
			"screen",
			"click " + Contract + " OnCancelBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click " + Activities + " OnReturnBtnClicked",
			"click UIMain/blackMarketBtn",
			"wait 1",
			"click " + market + "/npcPotProp",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click " + market + " OnRefreshBtnClicked",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click " + market + " OnReturnBtnClicked",
			"click UIMain/wishBtn",
			"wait 1",
			"click UIMain/theWishPanel OnSoulTransferBtnClicked",
			"click " + transfer + " OnNextTargetBtnClicked",
			"click " + transfer + " OnTransferBtnClicked",
			"wait 1",
			"screen");
		string reborn = GameRun.Screen(output, 1);
		Assert.Contains(Activities + "/theTimeLimitReachLevelActivityPanel/thePropRoot/Prop0/progressLabel  \"1/1\"", reborn);
		// From 400 here, the market's costs take the diamonds to 300 on screen 4 and 250 on screen
		// 6.
		Assert.Contains("UIMain/crystalLabel  \"400\"", reborn);
		// A contract signed more than 72 hours ago ends.
		Assert.Contains(Contract + "/contractedRoot/partnerNameLabel  \"铁壁\"", GameRun.Screen(output, 2));
		string ended = GameRun.Screen(output, 3);
		Assert.DoesNotContain(Contract + "/contractedRoot", ended);
		Assert.Contains(Contract + "/notContractedRoot/searchInput", ended);
		// The marketeer's pot for its 100 diamonds; the refresh for 50, new goods from
		// BlackMarketConfig in every pot.
		string captured = GameRun.Screen(output, 4);
		Assert.Contains(market + "/captureNumLabel  \"1\"", captured);
		Assert.Contains("UIMain/crystalLabel  \"300\"", captured);
		Assert.Contains("singleLinePrefab(Clone)  \"招募券 x1\"", captured);
		// Screen 5 is taken before the confirm click, so it holds the refresh's question and no
		// refresh has happened yet.
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"刷新会重置所有罐子，您确定要花费50钻石，刷新吗\"", GameRun.Screen(output, 5));
		string refreshed = GameRun.Screen(output, 6);
		Assert.Contains(market + "/refreshNumLabel  \"1\"", refreshed);
		Assert.Contains("UIMain/crystalLabel  \"250\"", refreshed);
		// The pattern accepts any of three names, so the assert does not depend on which goods the
		// refresh put in the pot.
		Assert.Matches(market + "/pot1/theGeneralItem/nameLabel  \"(装备进阶石|随从进阶石|转生石)\"", refreshed);
		// One of 艾琳's four fragments became one of 露娜's.
		string converted = GameRun.Screen(output, 7);
		Assert.Contains(transfer + "/sourceItem/generalItemNumLabel  \"3\"", converted);
		// The single OnNextTargetBtnClicked click moved the target to 露娜 before
		// OnTransferBtnClicked ran.
		Assert.Contains(transfer + "/targetNameLabel  \"露娜碎片\"", converted);
		Assert.Contains("singleLinePrefab(Clone)  \"露娜碎片 x1\"", converted);
		// Exception text anywhere in the run's output fails the test, not only on the last screen.
		Assert.DoesNotContain("Exception", output);
	}
}
