using Xunit;

// The guild jobs, played through the program: a guild found and joined, its altar donated to
// (the dearest donation refused without the gold) and stages' rewards claimed, its shop bought from, its log read, its away master impeached and
// the post handed back, the guild left; a guild of the player's own with its applicants accepted,
// a vice master appointed, a member kicked, the notice saved, the boss's target set and its rewards
// shown, the guild dissolved.
public class GuildTests
{
	const string Guild = "UIMain/theGuildPanel/alreadyInGuildRoot";
	const string Affair = Guild + "/guildAffairRoot";
	const string Members = Affair + "/unionMemberRoot";
	const string Altar = Guild + "/guildAltarRoot";
	const string Confirm = "click UIMain/thePopUpPanel OnConfirmBtnClicked";

	[Fact]
	public void GuildIsJoinedDonatedToBoughtFromItsMasterImpeachedAndLeft()
	{
		// Gold enough for the second donation, not the third (GuildContributionConfig: 20,000 and
		// 50,000); the guild's altar near its last stage.
		string player = GameRun.PlayerFile(p =>
		{
			p["gold"] = 20000;
			p["unions"][0]["altar"] = 490;
		});
		string output = GameRun.FromMainScreenAs(player,
			"click UIMain FadeToGuildPanel",
			"wait 1",
			"type UIMain/theGuildPanel/notInGuildRoot/searchInput 晨星公会",
			"click UIMain/theGuildPanel/notInGuildRoot OnSearchBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theGuildPanel/notInGuildRoot/Prop0 OnApplyBtnClicked",
			"wait 1",
			"click UIMain ReturnToLastUIState",
			"click UIMain FadeToGuildPanel",
			"wait 1",
			"click " + Guild + " OnAltarBtnClicked",
			"wait 1",
			"screen",
			"click " + Altar + "/donateBtn3",
			"wait 1",
			"click " + Altar + "/donateBtn2",
			"wait 1",
			"screen",
			"click " + Altar + "/rewardBox1",
			"wait 1",
			"click " + Altar + "/rewardBox4",
			"wait 1",
			"click " + Altar + "/rewardBox5",
			"wait 1",
			"screen",
			"click " + Guild + " OnShopBtnClicked",
			"wait 1",
			"click " + Guild + "/guildShopRoot/Prop0 OnBuyBtnClicked",
			"wait 1",
			"click " + Guild + " OnMessageBtnClicked",
			"wait 1",
			"screen",
			"click " + Guild + " OnAffairBtnClicked",
			"click " + Affair + " OnImpeachBtnClicked",
			"wait 1",
			"click " + Guild + " OnAffairBtnClicked",
			"screen",
			"click " + Members + "/Prop0 OnHandOverBtnClicked",
			Confirm,
			"wait 1",
			"screen",
			"click " + Affair + " OnQuitBtnClicked",
			Confirm,
			"wait 1",
			"screen");

		string found = GameRun.Screen(output, 1);
		Assert.Contains("UIMain/theGuildPanel/notInGuildRoot/Prop0/nameLabel  \"晨星公会\"", found);
		Assert.Contains("UIMain/theGuildPanel/notInGuildRoot/Prop0/masterNameLabel  \"铁壁\"", found);

		// The altar stood at 490, the level 2 guild's first four stages reached: the third donation
		// is refused, the second's 20 (for 20,000 gold) reaches the fifth stage (500) and takes the
		// donate buttons; boxes 1, 4 and 5 are claimed for 20, 80 and 100 diamonds. The donation
		// gave 20 guild gold and experience.
		string before = GameRun.Screen(output, 2), donated = GameRun.Screen(output, 3), altar = GameRun.Screen(output, 4);
		Assert.Contains(Altar + "/donateBtn3  [click]", before);
		Assert.Contains(Altar + "/rewardBox4/reachedMark", before);
		Assert.DoesNotContain(Altar + "/rewardBox5/reachedMark", before);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"金币不足\"", donated);
		Assert.Contains(Altar + "/rewardBox5/reachedMark", donated);
		Assert.DoesNotContain("donateBtn", donated);
		Assert.Contains("UIMain/coinLabel  \"0\"", donated);
		Assert.Contains(Altar + "/rewardBox1/claimedMark", altar);
		Assert.Contains(Altar + "/rewardBox2/reachedMark", altar);
		Assert.Contains(Altar + "/rewardBox4/claimedMark", altar);
		Assert.Contains(Altar + "/rewardBox5/claimedMark", altar);
		Assert.Contains(Altar + "/processLabel  \"获得捐献进度510\"", altar);
		Assert.Contains(Guild + "/unionExpLabel  \"20\"", altar);
		Assert.Contains("UIMain/theGuildPanel/unionGoldLabel  \"20\"", altar);
		Assert.Contains("UIMain/crystalLabel  \"500\"", altar);

