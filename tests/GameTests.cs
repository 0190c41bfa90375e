using Xunit;

/// <summary>The jobs played through the start program against the server stand-in.</summary>
public class GameTests
{
	[Fact]
	public void NewAccountCreatesItsCharacterAndReachesTheMainScreen()
	{
		string output = GameRun.FromMainScreen("screen");
		Assert.Contains("UIMain/accountNameLabel  \"Hero1\"", output);
	}
}
