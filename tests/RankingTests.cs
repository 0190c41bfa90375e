using Xunit;

// The rankings list the server's players by their results, with the player's own place
// (未上榜 until it has one); the hero draw's ranking comes with its page and each draw. Played
// through the program.
public class RankingTests
{
	const string Hero = "UIMain/theActivityPanel/theTimeLimitAwesomeHeroActivity/";
	const string Ladder = "UIMain/theDamageLadderPanel/rankRoot/rankPropRoot/";

	[Fact]
	public void RankingsListTheOthersResultsAndThePlayersOwnPlace()
	{
		// The player of player.json with the ladder (8) and the wanted bosses (42) unlocked.
		string file = GameRun.PlayerFile(p =>
			{
				p["functionVersion"] = 5;
				foreach (int function in new[] { 8, 42, 45 }) p["functions"].AsArray().Add(function);
			});
		string output = GameRun.FromMainScreenAs(file,
			"click UIMain/activityBtn",
			"click UIMain/theActivityPanel/theActivityPropRoot/Prop3 OnBtnClicked",
			"wait 1",
			"screen",
			"click " + Hero + " OnSpecialDrawBtnClicked",
			"wait 1",
			"click " + Hero + " OnSpecialDrawBtnClicked",
			"wait 1",
			"screen",
			"click UIMain ReturnToLastUIState",
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/ladderItem ChallengeItemBtnClick",
			"wait 1",
			"click UIMain/theDamageLadderPanel OnRankBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theDamageLadderPanel OnCloseRankBtnClicked",
			"screen",
			"click UIMain ReturnToLastUIState",
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/wantedItem ChallengeItemBtnClick",
			"wait 1",
			"click UIMain/theWantedBossPanel/item3",
			"wait 1",
			"screen");

		// The hero draw: 铁壁's 100 and 疾风's 20 points; the player has none yet.
		string opened = GameRun.Screen(output, 1);
		Assert.Contains(Hero + "thePropRoot/myRankLabel  \"未上榜\"", opened);
		Assert.Contains(Hero + "thePropRoot/Prop0/nameLabel  \"铁壁\"", opened);
		Assert.Contains(Hero + "thePropRoot/Prop0/scoreLabel  \"100\"", opened);
		Assert.Contains(Hero + "thePropRoot/Prop1/scoreLabel  \"20\"", opened);
		Assert.DoesNotContain(Hero + "thePropRoot/Prop2/", opened);

		// Two draws of 10 points: level with 疾风, the player second.
		string drawn = GameRun.Screen(output, 2);
		Assert.Contains(Hero + "thePropRoot/myRankLabel  \"2\"", drawn);
		Assert.Contains(Hero + "thePropRoot/myScoreLabel  \"20\"", drawn);
		Assert.Contains(Hero + "thePropRoot/Prop1/nameLabel  \"Hero1\"", drawn);
		Assert.Contains(Hero + "thePropRoot/Prop2/nameLabel  \"疾风\"", drawn);
		Assert.Contains(Hero + "recentRankLabel  \"2\"", drawn);

		// The ladder: the others' best damage, the player not listed before a fight; the rows go
		// with the ranking's root when it is closed.
		string ladder = GameRun.Screen(output, 3);
		Assert.Contains(Ladder + "Prop0/nameLabel  \"铁壁\"", ladder);
		Assert.Contains(Ladder + "Prop0/scoreLabel  \"80,000\"", ladder);
		Assert.Contains(Ladder + "Prop1/scoreLabel  \"1,000\"", ladder);
		Assert.DoesNotContain(Ladder + "Prop2/", ladder);
		Assert.Contains("UIMain/theDamageLadderPanel/rankLabel  \"未上榜\"", ladder);
		Assert.DoesNotContain("rankPropRoot", GameRun.Screen(output, 4));

		// The wanted bosses: the player's own row first (not listed), then 铁壁's damage.
		string wanted = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theWantedBossPanel/MyRankNum  \"未上榜\"", wanted);
		Assert.Contains("UIMain/theWantedBossPanel/ListPanel/listPanelChild/parent/1/Name  \"铁壁\"", wanted);
		Assert.Contains("UIMain/theWantedBossPanel/ListPanel/listPanelChild/parent/1/Hurt  \"50,000\"", wanted);
		Assert.DoesNotContain("Exception", output);
	}
}
