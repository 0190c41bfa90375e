using Xunit;

// The arena's fights weigh both sides' formations and power, the beaten opponent takes
// the player's old rank, the arena power reaches its label, the opponents' refresh is answered;
// played through the program.
public class ArenaRuleTests
{
	const string Arena = "UIMain/theArenaPanel/";

	static string[] Fight(string opponent)
	{
		return new[]
		{
			"click " + Arena + opponent,
			"wait 0.5",
			"screen",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"screen",
			"wait 6",
			"screen",
			"click UIMain/theBattleSimulationPanel OnGetItemRootConfirmBtnClicked",
			"screen",
		};
	}

	[Fact]
	public void FightsWeighBothFormationsAndTheBeatenOpponentTakesThePlayersOldRank()
	{
		// The player's master at 322, 铁壁's at 320, 疾风's at 300 (player.json's formations).
		string file = GameRun.PlayerFile(p =>
			{
				p["battlePower"] = 322;
				p["opponents"][0]["battlePower"] = 320;
			});
		string[] lines = new[] { "click UIMain FadeToArenaPanel", "screen" };
		lines = Join(lines, Fight("opponent1"));
		lines = Join(lines, Fight("opponent2"));
		lines = Join(lines, new[] { "click UIMain/theArenaPanel OnRefreshOpponentBtnClicked", "wait 1", "screen" });
		string output = GameRun.FromMainScreenAs(file, lines);

		// Arena power: the master's and each formation retinue's LV² × rank and star multipliers ×
		// (hp + dps + hps multipliers): 艾琳 and 露娜 at level 1 add 3 each; 铁壁's 希尔薇 (level 10,
		// rank 2, star 2) 100 × 1.2 × 1.5 × 3 = 540; 疾风's 露娜 (level 3) 27.
		string opened = GameRun.Screen(output, 1);
		Assert.Contains(Arena + "battlePowerLabel  \"328\"", opened);
		Assert.Contains(Arena + "opponent1/battlePowerLabel  \"860\"", opened);
		Assert.Contains(Arena + "opponent2/battlePowerLabel  \"327\"", opened);
		Assert.Contains(Arena + "rankLabel  \"未上榜\"", opened);

		// 铁壁's 希尔薇 (rank 2) faces the player's formation, then the replay shows both sides'
		// retinues at full health.
		string sim = "UIMain/theBattleSimulationPanel/";
		Assert.Contains(sim + "rightSide/retinue1/rarityBack  sprite ItemBack_Green", GameRun.Screen(output, 2));
		string replay = GameRun.Screen(output, 3);
		Assert.Contains(sim + "leftSide/retinue1/retinueIcon  sprite Char_Irene_Portrait", replay);
		Assert.Contains(sim + "leftSide/retinue2/hpSlider  bar 100%", replay);
		Assert.Contains(sim + "rightSide/retinue1/retinueIcon  sprite Char_Sylvie_Portrait", replay);
		Assert.Contains(sim + "rightSide/retinue1/hpSlider  bar 100%", replay);

		// At the replay's end the loser's master and retinues lie dead and only the winner's side
		// scores.
		string ended = GameRun.Screen(output, 4);
		Assert.Contains(sim + "leftSide/thePlayerProp/hpSlider  bar 0%", ended);
		Assert.Contains(sim + "leftSide/retinue2/hpSlider  bar 0%", ended);
		Assert.Contains(sim + "leftSide/retinue2/deadMark", ended);
		Assert.DoesNotContain("leftSide/retinue2/retinueSkillNameLabel", ended);
		Assert.DoesNotContain("leftSide/thePlayerProp/playerNameLabel", ended);
		Assert.Contains(sim + "rightSide/retinue1/retinueSkillNameLabel  \"随从生存，1分\"", ended);
		Assert.Contains(sim + "rightSide/thePlayerProp/playerNameLabel  \"玩家生存，3分\"", ended);

		// 铁壁's master is the weaker, its formation makes it the stronger: lost, still unranked.
		string lost = GameRun.Screen(output, 5);
		Assert.Contains(Arena + "rankLabel  \"未上榜\"", lost);
		Assert.Contains(Arena + "battleTimesLabel  \"还剩次数4/5\"", lost);
		Assert.Contains(Arena + "arenaTokenLabel  \"0\"", lost);

		// The player's formation beats 疾风 (328 to 327): its rank 2 is the player's, and it takes
		// the player's old place, one past the three others; the list is redrawn by rank.
		string won = GameRun.Screen(output, 9);
		string wonEnded = GameRun.Screen(output, 8);
		Assert.Contains(sim + "rightSide/retinue1/deadMark", wonEnded);
		Assert.Contains(sim + "leftSide/thePlayerProp/playerNameLabel  \"玩家生存，3分\"", wonEnded);
		Assert.Contains(Arena + "rankLabel  \"2\"", won);
		Assert.Contains(Arena + "arenaTokenLabel  \"10\"", won);
		Assert.Contains(Arena + "opponent2/nameLabel  \"新手\"", won);
		Assert.Contains(Arena + "opponent3/nameLabel  \"疾风\"", won);
		Assert.Contains(Arena + "opponent3/rankLabel  \"4\"", won);

		// The refresh is answered with the same others, by rank.
		Assert.Contains("S2C_REFRESH_OPPONENT", output);
		string refreshed = GameRun.Screen(output, 10);
		Assert.Contains(Arena + "opponent3/nameLabel  \"疾风\"", refreshed);
		Assert.DoesNotContain("Exception", output);
	}

	static string[] Join(string[] a, string[] b)
	{
		string[] all = new string[a.Length + b.Length];
		a.CopyTo(all, 0);
		b.CopyTo(all, a.Length);
		return all;
	}
}
