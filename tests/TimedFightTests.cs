using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

// The other fights, played through the start program and the server stand-in: entered from
// the main screen, tapped until they end, their end sent to the server and its answer shown.
public class TimedFightTests
{
	const string Confirm = "click \"UIBattle(Clone)/thePopUpPanel\" OnConfirmBtnClicked";

	// The player of player.json with the fights' functions unlocked (the ladder 8, the wanted
	// bosses 42, the survivor trial 45), the server's function version at 5 (the survivor trial
	// shows from 2, the preaching from 5) and a ladder try bought today (no screen buys one).
	static string FighterFile()
	{
		return GameRun.PlayerFile(p =>
			{
				p["functionVersion"] = 5;
				p["buyTimes"] = new JsonObject { ["4"] = 1 };
				foreach (int function in new[] { 8, 42, 45 }) p["functions"].AsArray().Add(function);
			});
	}

	[Fact]
	public void DamageLadderFightEndsWhenItsClockRunsOutAndKeepsTheBestDamage()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/ladderItem ChallengeItemBtnClick",
			"wait 1",
			"screen",
			"click UIMain/theDamageLadderPanel OnChallengeBtnClicked",
			"wait 3",
		};
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 10));
		// The ladder's clock gives 30 s; its result pop-up sends the damage.
		lines.Add("wait 30");
		lines.Add("screen");
		lines.Add(Confirm);
		lines.Add("wait 4");
		lines.Add("screen");
		// Five more fights left at once, a new login (the options' back to title), a seventh start.
		for (int i = 0; i < 5; i++) lines.AddRange(new[] { "click UIMain/theDamageLadderPanel OnChallengeBtnClicked", "click \"UIBattle(Clone)\" OnHomeBtnClicked", Confirm });
		lines.AddRange(new[] { "click UIMain/optionBtn", "click UIMain/theOptionPanel OnBackToTitleBtnClicked", "wait 3", GameRun.NewAccount[0], GameRun.NewAccount[1], "wait 3" });
		lines.AddRange(lines.GetRange(0, 3));
		lines.AddRange(new[] { "click UIMain/theDamageLadderPanel OnChallengeBtnClicked", "wait 1", "screen" });

		string output = GameRun.FromMainScreenAs(FighterFile(), lines.ToArray());

		// The day's 5 tries and the one bought.
		string entered = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theDamageLadderPanel/highestDamageLabel  \"0\"", entered);
		Assert.Contains("UIMain/theDamageLadderPanel/battleTimesLabel  \"还剩次数6/5\"", entered);

		string result = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/thePopUpPanel/contentLabel  \"恭喜您在此次伤害天梯战斗中打出了", result);
		Assert.Contains("UIBattle(Clone)/ladderBattleStopWatch/timeLabel  \"0.0\"", result);

		// Back on the main scene's ladder panel: one try spent, the damage kept as the best.
		string back = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		Assert.Contains("UIMain/theDamageLadderPanel/battleTimesLabel  \"还剩次数5/5\"", back);
		Assert.DoesNotContain("UIMain/theDamageLadderPanel/highestDamageLabel  \"0\"", back);
		// Its place in the ladder's ranking, below player.json's 铁壁 (80,000) and, under 1,000, 疾风.
		int place = GameRun.Number(back, "UIMain/theDamageLadderPanel/highestDamageLabel") > 1000 ? 2 : 3;
		Assert.Contains("UIMain/theDamageLadderPanel/rankLabel  \"" + place + "\"", back);

		// After the new login: no tries left, the place held, the start refused.
		string relogged = GameRun.Screen(output, 4);
		Assert.Contains("UIMain/theDamageLadderPanel/battleTimesLabel  \"还剩次数0/5\"", relogged);
		Assert.Contains("UIMain/theDamageLadderPanel/rankLabel  \"" + place + "\"", relogged);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"挑战次数不足\"", relogged);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SurvivorTrialGoesWaveByWaveAndItsEndKeepsTheWaveReached()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/survivorTrialChallengeProp/survivorItem ChallengeItemBtnClick",
			"wait 1",
			"screen",
			"click UIMain/theSurvivorTrialPanel OnChallengeBtnClicked",
			// The first wave's boss is held for its 15 s, then the altar after it is tapped down.
			"wait 25",
		};
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 3));
		lines.Add("wait 4");
		lines.Add("screen");
		// Leaving ends the trial: its pop-up sends the failure.
		lines.Add("click \"UIBattle(Clone)\" OnHomeBtnClicked");
		lines.Add("wait 1");
		lines.Add(Confirm);
		lines.Add("wait 4");
		lines.Add("screen");

		string output = GameRun.FromMainScreenAs(FighterFile(), lines.ToArray());

		string entered = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theSurvivorTrialPanel/recordLabel  \"第0波0秒\"", entered);
		Assert.Contains("UIMain/theSurvivorTrialPanel/restTimesLabel  \"3\"", entered);

		// The second wave's boss.
		string second = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"狼人\"", second);

		string back = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		Assert.Contains("UIMain/theSurvivorTrialPanel/recordLabel  \"第2波", back);
		Assert.Contains("UIMain/theSurvivorTrialPanel/restTimesLabel  \"2\"", back);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void GuildBossFightEndsWhenItsClockRunsOutAndSpendsOneOfTheGuildsFights()
	{
		List<string> lines = new List<string>
		{
			// A new guild; its boss screen shows the guild level's boss and the fights left; the
			// master makes it the target.
			"click UIMain FadeToGuildPanel",
			"type UIMain/theGuildPanel/notInGuildRoot/createNameInput MyGuild",
			"click UIMain/theGuildPanel/notInGuildRoot OnCreateBtnClicked",
			"wait 1",
			"click UIMain/theGuildPanel/alreadyInGuildRoot OnBossBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/Prop0 OnSetTargetBtnClicked",
			"wait 1",
			"click UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/Prop0/challengeBtn OnChallengeBtnClicked",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 4",
		};
		// Taps enough for the first damage mark (10,000, GuildBossMarkConfig): its 1 point.
		lines.AddRange(Enumerable.Repeat(GuideTests.Tap, 300));
		// The guild boss can't die: its 60 s clock sends the damage; the result pop-up goes home.
		lines.Add("wait 60");
		lines.Add("screen");
		lines.Add(Confirm);
		lines.Add("wait 4");
		lines.Add("click UIMain/theGuildPanel/alreadyInGuildRoot OnBossBtnClicked");
		lines.Add("wait 1");
		lines.Add("screen");
		// Having fought, the member claims the boss's box and the guild gold share.
		lines.Add("click UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot OnRewardBtnClicked");
		lines.Add("wait 1");
		lines.Add("click UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/rewardRoot OnClaimBoxBtnClicked");
		lines.Add("wait 1");
		lines.Add("click UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/rewardRoot OnClaimGoldBtnClicked");
		lines.Add("wait 1");
		lines.Add("screen");

		string output = GameRun.FromMainScreen(lines.ToArray());

		string boss = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/Prop0/nameLabel  \"树精\"", boss);
		Assert.Contains("UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/challengeTimesLabel  \"3\"", boss);

		string result = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/theBossHUD/enemyNameLabel  \"树精\"", result);
		Assert.Contains("UIBattle(Clone)/guildBossBattleStopWatch/timeLabel  \"0.0\"", result);
		Assert.Contains("UIBattle(Clone)/thePopUpPanel/titleLabel  \"战斗结果\"", result);

		string back = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		Assert.Contains("UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/challengeTimesLabel  \"2\"", back);
		// The fight's point is kept on the boss, and it gave the guild level's 10 guild gold
		// (GuildRankConfig's ChallengeRewardReputation).
		Assert.Matches("公会boss战结束信息[0-9,]+/1/10\"", result);
		Assert.Contains("UIMain/theGuildPanel/alreadyInGuildRoot/guildBossRoot/Prop0/pointsLabel  \"1/100\"", back);
		Assert.Contains("UIMain/theGuildPanel/unionGoldLabel  \"10\"", back);

		// The first place's box (100 diamonds, GuildBossRankConfig) and the level's share of 50.
		string rewards = GameRun.Screen(output, 4);
		Assert.Contains("UIMain/crystalLabel  \"300\"", rewards);
		Assert.Contains("UIMain/theGuildPanel/unionGoldLabel  \"60\"", rewards);
		Assert.DoesNotContain("Exception", output);
	}
	// ---- the rules the fights rest on ----

	public class Rules
	{
		public Rules()
		{
			Engine.Reset();
			new GameObject("Global").AddComponent<GameMain>();
		}

		// The server's function version opens the later fights: the survivor trial (its challenge
		// entry) from 2, the preaching from 5.
		[Fact]
		public void FunctionVersionOpensTheLaterFights()
		{
			FunctionVersionManager.Instance.InitFunctionVersionManager(1);
			Assert.False(FunctionVersionManager.Instance.SurvivorTrialAvailable());
			Assert.False(FunctionVersionManager.Instance.PreachingAvailable());
			FunctionVersionManager.Instance.InitFunctionVersionManager(2);
			Assert.True(FunctionVersionManager.Instance.SurvivorTrialAvailable());
			Assert.False(FunctionVersionManager.Instance.PreachingAvailable());
			FunctionVersionManager.Instance.InitFunctionVersionManager(5);
			Assert.True(FunctionVersionManager.Instance.PreachingAvailable());
		}

		// A guild boss is fought at the difficulty of the guild level that opens it; a boss no level
		// opens has none (0). The survivor trial prepares each wave's boss once, and an altar it
		// lacks is a blank one.
		[Fact]
		public void FightTablesGiveTheBossesAndDifficultiesOfTheirFights()
		{
			Assert.Equal(2, GuildConfigManager.GetGuildBossDifficultyFromGuildBossID(1003));
			Assert.Equal(3, GuildConfigManager.GetGuildBossDifficultyFromGuildBossID(1004));
			Assert.Equal(0, GuildConfigManager.GetGuildBossDifficultyFromGuildBossID(1002));
			Assert.Equal(new List<int> { 1001, 1002, 1003 }, SurvivorConfigManager.GetAllBossID());
			Assert.Equal("生存祭坛", SurvivorConfigManager.GetSurvivorTrialAltarConfig(5001).name);
			Assert.Equal("", SurvivorConfigManager.GetSurvivorTrialAltarConfig(1).name);
		}
	}
}
