using Xunit;

// The functions unlock by the player's level as UnlockConfig says, and the hang-up clock
// counts from a real time while not hung up, played through the start program.
public class UnlockRuleTests
{
	[Fact]
	public void LevelFivePlayerHasTheHangUpButNotTheArenaAndTheClockStartsNow()
	{
		// A level 5 player with no functions of its own: the hang-up (level 3) is open, the
		// arena (level 8) is not.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["functions"] = new System.Text.Json.Nodes.JsonArray()),
			"click UIMain OpenOnHookPanel",
			"wait 1",
			"screen",
			"click UIMain ReturnToLastUIState",
			"wait 1",
			"click UIMain FadeToArenaPanel",
			"wait 1",
			"screen");
		string hangUp = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theOnHookPanel/theOnHookRewardDetail", hangUp);
		// The clock shows the time since the player came in (seconds), not since 1970 ("20801天").
		string clock = System.Text.RegularExpressions.Regex.Match(hangUp, "theOnHookRewardDetail/hangUpTimeLabel  \"([^\"]*)\"").Groups[1].Value;
		Assert.NotEqual("", clock);
		Assert.DoesNotContain("天", clock);
		string arena = GameRun.Screen(output, 2);
		Assert.Contains("需要等级达到8级以解锁", arena);
		Assert.DoesNotContain("UIMain/theArenaPanel/", arena);
		Assert.DoesNotContain("Exception", output);
	}
}
