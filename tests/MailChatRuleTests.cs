using System.Text.Json.Nodes;
using Xunit;

// The mail count, claiming all mails, the world chat's cost, the daily tasks' vitality
// and VIP experience (none: it comes from recharge alone), as the client reads them.
public class MailChatRuleTests
{
	[Fact]
	public void MailCountChatCostVitalityAndVipExperienceReachTheirScreens()
	{
		string output = GameRun.FromMainScreenAs(GameRun.PlayerFile(p =>
			{
				p["items"]["50012"] = 1;
				p["mails"].AsArray().Add(JsonNode.Parse("{ \"title\": \"公告\", \"content\": \"维护\" }"));
			}),
			"screen",
			"click UIMain/mailBtn",
			"click UIMain/theMailBoxPanel/thePropRoot/Prop0",
			"wait 1",
			"screen",
			"click UIMain/theMailDetailPanel OnReturnBtnClicked",
			"click UIMain/theMailBoxPanel/thePropRoot/Prop1",
			"wait 1",
			"screen",
			"click UIMain/theMailDetailPanel OnReturnBtnClicked",
			"click UIMain/theMailBoxPanel OnOneBtnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theMailBoxPanel OnReturnBtnClicked",
			// One horn for the first world message, the 20 diamonds offered for the second.
			"click UIMain/chatBtn",
			"type UIMain/theChatPanel/theInput hello",
			"click UIMain/theChatPanel OnSendBtnClick",
			"wait 1",
			"type UIMain/theChatPanel/theInput again",
			"click UIMain/theChatPanel OnSendBtnClick",
			"click UIMain/thePopUpPanel OnConfirmBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/dailyTaskBtn",
			"click UIMain/theDailyTaskListPanel/thePropRoot/Prop0 OnClaimRewardBtnClicked",
			"wait 1",
			"screen",
			"click UIMain/theDailyTaskListPanel OnReturnBtnClicked",
			"click UIMain/rechargeBtn",
			"wait 0.5",
			"screen");
		Assert.Contains("UIMain/singleAlertMark_Mail/alertNumLabel  \"2\"", GameRun.Screen(output, 1));
		// The first mail's rewards show no exchange count; the text-only mail shows no rewards.
		Assert.Contains("rewardPropRoot/Prop0/theGeneralItem/generalItemNumLabel  \"1,000\"", GameRun.Screen(output, 2));
		Assert.DoesNotContain("exchangeItemCountLabel", GameRun.Screen(output, 2));
		Assert.Contains("UIMain/theMailDetailPanel/contentLabel  \"维护\"", GameRun.Screen(output, 3));
		Assert.DoesNotContain("rewardPropRoot", GameRun.Screen(output, 3));
		// The mails read, their count is gone; claiming all shows the first's 1,000 gold and 50
		// diamonds.
		string mailbox = GameRun.Screen(output, 4);
		Assert.DoesNotContain("singleAlertMark_Mail", mailbox);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"金币 x1,000\"", mailbox);
		Assert.Contains("UIMain/theAttributeChangeManager/singleLinePrefab(Clone)  \"钻石 x50\"", mailbox);
		Assert.Equal(350, GameRun.Number(mailbox, "UIMain/crystalLabel"));
		string chat = GameRun.Screen(output, 5);
		Assert.Contains("UIMain/theChatPanel/HaveNumLabel  \"0\"", chat);
		Assert.Contains("Hero1[-]：again\"", chat);
		Assert.Equal(330, GameRun.Number(chat, "UIMain/crystalLabel"));
		// The login task's 10 vitality and no VIP experience (of VIP 1's 60).
		Assert.Contains("UIMain/theDailyTaskListPanel/vitalityLabel  \"10\"", GameRun.Screen(output, 6));
		Assert.Contains("UIMain/theRechargePanel/vipExpProgress  \"0/60\"", GameRun.Screen(output, 7));
		Assert.DoesNotContain("Exception", output);
	}
}
