/*
 * Plays the social and activity jobs from the main screen as click scripts and asserts on the
 * screen dumps they print. It also drives the panels and GameData directly to pin the rules behind
 * those jobs. The rules cover mail status changes, task row button states, achievement ordering,
 * and chat ordering and trimming. The constructor resets the engine and the shared GameData before
 * every test, because the direct tests put state into the GameData.Instance singleton and the
 * played runs start from it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The social and activity jobs from the main screen (arena, guild, mail, chat, friends,
// sign-in, achievements, daily tasks, mining), played through the program, and the rules they
// rest on.
public class SocialTests
{
	// ---- the jobs, played ----

	[Fact]
	public void ArenaFightWithAWeakerOpponentWinsItsRankAndTokens()
	{
		// The script dumps the screen twice, so the output holds both the arena before the fight
		// and the arena after it.
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToArenaPanel",
			"screen",
			"click UIMain/theArenaPanel/opponent3",
			"click UIMain/theBattleSimulationPanel ChallengeBtnClick",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnSkipBtnClicked",
			"wait 1",
			"click UIMain/theBattleSimulationPanel OnGetItemRootConfirmBtnClicked",
			"screen");
		Assert.Contains("UIMain/theArenaPanel/opponent1/nameLabel  \"铁壁\"", output);
		// Checks are made on the whole output, so this "before" line and the "after" rank below
		// are both found. The checks do not prove which dump each one came from.
		Assert.Contains("UIMain/theArenaPanel/rankLabel  \"未上榜\"", output);
		// Arena power 106 (100 and two level-1 retinues) beats 50: the third place, one fight of five
		// spent, 10 tokens.
		Assert.Contains("UIMain/theArenaPanel/rankLabel  \"3\"", output);
		// One challenge spent leaves 4 of the 5.
		Assert.Contains("UIMain/theArenaPanel/battleTimesLabel  \"还剩次数4/5\"", output);
		Assert.Contains("UIMain/theArenaPanel/arenaTokenLabel  \"10\"", output);
		// Every played test also requires that no exception text appears anywhere in the run's
		// output.
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void GuildIsCreatedForDiamondsAndOpensAsTheMembersGuild()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain FadeToGuildPanel",
			"screen",
			"type UIMain/theGuildPanel/notInGuildRoot/createNameInput MyGuild",
			"click UIMain/theGuildPanel/notInGuildRoot OnCreateBtnClicked",
			"wait 1",
			"screen");
		// The not-in-guild root appears in the first dump, which is taken before the guild is
		// created.
		Assert.Contains("UIMain/theGuildPanel/notInGuildRoot/", output);
		Assert.Contains("UIMain/theGuildPanel/alreadyInGuildRoot/unionNameLabel  \"MyGuild\"", output);
		Assert.Contains("UIMain/crystalLabel  \"200\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void MailIsOpenedFromTheMailboxAndItsRewardClaimed()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/mailBtn",
			"click UIMain/theMailBoxPanel/thePropRoot/Prop0",
			"wait 1",
			"screen",
			"click UIMain/theMailDetailPanel OnClaimBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theMailDetailPanel/contentLabel  \"欢迎来到游戏\"", output);
		// The reward count is printed with a thousands separator.
		Assert.Contains("UIMain/theGetItemPanelItemListVersion/item1/generalItemNumLabel  \"1,000\"", output);
		// With the mail's 1,000 coins this gives 6,000, which fits the 5,000 start the mining
		// test's arithmetic also implies.
		Assert.Contains("UIMain/coinLabel  \"6,000\"", output);
		Assert.Contains("UIMain/crystalLabel  \"350\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void ChatMessageComesBackOnceWithItsForbiddenWordsMasked()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/chatBtn",
			"type UIMain/theChatPanel/theInput hello 外挂",
			"click UIMain/theChatPanel OnSendBtnClick",
			"wait 1",
			"screen");
		// The echoed line carries the world tab prefix, the sender name, and the forbidden word
		// replaced by asterisks.
		string line = "UIMain/theChatPanel/uiTable/contentTemplate(Clone)/contentLabel  \"[ffff00]【世界】 [-][fec894]Hero1[-]：hello **\"";
		// Assert.Single requires exactly one output line to equal the expected one after trailing
		// whitespace is trimmed, so a message echoed twice fails.
		Assert.Single(output.Split('\n'), l => l.TrimEnd() == line);
		// The input box is emptied after sending.
		Assert.Contains("UIMain/theChatPanel/theInput  input \"\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void FriendIsAddedFromTheRecommendedPlayers()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/friendBtn",
			"click UIMain/theFriendPanel OnAddFriendTabClicked",
			"click UIMain/theFriendPanel/thePropRoot/Prop1 OnAddBtnClicked",
			"wait 1",
			"click UIMain/theFriendPanel OnFriendListTabClicked",
			"screen");
		Assert.Contains("UIMain/theFriendPanel/thePropRoot/Prop0/nameLabel  \"疾风\"", output);
		Assert.Contains("UIMain/theFriendPanel/friendNumLabel  \"1/20\"", output);
		// Only the last dump is searched, which is the friend list after adding. LastIndexOf gives
		// -1 if no dump exists, and then Substring throws.
		Assert.DoesNotContain("UIMain/theFriendPanel/thePropRoot/Prop1", output.Substring(output.LastIndexOf("> screen")));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void SignInRewardIsClaimedOnTheActivityScreen()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/activityBtn",
			"wait 1",
			"click UIMain/theActivityPanel/theSignInPanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theActivityPanel/theSignInPanel/thePropRoot/Prop0/titleLabel  \"第1天\"", output);
		Assert.Contains("UIMain/coinLabel  \"5,300\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void AchievementRewardIsClaimedAndTheRowMovesBelowTheOpenOnes()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/achievementBtn",
			"wait 1",
			"click UIMain/theAchievementPanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/crystalLabel  \"330\"", output);
		// After the claim, the claimed row moves behind the still open one, so Prop0 holds the
		// open achievement and Prop1 the one just claimed.
		Assert.Contains("UIMain/theAchievementPanel/thePropRoot/Prop0/descriptionLabel  \"结交5位好友\"", output);
		Assert.Contains("UIMain/theAchievementPanel/thePropRoot/Prop1/descriptionLabel  \"初次登录\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void MiningDigsOnceForItsJewelCostGoldAndCountsForTheDailyTask()
	{
		string output = GameRun.FromMainScreen(
			"click UIMain/mineBtn",
			"click UIMain/theMiningPanel OnMineOnceBtn",
			"wait 2",
			"screen",
			"click UIMain/dailyTaskBtn",
			"click UIMain/theDailyTaskListPanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen");
		Assert.Contains("UIMain/theMiningPanel/oreLevelProgressRecentValueLabel  \"1\"", output);
		Assert.Contains("UIMain/crystalLabel  \"300\"", output);
		// The one dig counts toward the second daily task.
		Assert.Contains("UIMain/theDailyTaskListPanel/thePropRoot/Prop1/progressLabel  \"1/3\"", output);
		// The dig's 100 gold (JewelCostConfig's first) and the login task's 500.
		Assert.Contains("UIMain/coinLabel  \"5,400\"", output);
		Assert.DoesNotContain("Exception", output);
	}

	// ---- the rules they rest on ----

	public SocialTests()
	{
		// xUnit builds a new instance for every test, so this reset runs before each one. Without
		// it, chat lines and other state left in GameData.Instance by an earlier test would show
		// up in the next.
		Engine.Reset();
		GameData.Instance.ResetGameData();
	}

	/// <summary>
	/// Builds a mail with the given status and `rewards` empty items. Only the item count matters,
	/// since it decides whether the mail has an attachment.
	/// </summary>
	static C_Mail Mail(long id, int status, int rewards)
	{
		C_Mail mail = new C_Mail();
		mail.mailId = id;
		mail.title = "mail" + id;
		mail.status = status;
		for (int i = 0; i < rewards; i++)
		{
			mail.rewardItemList.Add(new C_Item());
		}
		return mail;
	}

	/// <summary>
	/// The panel is given the same C_Mail objects the test holds, so the status checks read the
	/// changes the panel makes to them.
	/// </summary>
	static MailBoxPanel MailBox(params C_Mail[] mails)
	{
		MailBoxPanel box = new GameObject("theMailBoxPanel").AddComponent<MailBoxPanel>();
		C_MailList list = new C_MailList();
		list.mailList.AddRange(mails);
		box.ApplyInfo(list);
		return box;
	}

	[Fact]
	public void MailboxClaimAllMarksAttachmentsClaimedAndTheRestRead()
	{
		C_Mail unreadReward = Mail(1, (int)MAIL_STATUS_TYPE.Unread, 1);
		C_Mail unreadText = Mail(2, (int)MAIL_STATUS_TYPE.Unread, 0);
		C_Mail readText = Mail(3, (int)MAIL_STATUS_TYPE.Readed, 0);
		// Claim all: a mail with an attachment becomes Gotten. Mails without one become Readed,
		// whether they were unread or already read.
		MailBox(unreadReward, unreadText, readText).OnOneBtnClaimRewardServerConfirmed();
		Assert.Equal((int)MAIL_STATUS_TYPE.Gotten, unreadReward.status);
		Assert.Equal((int)MAIL_STATUS_TYPE.Readed, unreadText.status);
		Assert.Equal((int)MAIL_STATUS_TYPE.Readed, readText.status);
	}

	[Fact]
	public void DeletingReadMailsKeepsUnreadOnesAndUnclaimedAttachments()
	{
		C_Mail unread = Mail(1, (int)MAIL_STATUS_TYPE.Unread, 0);
		C_Mail readWithReward = Mail(2, (int)MAIL_STATUS_TYPE.Readed, 1);
		C_Mail claimed = Mail(3, (int)MAIL_STATUS_TYPE.Gotten, 1);
		C_Mail readText = Mail(4, (int)MAIL_STATUS_TYPE.Readed, 0);
		MailBoxPanel box = MailBox(unread, readWithReward, claimed, readText);
		// Deleting read mail drops the read text mail and the claimed mail. It keeps the unread
		// mail and the read one whose attachment is still unclaimed, in their original order.
		box.OnDeleteAllReadMailBtnServerConfirmed();
		Assert.Equal(new[] { "mail1", "mail2" }, box.thePropRoot.customPropList.Select(p => p.GetComponent<MailBoxMailProp>().titleLabel.text));
	}

	[Fact]
	public void MailClaimAnswerChangesOnlyTheClaimedMailAndOnlyOnSuccess()
	{
		C_Mail first = Mail(1, (int)MAIL_STATUS_TYPE.Readed, 1);
		C_Mail second = Mail(2, (int)MAIL_STATUS_TYPE.Readed, 1);
		MailBoxPanel box = MailBox(first, second);
		// A result of 1 leaves the mail unchanged. Only result 0 marks it Gotten, and only the
		// mail whose id matches.
		box.UpdateMailPropStatusAfterClaimReward(new C_MailGottenResult { result = 1, mailId = 1 });
		Assert.Equal((int)MAIL_STATUS_TYPE.Readed, first.status);
		box.UpdateMailPropStatusAfterClaimReward(new C_MailGottenResult { result = 0, mailId = 1 });
		Assert.Equal((int)MAIL_STATUS_TYPE.Gotten, first.status);
		Assert.Equal((int)MAIL_STATUS_TYPE.Readed, second.status);
	}

	/// <summary>
	/// A task row with a fixed "task" description and no rewards. `onClaim` is the callback the row
	/// calls when its claim button is pressed.
	/// </summary>
	static TargetProgressProp Goal(double current, double max, bool gotten, System.Action onClaim)
	{
		TargetProgressProp row = new GameObject("Prop").AddComponent<TargetProgressProp>();
		row.ApplyInfo("task", current, max, new List<C_Item>(), gotten, onClaim);
		return row;
	}

	[Fact]
	public void TaskRowOffersItsClaimOnlyWhenReachedAndNotYetClaimed()
	{
		TargetProgressProp open = Goal(1, 3, false, null);
		Assert.Equal("1/3", open.progressLabel.text);
		// The flags are, in order, claim button, not-achieved button and claimed mark: exactly one
		// of them is shown in each state.
		Assert.Equal(new[] { false, true, false }, new[] { open.claimRewardBtn.activeSelf, open.notAchievedBtn.activeSelf, open.claimedMark.activeSelf });

		TargetProgressProp over = Goal(5, 3, false, null);
		// Progress past the goal is shown capped at the max: 5 of 3 reads "3/3", and the row can
		// be claimed.
		Assert.Equal("3/3", over.progressLabel.text);
		Assert.Equal(new[] { true, false, false }, new[] { over.claimRewardBtn.activeSelf, over.notAchievedBtn.activeSelf, over.claimedMark.activeSelf });

		TargetProgressProp claimed = Goal(3, 3, true, null);
		Assert.Equal(new[] { false, false, true }, new[] { claimed.claimRewardBtn.activeSelf, claimed.notAchievedBtn.activeSelf, claimed.claimedMark.activeSelf });
	}

	[Fact]
	public void OnlyTheTaskRowThatClaimedTurnsClaimedOnTheAnswer()
	{
		int claims = 0;
		TargetProgressProp asking = Goal(3, 3, false, delegate { claims++; });
		TargetProgressProp other = Goal(3, 3, false, delegate { claims++; });
		// Only this row is clicked, so only its callback runs and only it is waiting for the
		// answer.
		asking.OnClaimRewardBtnClicked();
		Assert.True(asking.OnServerConfirmed());
		// A confirm reaching a row that never asked returns false and leaves it claimable, so one
		// answer cannot mark every row claimed.
		Assert.False(other.OnServerConfirmed());
		Assert.Equal(1, claims);
		Assert.True(asking.claimedMark.activeSelf);
		Assert.True(other.claimRewardBtn.activeSelf);
	}

	[Fact]
	public void AchievementsListReadyRewardsFirstThenOpenOnesThenClaimed()
	{
		C_AchievementInfo info = new C_AchievementInfo();
		info.achievementList.Add(new C_AchievementItem { id = 1, description = "claimed", currentNum = 1, maxNum = 1, rewardGotten = true, reward = new List<C_Item>() });
		info.achievementList.Add(new C_AchievementItem { id = 2, description = "open", currentNum = 0, maxNum = 5, reward = new List<C_Item>() });
		info.achievementList.Add(new C_AchievementItem { id = 3, description = "ready", currentNum = 2, maxNum = 2, reward = new List<C_Item>() });
		info.achievementList.Add(new C_AchievementItem { id = 4, description = "open too", currentNum = 1, maxNum = 5, reward = new List<C_Item>() });
		AchievementPanel panel = new GameObject("theAchievementPanel").AddComponent<AchievementPanel>();
		panel.ApplyInfo(info);
		// Ready rows come first, then the open ones in their input order (2 before 4), then
		// claimed rows, whatever order they arrived in.
		Assert.Equal(new[] { "ready", "open", "open too", "claimed" }, panel.thePropRoot.customPropList.Select(p => p.GetComponent<TargetProgressProp>().descriptionLabel.text));
	}

	static C_ReceiveChatContentResponse Chat(int tab, string content, long time)
	{
		return new C_ReceiveChatContentResponse { tabId = tab, playerName = "P", content = content, sendTime = time };
	}

	[Fact]
	public void ChatKeepsEachTabInTimeOrderAndItsLatestThirty()
	{
		// Tab 1 is stored in chatContentList[0] and tab 2 in [1]. Lines are put in sendTime order,
		// not arrival order.
		GameData.Instance.Handle_ChatContent(Chat(1, "late", 300));
		GameData.Instance.Handle_ChatContent(Chat(1, "early", 100));
		// This line has the same time as "early" and arrived after it, so it is placed after it:
		// equal times keep their arrival order.
		GameData.Instance.Handle_ChatContent(Chat(1, "same time, after", 100));
		GameData.Instance.Handle_ChatContent(Chat(2, "guild", 50));
		Assert.Equal(new[] { "early", "same time, after", "late" }, GameData.Instance.chatContentList[0].Select(c => c.content));
		Assert.Equal(new[] { "guild" }, GameData.Instance.chatContentList[1].Select(c => c.content));

		// Thirty more world lines at times 1000 to 1029 bring the tab to 33. Only the latest 30
		// are kept, so the three earlier lines drop and "new0" becomes the oldest.
		for (int i = 0; i < 30; i++)
		{
			GameData.Instance.Handle_ChatContent(Chat(1, "new" + i, 1000 + i));
		}
		List<C_ChatContent> world = GameData.Instance.chatContentList[0];
		Assert.Equal(30, world.Count);
		Assert.Equal("new0", world[0].content);
		Assert.Equal("new29", world[29].content);
	}
}
