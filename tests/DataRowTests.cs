using System.Text.Json.Nodes;
using Xunit;

// Jobs that wanted config rows, texts or player fields, played through the start
// program: the grand secret place's countdown after a lost fight, the retinues' star mark and
// resonance levels (on the retinue screen and in their pop-ups), the stamina potion and mine reset
// ticket by name, a weapon ranked up with gems of all four colours from the bag and one changed for
// another.
public class DataRowTests
{
	[Fact]
	public void GrandSecretCountdownRetinueLevelsItemNamesRankUpAndWeaponChange()
	{
		string player = GameRun.PlayerFile(p =>
		{
			// Four retinues of rank 2 and three stars in the formation (its four slots open at four
			// reborns): 12 stars, four at rank 2.
			JsonArray retinues = new JsonArray();
			foreach (int id in new[] { 301, 307, 311, 314 })
			{
				retinues.Add(JsonNode.Parse("{ \"id\": " + id + ", \"level\": 1, \"rank\": 2, \"star\": 3 }"));
			}
			p["retinues"] = retinues;
			p["formation"] = JsonNode.Parse("[ 301, 307, 311, 314 ]");
			p["reborns"] = 4;
			// Weaker than the grand secret place's first guard (40).
			p["battlePower"] = 10;
			// A mail with a stamina potion and a mine reset ticket.
			p["mails"] = JsonNode.Parse("[ { \"title\": \"补给\", \"content\": \"补给\", \"rewards\": { \"200001\": 2, \"200002\": 1 } } ]");
			p["itemTypes"]["200001"] = 5;
			p["itemTypes"]["200002"] = 5;
			// The blue and yellow gems of rank 1, and a second sword.
			p["items"]["58301"] = 1;
			p["items"]["58401"] = 1;
			p["itemTypes"]["58301"] = 2;
			p["itemTypes"]["58401"] = 2;
			p["weapons"].AsArray().Add(JsonNode.Parse("{ \"id\": 105, \"level\": 1, \"rank\": 1, \"raise\": 1, \"equipped\": false, \"gemSlots\": [ 2, 1, 3, 4 ] }"));
			// The first guide done, the rank-up guide (27) not.
			JsonArray guides = new JsonArray { 1 };
			foreach (JsonNode g in p["guides"].AsArray())
			{
				if ((int)g != 27) guides.Add((int)g);
			}
			p["guides"] = guides;
		});
		string output = GameRun.FromMainScreenAs(player,
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/grandSecretItem ChallengeItemBtnClick",
			"wait 1",
			"click UIMain/theGrandSecretPanel OnChallengeBtnClicked",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnGetItemRootConfirmBtnClicked",
			"wait 2",
			"screen",
			"click UIMain ReturnToLastUIState",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"click UIMain FadeToRetinueDetailPanelWithTop",
			"wait 1",
			"click UIMain/theRetinueDetailPanel OnRetinueStarMarkBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theRetinueDetailPanel/theRetinueStarMarkPopUp OnCloseBtnClicked",
			"wait 1",
			"click UIMain/theRetinueDetailPanel OnRetinueResonanceBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theRetinueDetailPanel/theRetinueResonancePopUp OnCloseBtnClicked",
			"wait 1",
			"click UIMain/mailBtn",
			"click UIMain/theMailBoxPanel/thePropRoot/Prop0",
			"wait 1",
			"click UIMain/theMailDetailPanel OnClaimBtnClicked",
			"wait 1",
			"screen",
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot1",
			"click UIMain/theEquipmentDetailPanel OnOneBtnInsertBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theTutorialManager/theGuidePrefabRoot/Guide_2701",
			"click UIMain/theEquipmentDetailPanel OnRankupBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theRankRaisePanel OnConfirmBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentDetailPanel OnChangeEquipmentBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentListPanelForChangingEquipment/theScrollView/theEquipmentPropRoot/Prop1",
			"wait 1",
			"screen");

		// The grand secret place's fight lost: its floor closed for the server's five minutes.
		string lost = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theGrandSecretPanel/CurFloor  \"第1层\"", lost);
		Assert.Matches("UIMain/theGrandSecretPanel/ChallengeBtnTips  \"04:5[0-9]后挑战\"", lost);
		// The levels the server gave from the formation's stars and ranks, as their pop-ups count.
		string starMark = GameRun.Screen(output, 2);
		Assert.Contains("UIMain/theRetinueDetailPanel/starMarkLevelLabel  \"1\"", starMark);
		Assert.Contains("UIMain/theRetinueDetailPanel/theRetinueStarMarkPopUp/totalStarNumLabel  \"12\"", starMark);
		Assert.Contains("UIMain/theRetinueDetailPanel/theRetinueStarMarkPopUp/recentStarMarkEffectLabel  \"Lv1，", starMark);
		string resonance = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theRetinueDetailPanel/resonanceLevelLabel  \"1\"", resonance);
		Assert.Contains("UIMain/theRetinueDetailPanel/theRetinueResonancePopUp/recentResonanceLevelLabel  \"1\"", resonance);
		Assert.Contains("UIMain/theRetinueDetailPanel/theRetinueResonancePopUp/recentResonanceRequirementLabel  \"4个随从达到[00FF00]优秀+1\"", resonance);
		string items = GameRun.Screen(output, 4);
		Assert.Contains("/nameLabel  \"体力药水\"", items);
		Assert.Contains("/nameLabel  \"挖矿重置券\"", items);
		// All four slots filled from the bag; the rank-up guide points at the rank-up.
		string filled = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theEquipmentDetailPanel/gemSlot3/gemInsertedSprite  sprite Gem_Blue", filled);
		Assert.Contains("UIMain/theEquipmentDetailPanel/gemSlot4/gemInsertedSprite  sprite Gem_Yellow", filled);
		Assert.Contains("UIMain/theTutorialManager/theTutorialDialog  \"宝石已镶满，可以进阶装备了\"", filled);
		string ranked = GameRun.Screen(output, 6);
		Assert.Contains("UIMain/theRankRaisePanel/theRightRankRaiseItemDetail/itemNameLabel  \"[00FF00]木剑+1\"", ranked);
		Assert.DoesNotContain("theTutorialDialog", ranked);
		// The iron sword now in the sword's slot.
		Assert.Contains("UIMain/theLeadingPanel/equipmentSlot1/equipmentIcon  sprite 105", GameRun.Screen(output, 7));
		Assert.DoesNotContain("Exception", output);
	}
}
