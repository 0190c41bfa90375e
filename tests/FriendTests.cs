/*
 * Plays the friend screens through a GameRun script of clicks, waits and screen dumps, then checks
 * the dumps by their 1-based index. A click line names an object by its path under UIMain,
 * optionally followed by the handler to call on it. "wait 1" follows each action whose result a
 * later step reads. The five dumps, in order, show the requests, the screen after answering, the
 * viewed friend, the screen after removing, and the add-friend tab.
 */
using Xunit;

// The friend jobs, played through the program: the other players' friend requests accepted
// or rejected, a friend's details viewed, a friend removed; the search field on the add-friend tab
// alone.
public class FriendTests
{
	[Fact]
	public void FriendRequestIsAcceptedViewedAndRemovedAndAnotherRejected()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/friendBtn",
			"click UIMain/theFriendPanel OnRequestListTabClicked",
			"screen",
			"click UIMain/theFriendPanel/thePropRoot/Prop0 OnAcceptBtnClicked",
			"wait 1",
			"click UIMain/theFriendPanel/thePropRoot/Prop0 OnRejectBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theFriendPanel OnFriendListTabClicked",
			"click UIMain/theFriendPanel/thePropRoot/Prop0 OnViewBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theFriendPanel/thePropRoot/Prop0 OnRemoveBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theFriendPanel OnAddFriendTabClicked",
			"wait 1",
			"screen");

		// player.json's two requests (the second tab's mark on); 铁壁 has been away ten days.
		string requests = GameRun.Screen(output, 1);
		// The second tab's mark shows the request tab is selected. A tab mark or the search input
		// appears in a dump only while it is shown.
		Assert.Contains("UIMain/theFriendPanel/tabSelectedMark2  sprite", requests);
		Assert.DoesNotContain("tabSelectedMark1", requests);
		Assert.DoesNotContain("searchInput", requests);
		Assert.Contains("UIMain/theFriendPanel/thePropRoot/Prop0/nameLabel  \"铁壁\"", requests);
		Assert.Contains("UIMain/theFriendPanel/thePropRoot/Prop0/onlineLabel  \"离线\"", requests);
		Assert.Contains("UIMain/theFriendPanel/thePropRoot/Prop1/nameLabel  \"新手\"", requests);

		string answered = GameRun.Screen(output, 2);
		// With both requests answered no rows remain. The accepted request makes the count 1 of
		// the 20-friend limit.
		Assert.DoesNotContain("UIMain/theFriendPanel/thePropRoot/Prop0", answered);
		Assert.Contains("UIMain/theFriendPanel/friendNumLabel  \"1/20\"", answered);

		string viewed = GameRun.Screen(output, 3);
		Assert.Contains("UIMain/theFriendPanel/tabSelectedMark1  sprite", viewed);
		Assert.DoesNotContain("tabSelectedMark2", viewed);
		Assert.DoesNotContain("searchInput", viewed);
		Assert.Contains("UIMain/theFriendPanel/thePropRoot/Prop0/nameLabel  \"铁壁\"", viewed);
		Assert.Contains("UIMain/theFriendPanel/detailNameLabel  \"铁壁\"", viewed);
		// Battle power is printed with a thousands separator.
		Assert.Contains("UIMain/theFriendPanel/detailBattlePowerLabel  \"5,000\"", viewed);

		string removed = GameRun.Screen(output, 4);
		Assert.DoesNotContain("UIMain/theFriendPanel/thePropRoot/Prop0", removed);
		Assert.Contains("UIMain/theFriendPanel/friendNumLabel  \"0/20\"", removed);
		Assert.Contains("UIMain/theFriendPanel/addFriendRoot/searchInput  input", GameRun.Screen(output, 5));
		// Any exception the script raised would appear in the output text, so its absence is
		// checked last.
		Assert.DoesNotContain("Exception", output);
	}
}
