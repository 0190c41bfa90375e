using Xunit;

// Using a single item from the bag gives what the client's configs say it holds; a fragment's tips
// open its retinue or equipment detail.
public class ItemRuleTests
{
	[Fact]
	public void StaminaPotionAndGiftBoxGiveWhatTheirConfigsSay()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["items"]["50021"] = 1;
				p["items"]["200001"] = 2;
			}),
			"click UIMain/packageBtn",
			"wait 0.5",
			"screen",
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-1",
			"wait 0.5",
			"click UIMain/theTipsPanel/theDetailInfoPanel OnUseItemBtnClicked",
			"wait 1.5",
			"screen",
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-0",
			"wait 0.5",
			"click UIMain/theTipsPanel/theDetailInfoPanel OnUseItemBtnClicked",
			"wait 0.5",
			"screen");
		string bag = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-0/theGeneralItem/nameLabel  \"随从礼包\"", bag);
		Assert.Contains("UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-1/theGeneralItem/nameLabel  \"体力药水\"", bag);
		// ItemConfig's GemAttributeBonus "0:50": the potion gives 50 stamina.
		Assert.Equal(250, GameRun.Number(GameRun.Screen(output, 2), "UIMain/bossChallengeTimesLabel"));
		Assert.Contains("UIMain/theTipsPanel/theDetailInfoPanel/itemNumLabel  \"现有1\"", GameRun.Screen(output, 2));
		Assert.Equal(1, GameRun.Number(GameRun.Screen(output, 2), "Prop0-1/theGeneralItem/generalItemNumLabel"));
		// GiftConfig "2:40301:2;5:50004:5": two of 艾琳's cracks (4 to 6) and five experience books.
		string opened = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"艾琳碎片 x2\"", opened);
		Assert.Contains("huskaPropRoot/Prop0-4/theGeneralItem/generalItemNumLabel  \"6\"", opened);
		Assert.DoesNotContain("随从礼包", opened);
		Assert.DoesNotContain("NotExpected", output);
		Assert.DoesNotContain("Exception", output);
	}

	// Fragments that come as general items (the server's type for an item it has no type for, as a
	// drawn fragment): 艾琳's opens her retinue detail and the wooden sword's its equipment detail,
	// as their tips' buttons say.
	[Fact]
	public void GeneralTypedFragmentsOpenTheirRetinueAndEquipmentDetails()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["itemTypes"]["40301"] = 5;
				p["itemTypes"]["30101"] = 5;
			}),
			"click UIMain/packageBtn",
			"wait 0.5",
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-3",
			"wait 0.5",
			"click UIMain/theTipsPanel/theDetailInfoPanel OnJumpTo_RetinueDetailBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/thePackagePanel/theScrollView/huskaPropRoot/Prop0-1",
			"wait 0.5",
			"click UIMain/theTipsPanel/theDetailInfoPanel OnJumpTo_EquipmentDetailBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theRetinueInfoPopUp/retinueNameLabel  \"[FFFFFF]艾琳\"", GameRun.Screen(output, 1));
		Assert.Contains("UIMain/theEquipmentInfoPopUp/equipmentNameLabel  \"[FFFFFF]木剑\"", GameRun.Screen(output, 2));
		Assert.DoesNotContain("Exception", output);
	}
}
