using System;
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// The enchant screen, opened by the main screen's enchant button (its guide script),
// played through the program: a weapon picked from the list, one slot rolled again, then all.
public class EnchantTests
{
	const string Panel = "UIMain/theEnchantPanel/";

	[Fact]
	public void ARefreshRollsTheSelectedSlotAndAllRefreshRollsEveryOpenSlot()
	{
		// Rank 4 opens slots 1 and 2, both holding 20% damage; the server rolls only HP (type 1),
		// between 1% and 10%.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["functions"].AsArray().Add(44);
				p["enchantTypes"] = new JsonArray(1);
				p["weapons"][0]["rank"] = 4;
				p["weapons"][0]["enchants"] = JsonNode.Parse("[{\"slot\":1,\"type\":2,\"value\":0.2},{\"slot\":2,\"type\":2,\"value\":0.2}]");
			}),
			"click UIMain/enchantBtn",
			"wait 0.5",
			"click UIMain/theEnchantPanel OnSelectEquipmentBtnClicked",
			"wait 0.5",
			"click UIMain/theEquipmentListPanel/theScrollView/theEquipmentPropRoot/Prop0",
			"wait 0.5",
			"screen",
			"click UIMain/theEnchantPanel OnSlot2Clicked",
			"click UIMain/theEnchantPanel OnEnchantBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theEnchantPanel OnEnchantAllBtnClicked",
			"wait 1",
			"screen");
		string picked = GameRun.Screen(output, 1);
		Assert.Contains(Panel + "equipmentNameLabel  \"[00DCFF]木剑+3\"", picked);
		Assert.Contains(Panel + "slotLabel1  \"攻击+20.0%\"", picked);
		Assert.Contains(Panel + "slotLabel2  \"攻击+20.0%\"", picked);
		Assert.Contains(Panel + "slotLabel3  \"未解锁\"", picked);
		// The button is no guide: the first tutorial (not done) goes on.
		Assert.Contains("theTutorialDialog  \"点击开始战斗\"", picked);
		string one = GameRun.Screen(output, 2);
		Assert.Contains(Panel + "slotLabel1  \"攻击+20.0%\"", one);
		AssertRolled(one, 2);
		string all = GameRun.Screen(output, 3);
		AssertRolled(all, 1);
		AssertRolled(all, 2);
		Assert.Contains(Panel + "slotLabel3  \"未解锁\"", all);
		Assert.DoesNotContain("Exception", output);
	}

	static void AssertRolled(string screen, int slot)
	{
		Match m = Regex.Match(screen, Regex.Escape(Panel + "slotLabel" + slot) + "  \"生命\\+(\\d+\\.\\d)%\"");
		Assert.True(m.Success, "slot " + slot + " in\n" + screen);
		double percent = double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
		Assert.InRange(percent, 1.0, 10.0);
	}
}