		// Five exp books for 10 of the guild gold; two of the day's three left.
		string shop = GameRun.Screen(output, 5);
		Assert.Contains(Guild + "/guildShopRoot/Prop0/remainNumLabel  \"军团剩余2件\"", shop);
		Assert.Contains("UIMain/theGetItemPanelSingleVersion/theSingleGeneralItem/nameLabel  \"经验书\"", shop);
		Assert.Contains("UIMain/theGuildPanel/unionGoldLabel  \"10\"", shop);
		Assert.Contains(" Hero1 加入了公会", shop);
		Assert.Contains(" Hero1 向祭坛捐献了20", shop);

		string impeached = GameRun.Screen(output, 6);
		Assert.Contains(Members + "/Prop0/nameLabel  \"铁壁\"", impeached);
		Assert.Contains(Members + "/Prop0/positionLabel  \"会员\"", impeached);
		Assert.Contains(Members + "/Prop1/positionLabel  \"会长\"", impeached);

		string handedBack = GameRun.Screen(output, 7);
		Assert.Contains(Members + "/Prop0/positionLabel  \"会长\"", handedBack);
		Assert.Contains(Members + "/Prop1/positionLabel  \"会员\"", handedBack);

		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"已退出公会，24小时内不能加入新的公会\"", GameRun.Screen(output, 8));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void OwnGuildTakesItsApplicantsItsPostsAndBossTargetAndIsDissolved()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToGuildPanel",
			"type UIMain/theGuildPanel/notInGuildRoot/createNameInput MyGuild",
			"click UIMain/theGuildPanel/notInGuildRoot OnCreateBtnClicked",
			"wait 1",
			"click " + Guild + " OnAffairBtnClicked",
			"screen",
			"click " + Affair + "/unionApplicantRoot/Prop0 OnAcceptBtnClicked",
			"wait 1",
			"click " + Affair + "/unionApplicantRoot/Prop0 OnAcceptBtnClicked",
			"wait 1",
			"click " + Members + "/Prop1 OnAppointBtnClicked",
			Confirm,
			"wait 1",
			"click " + Members + "/Prop2 OnKickBtnClicked",
			Confirm,
			"wait 1",
			"type " + Affair + "/noticeInput 今晚打首领",
			"click " + Affair + " OnSaveNoticeBtnClicked",
			"wait 1",
			"screen",
			"click " + Guild + " OnBossBtnClicked",
			"wait 1",
			"click " + Guild + "/guildBossRoot/Prop0 OnSetTargetBtnClicked",
			"wait 1",
			"click " + Guild + "/guildBossRoot OnRewardBtnClicked",
			"wait 1",
			"click " + Guild + " OnMessageBtnClicked",
			"wait 1",
			"screen",
			"click " + Guild + " OnAffairBtnClicked",
			"click " + Affair + " OnDissolveBtnClicked",
			Confirm,
			"wait 1",
			"click UIMain FadeToGuildPanel",
			"wait 1",
			"screen");

		// The creator is the master; the two players in no guild ask to join.
		string created = GameRun.Screen(output, 1);
		Assert.Contains(Members + "/Prop0/nameLabel  \"Hero1\"", created);
		Assert.Contains(Members + "/Prop0/positionLabel  \"会长\"", created);
		Assert.Contains(Affair + "/unionApplicantRoot/Prop0/nameLabel  \"疾风\"", created);
		Assert.Contains(Affair + "/unionApplicantRoot/Prop1/nameLabel  \"新手\"", created);

		string posts = GameRun.Screen(output, 2);
		Assert.Contains(Members + "/Prop1/nameLabel  \"疾风\"", posts);
		Assert.Contains(Members + "/Prop1/positionLabel  \"副会长\"", posts);
		Assert.DoesNotContain(Members + "/Prop2", posts);
		Assert.DoesNotContain(Affair + "/unionApplicantRoot/Prop0", posts);
		Assert.Contains(Affair + "/noticeInput  input \"今晚打首领\"", posts);

		// The level 1 guild's boss made the target; its rewards: the level's 50 guild gold and the
		// first place's box of 100 diamonds (GuildBossRankConfig).
		string boss = GameRun.Screen(output, 3);
		Assert.Contains(Guild + "/guildBossRoot/rewardRoot/unionGoldLabel  \"50\"", boss);
		Assert.Contains(Guild + "/guildBossRoot/rewardRoot/boxItemPropRoot/Prop0/theGeneralItem/nameLabel  \"钻石\"", boss);
		Assert.Contains(" 新手 被请出了公会", boss);
		Assert.Contains(" 疾风 成为副会长", boss);
		Assert.Contains(" Hero1 将 树精 设为目标", boss);

		// Dissolved: the guild list shows the other guild only.
		string dissolved = GameRun.Screen(output, 4);
		Assert.Contains("UIMain/thePopUpPanel/contentLabel  \"已解散公会\"", dissolved);
		Assert.Contains("UIMain/theGuildPanel/notInGuildRoot/Prop0/nameLabel  \"晨星公会\"", dissolved);
		Assert.DoesNotContain("UIMain/theGuildPanel/notInGuildRoot/Prop1", dissolved);
		Assert.DoesNotContain("被请出了公会", dissolved);
		Assert.DoesNotContain("Exception", output);
	}
}
