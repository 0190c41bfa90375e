/*
 * Plays two rank-gated slot jobs through the program and checks the screen dumps between the
 * steps. Each test builds a player file with a raised rank, then runs a click script from the main
 * screen. It reads back the dumps in the order the script asks for them. The deity test follows
 * the belief points through setting and refreshing a slot, and carries the refresh offer's name,
 * icon and bonus into the check on the taken deity. The weapon test sets a stone into the second
 * slot, takes it back to the bag, and checks the slot and the bag count.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

// The slots the high ranks open, played through the program: a rank 22 retinue's
// deity slots, a rank 16 weapon's mystery stone slots.
public class SlotJobTests
{
	const string Deity = "UIMain/theRetinueDetailPanel/theDeityPopUp";
	const string Refresh = "UIMain/theRetinueDetailPanel/theRefreshDeityPopUp";
	const string Equipment = "UIMain/theEquipmentDetailPanel";

	/// <summary>
	/// Setting and then refreshing the first deity slot of a rank 22 retinue holding 500 belief:
	/// each step is followed by a screen dump, so four dumps come back for the checks below.
	/// </summary>
	[Fact]
	public void ADeitySetOnARankTwentyTwoRetinueIsRefreshedIntoTheOfferTaken()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["retinues"][0]["rank"] = 22;
				p["functions"].AsArray().Add(34);
				// 500 belief is the amount the confirm popup quotes: 200 is spent on setting the
				// deity, and after the refresh's 200 more, 100 remains.
				p["belief"] = 500;
			}),
			"click UIMain FadeToRetinueDetailPanelWithTop",
			"click UIMain/theRetinueDetailPanel OnDeityBtnClicked",
			"click " + Deity + "/theDeityPropRoot/Prop1 OnDeityPropClicked",
			"screen",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click " + Deity + "/theDeityPropRoot/Prop1 OnDeityPropClicked",
			"click " + Refresh + " OnRefreshDeityBtnClicked",
			"wait 1",
			"screen",
			"click " + Refresh + " OnUseNewDeityBtnClicked",
			"wait 1",
			"screen");
		// The first dump is taken while the confirm popup is open, before the belief is spent.
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"是否需要消耗200信仰点镶嵌一个神格当前拥有500信仰点\"", GameRun.Screen(output, 1));
		// The second slot's deity: 20 a quality step (from 0) to one of the aptitudes, which the
		// first slot's starting deity leaves as they are.
		string set = GameRun.Screen(output, 2);
		// The deity set may show either of two icons, so only the family and the digit set are
		// pinned.
		Assert.Matches(Regex.Escape(Deity + "/theDeityPropRoot/Prop1/deitySprite  sprite Deity_") + "[12]", set);
		// The quality digit is read off the back sprite so that the aptitude bonus below can be
		// derived from it rather than fixed.
		int quality = int.Parse(Regex.Match(set, Regex.Escape(Deity + "/theDeityPropRoot/Prop1/deityBack  sprite DeityBack_") + "(\\d)").Groups[1].Value);
		// The bonus is 20 per quality step counted from 0: DeityBack_0 gives "+20" and DeityBack_2
		// gives "+60". One of the three aptitude labels must carry it in the green tag.
		Assert.Matches(Regex.Escape(Deity + "/") + "(HP|DPS|HPPS)ApptitudeLabel  \"[0-9.]+" + Regex.Escape("[00FF00]+" + 20 * (quality + 1) + "\""), set);
		// The refresh costs the slot's 200 more and offers a deity; taken, it is the slot's.
		string offered = GameRun.Screen(output, 3);
		// 500 - 200 for setting - 200 for the refresh = 100 left.
		Assert.Contains(Refresh + "/recentBeliefPtLabel  \"100\"", offered);
		// The name is captured with its quotes so that the later Contains matches the whole quoted
		// label and not a prefix of another name.
		string name = Regex.Match(offered, Regex.Escape(Refresh + "/newDeityProp/deityNameLabel  ") + "(\"[^\"]+\")").Groups[1].Value;
		string icon = Regex.Match(offered, Regex.Escape(Refresh + "/newDeityProp/deityIcon  sprite ") + "(Deity_\\d)").Groups[1].Value;
		// The colour tag before the effect word is optional. Group 1 is the aptitude word and
		// group 2 its bonus, both reused after the offer is taken.
		Match effect = Regex.Match(offered, Regex.Escape(Refresh + "/newDeityProp/deityEffectLabel  ") + "\"(?:\\[[0-9A-F]{6}\\])?(生命|攻击|恢复)\\+(\\d+)");
		// The dump is passed as the message so that a failed match shows what the refresh popup
		// held.
		Assert.True(effect.Success, offered);
		string taken = GameRun.Screen(output, 4);
		Assert.Contains(Refresh + "/oldDeityProp/deityNameLabel  " + name, taken);
		Assert.Contains(Deity + "/theDeityPropRoot/Prop1/deitySprite  sprite " + icon, taken);
		// The three effect words the regex allows map to the aptitude label prefixes. Anything
		// other than the first two falls to HPPS, which the regex limits to the third word.
		string aptitude = effect.Groups[1].Value == "生命" ? "HP" : effect.Groups[1].Value == "攻击" ? "DPS" : "HPPS";
		// The taken deity's bonus must appear on the matching aptitude label, with the same number
		// the offer showed.
		Assert.Matches(Regex.Escape(Deity + "/" + aptitude + "ApptitudeLabel  ") + "\"[0-9.]+" + Regex.Escape("[00FF00]+" + effect.Groups[2].Value + "\""), taken);
	}

	/// <summary>
	/// A rank 16 weapon: set a stone into slot 2, take it back out, then open the slot again to see
	/// the bag.
	/// </summary>
	[Fact]
	public void AMysteryStoneIsSetIntoARankSixteenWeaponsSlotSixThenTakenBackToTheBag()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["weapons"][0]["rank"] = 16),
			"click UIMain OnGoToRebornBtnClicked",
			"click UIMain/theLeadingPanel/equipmentSlot1",
			"click " + Equipment + "/mysteryStoneSlot2",
			"click UIMain/theMysteryStoneBagPanel/thePropRoot/Prop0",
			"click UIMain/theMysteryInfoPopUp OnInsertBtnClicked",
			"wait 1",
			"screen",
			"click " + Equipment + "/mysteryStoneSlot2",
			"click UIMain/theMysteryInfoPopUp OnTakeDownBtnClicked",
			"wait 1",
			"screen",
			"click " + Equipment + "/mysteryStoneSlot2",
			"screen");
		// Rank 16 is orange (+15): both stone slots open, the second holds the stone.
		string set = GameRun.Screen(output, 1);
		// The orange colour tag and +15 in the name are what rank 16 shows.
		Assert.Contains(Equipment + "/theDraggableEquipment/equipmentNameLabel  \"[FF8200]木剑+15\"", set);
		Assert.Contains(Equipment + "/mysteryStoneSlot2/mysteryStoneInsertedIcon  sprite MysteryStone_1", set);
		// Slot 1 still shows the green plus, so it is open but empty while slot 2 holds the stone.
		Assert.Contains(Equipment + "/mysteryStoneSlot1/plusIcon  sprite greenPlus", set);
		string takenOut = GameRun.Screen(output, 2);
		Assert.Contains(Equipment + "/mysteryStoneSlot2/plusIcon  sprite greenPlus", takenOut);
		// No inserted icon may remain anywhere in the second dump, not only in slot 2.
		Assert.DoesNotContain("mysteryStoneInsertedIcon", takenOut);
		// The third dump is the bag opened from the emptied slot, and it counts the returned
		// stone.
		Assert.Contains("UIMain/theMysteryStoneBagPanel/stoneCountLabel  \"3\"", GameRun.Screen(output, 3));
	}
}
