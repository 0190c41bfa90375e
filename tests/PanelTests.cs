using System.IO;
using System.Text.Json.Nodes;
using Xunit;

// Issues 10 and 13: the main screen's smaller screens (gift code, wish well, ...), played through
// the program, and the rules they rest on.
public class PanelTests
{
	// ---- the jobs, played ----

	[Fact]
	public void GiftCodeGivesItsRewardsOnceAndAnUnknownCodeIsRefused()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/couponBtn",
			"type UIMain/theCouponPanel/theCouponActivity/couponCodeInput NEWYEAR2026",
			"click UIMain/theCouponPanel/theCouponActivity OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"type UIMain/theCouponPanel/theCouponActivity/couponCodeInput WRONGCODE1",
			"wait 5",
			"click UIMain/theCouponPanel/theCouponActivity OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		// NEWYEAR2026 gives 100 diamonds and 1000 gold.
		Assert.Contains("UIMain/crystalLabel  \"400\"", output);
		Assert.Contains("UIMain/coinLabel  \"6,000\"", output);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"兑换码无效或已使用\"", output);
	}

	[Fact]
	public void WishPaysDiamondsGivesTheStoneAndMovesItUpTheRanking()
	{
		string output = GameRun.FromMainScreenAs(PlayerFile(4),
			"click UIMain/wishBtn",
			"wait 1",
			"click UIMain/theWishPanel/thePropRoot/Prop2",
			"click UIMain/theWishPanel OnWishBtnClicked",
			"wait 1",
			"screen");
		// The third (希尔薇, 5 wishes, after 艾琳's 5 by id) is wished for: 10 diamonds, 5 stones.
		Assert.Contains("UIMain/crystalLabel  \"290\"", output);
		Assert.Contains("UIMain/theWishPanel/thePropRoot/Prop1/theGeneralItem/nameLabel  \"希尔薇碎片\"", output);
		Assert.Contains("UIMain/theWishPanel/thePropRoot/Prop1/totalTimesLabel  \"全服许愿6次\"", output);
		Assert.Contains("UIMain/theWishPanel/thePropRoot/Prop1/myTimesLabel  \"我已许愿1次\"", output);
		Assert.Contains("UIMain/theWishPanel/selectedItem/generalItemNumLabel  \"15\"", output);
		// The second wish of the day costs 20.
		Assert.Contains("UIMain/theWishPanel/costLabel  \"20\"", output);
	}

	[Fact]
	public void GambleCostsGoldGivesOreAndOpensTheNextMaster()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/gambleStoneBtn",
			"screen",
			"click UIMain/theGambleStonePanel OnSingularGambleStoneBtnClicked1",
			"wait 2",
			"screen");
		Assert.Contains("UIMain/theGambleStonePanel/mysteryStoneOreNumLabel  \"0\"", output);
		Assert.Contains("UIMain/coinLabel  \"4,000\"", output);
		Assert.Contains("UIMain/theGambleStonePanel/mysteryStoneOreNumLabel  \"10\"", output);
	}

	[Fact]
	public void BlackMarketPotSmashedFreeGivesWhatItHeld()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/blackMarketBtn",
			"click UIMain/theBlackMarketeerPanel/pot2",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theBlackMarketeerPanel/pot2/theGeneralItem/nameLabel  \"刷新石\"", output);
		// Two smashes a day are free: one is left, and no diamond was spent.
		Assert.Contains("UIMain/theBlackMarketeerPanel/freeHitNumLabel  \"免费砸罐次数 1\"", output);
		Assert.Contains("UIMain/crystalLabel  \"300\"", output);
		Assert.Contains("\"刷新石 x2\"", output);
		Assert.DoesNotContain("操作失败", output);
	}

	// The server's player of player.json, running the functions of the given version.
	static string PlayerFile(int functionVersion)
	{
		JsonNode player = JsonNode.Parse(File.ReadAllText(Path.Combine(RepoFolder.Path, "stubs", "GameServer", "player.json")));
		player["functionVersion"] = functionVersion;
		string file = Path.Combine(Path.GetTempPath(), "player-" + System.Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(file, player.ToJsonString());
		return file;
	}
}
