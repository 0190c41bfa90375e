using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

// A retinue's stars cost what EntourageRaiseConfig's rows name and wait for their
// rebirths and end at the table's last row; a retinue put into a slot without a swap leaves the
// other slots. Played through the
// program.
public class RetinueRuleTests
{
	const string Raise = "UIMain/theRetinueRaisePanel/";
	const string Top = "UIMain/theRetinueDetailPanel/theTopEntourageList/";

	// The raise screen shown, then a one-key raise confirmed and shown.
	static readonly string[] OneKeyRaise =
	{
		"click UIMain FadeToRetinueDetailPanelWithTop",
		"click UIMain/theRetinueDetailPanel OnRaiseupBtnClicked",
		"screen",
		"click " + Raise + " OnOneBtnRaiseBtnClicked",
		"wait 2",
		"click UIMain/theRankRaisePanel OnConfirmBtnClicked",
		"screen",
	};

	[Fact]
	public void OneKeyRaiseStopsAtTheRebirthTheConfigAsksAndAPlacedRetinueLeavesTheOtherSlot()
	{
		// 40 of 艾琳's cracks, 20 raise stones, 希尔薇 owned outside the formation, 莉莉丝's 10 cracks.
		string file = GameRun.PlayerFile(p =>
			{
				p["items"]["40301"] = 40;
				p["items"]["40314"] = 10;
				p["items"]["50003"] = 20;
				p["retinues"].AsArray().Add(JsonNode.Parse("{ \"id\": 311 }"));
			});
		string output = GameRun.FromMainScreenAs(file, OneKeyRaise.Concat(new[] {
			"click " + Raise + " OnReturnBtnClicked",
			"click " + Top + "retinueSlot2 OnClick",
			"click UIMain/theRetinueDetailPanel OnChangeEntourageBtnClicked",
			"screen",
			"click UIMain/theRetinueListPanel/itemPropParent/itemPropTemplateRetinueVersion2",
			"wait 2",
			"screen" }).ToArray());

		// Row 1 is free, row 2 takes 10 cracks and 5 stones, row 3 a rebirth: two stars.
		Assert.Contains(Raise + "oneBtnRaiseTimesLabel  \"可升2星\"", GameRun.Screen(output, 1));
		string raised = GameRun.Screen(output, 2);
		Assert.Contains(Raise + "beforeRetinueDetail/theStarRoot/star3  sprite StarWhite", raised);
		Assert.DoesNotContain(Raise + "beforeRetinueDetail/theStarRoot/star4", raised);
		Assert.Contains(Raise + "firstIngrediantNumLabel  \"15/10\"", raised);
		Assert.Contains(Raise + "secondIngrediantNumLabel  \"30/20\"", raised);
		Assert.Contains(Raise + "limitOfRebornLabel  \"[FF0000]需要1转\"", raised);

		// 莉莉丝's cracks are listed, enough to compose her.
		Assert.Contains("itemPropTemplate0/retinueNameLabel  \"[FFFFFF]莉莉丝\"", GameRun.Screen(output, 3));
		Assert.Contains("itemPropTemplate0/crackNumLabel  \"10/10\"", GameRun.Screen(output, 3));
		// 希尔薇 into the second slot: 艾琳 stays in the first.
		string placed = GameRun.Screen(output, 4);
		Assert.Contains(Top + "retinueSlot1/retinueIcon  sprite Char_Irene_Portrait", placed);
		Assert.Contains(Top + "retinueSlot2/retinueIcon  sprite Char_Sylvie_Portrait", placed);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void OneKeyCountEndsAtTheLastRowAndARaisePastItIsRefused()
	{
		// A reborned player with stock for every row: row 3 would raise to a star with no row.
		string file = GameRun.PlayerFile(p =>
			{
				p["items"]["40301"] = 100;
				p["items"]["50003"] = 50;
				p["reborns"] = 1;
			});
		string output = GameRun.FromMainScreenAs(file, OneKeyRaise.Concat(new[] {
			"click " + Raise + " OnRaiseBtnClicked",
			"wait 2",
			"screen" }).ToArray());

		Assert.Contains(Raise + "oneBtnRaiseTimesLabel  \"可升2星\"", GameRun.Screen(output, 1));
		string raised = GameRun.Screen(output, 2);
		Assert.Contains(Raise + "beforeRetinueDetail/theStarRoot/star3  sprite StarWhite", raised);
		Assert.DoesNotContain(Raise + "oneBtnRaiseTimesLabel", raised);
		string refused = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"操作失败\"", refused);
		Assert.DoesNotContain(Raise + "beforeRetinueDetail/theStarRoot/star4", refused);
		Assert.DoesNotContain("Exception", output);
	}
}
