// Stand-in for the TalkingData game analytics SDK: TDGAAccount, the player's account; it keeps what was set on it, the reports go nowhere.
public class TDGAAccount
{
	public string accountId;
	public int level;
	public string gameServer;

	// The player's account for the reports that follow.
	public static TDGAAccount SetAccount(string accountId)
	{
		TDGAAccount account = new TDGAAccount();
		account.accountId = accountId;
		return account;
	}

	public void SetLevel(int level) { this.level = level; }

	public void SetGameServer(string gameServer) { this.gameServer = gameServer; }
}
