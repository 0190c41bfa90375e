using System.Collections.Generic;
using Xunit;

// The wanted boss fight, played through the start program and the server stand-in: entered
// from the challenge screen, a found boss fought with a challenge token and tapped down, its kill
// paid, and the kill counted towards the kill rewards.
public class WantedBossTests
{
	const string Panel = "UIMain/theWantedBossPanel/";

	[Fact]
	public void KillingAFoundBossPaysItsRewardsAndCountsTowardsTheKillRewards()
	{
		List<string> lines = new List<string>
		{
			"click UIMain/challengeBtn",
			"click UIMain/theChallengePanel/wantedItem ChallengeItemBtnClick",
			"wait 1",
			"click " + Panel + "WantedPanel/WantedPart/WantedBoss1 OnWantedBossClick",
			"screen",
			// A fight of kind 1 takes one challenge token.
			"click " + Panel + "WantedStartBattlePanel OnBattleType1BtnClicked",
			"wait 4",
		};
		// The goblin chief's 500 hp, 50 a tap, before its 15 s clock runs out.
		for (int i = 0; i < 11; i++) lines.Add(GuideTests.Tap);
		lines.Add("wait 4");
		lines.Add("screen");
		lines.Add("click \"UIBattle(Clone)/theWantedBossBattlePanel\" OnWinPanelClick");
		lines.Add("wait 4");
		lines.Add("click " + Panel + "item4");
		lines.Add("wait 1");
		lines.Add("screen");

		// The player of player.json with the wanted bosses (function 42) unlocked.
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p => p["functions"].AsArray().Add(42)), lines.ToArray());

		string start = GameRun.Screen(output, 1);
		Assert.Contains(Panel + "WantedStartBattlePanel/bossNameLabel  \"哥布林首领\"", start);
		Assert.Contains(Panel + "WantedStartBattlePanel/hpLabel  \"500/500\"", start);
		Assert.Contains(Panel + "Item5Num  \"3\"", start);

		// Killed: the finder's 10 diamonds, the attack's 50 gold, the kill's 2 reborn stones and
		// the attendance's 500 gold.
		string won = GameRun.Screen(output, 2);
		Assert.Contains("UIBattle(Clone)/theBossHUD/bossHPLabel  \"0/500\"", won);
		Assert.Contains("UIBattle(Clone)/theWantedBossBattlePanel/WinPanel/WinReward1/item/generalItemNumLabel  \"10\"", won);
		Assert.Contains("UIBattle(Clone)/theWantedBossBattlePanel/WinPanel/WinReward3/item/nameLabel  \"转生石\"", won);
		Assert.Contains("UIBattle(Clone)/theWantedBossBattlePanel/WinPanel/WinReward4/item/generalItemNumLabel  \"500\"", won);
		Assert.Contains("UIBattle(Clone)/theAccountInfoHUD/goldLabel  \"5,550\"", won);

		// Back on the wanted screen: one token spent, the kill counted (the first kill reward due).
		string back = GameRun.Screen(output, 3);
		Assert.DoesNotContain("UIBattle(Clone)", back);
		Assert.Contains(Panel + "Item5Num  \"2\"", back);
		Assert.Contains(Panel + "ListPanel/listPanelChild/parent/0/CurDamageNum  \"1/1\"", back);
		Assert.Contains(Panel + "ListPanel/listPanelChild/parent/1/CurDamageNum  \"1/5\"", back);
		Assert.Contains(Panel + "singleAlertMarkOnRewardToggle/alertNumLabel  \"1\"", back);
		Assert.DoesNotContain("Exception", output);
	}
}
