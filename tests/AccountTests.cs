using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// The start screen's account jobs. The CX channel's sign-in SDK is a plain stand-in: the
// enter button asks it to sign in, and the typed "send Global CX_LoginEvent" is its answer.
public class AccountTests
{
	const string Panel = "UIRoot/UIStart/";

	static readonly string[] RegisterPlayer01 =
	{
		"click UIRoot/UIStart/loginPartPanel OnLoginBtnClick",
		"click UIRoot/UIStart/accountPartPanel RegisterNewAccountBtnClicked",
		"type UIRoot/UIStart/registerPartPanel/AccountInput player01",
		"type UIRoot/UIStart/registerPartPanel/PasswordInput secret01",
		"type UIRoot/UIStart/registerPartPanel/RepeatPasswordInput secret01",
		"click UIRoot/UIStart/registerPartPanel OnRegisterBtnClicked",
		"wait 0.5",
	};

	static string[] Lines(params object[] parts)
	{
		return parts.SelectMany(p => p is string[] ? (string[])p : new[] { (string)p }).ToArray();
	}

	#region The jobs, played through the start program

	[Fact]
	public void RegisteringAnAccountSignsInWithItAndTheSameNameIsRefusedAfter()
	{
		string output = GameRun.Play(Lines(
			RegisterPlayer01,
			"screen",
			"click UIRoot/UIStart/popUpPanel OnCloseBtnClicked",
			"wait 0.5",
			"screen",
			RegisterPlayer01,
			"screen"));
		Assert.Contains(Panel + "popUpPanel/contentLabel  \"注册成功\"", GameRun.Screen(output, 1));
		string signedIn = GameRun.Screen(output, 2);
		Assert.Contains(Panel + "loginPartPanel/LoginBtnTips  \"已登录，点击更换账户\"", signedIn);
		Assert.Contains(Panel + "loginPartPanel/EnterBtnTips  \"进入游戏\"", signedIn);
		Assert.DoesNotContain("registerPartPanel", signedIn);
		Assert.Contains(Panel + "popUpPanel/contentLabel  \"账号已存在\"", GameRun.Screen(output, 3));
	}

	[Fact]
	public void LoggingInWithAnAccountChecksItsPassword()
	{
		string output = GameRun.Play(Lines(
			RegisterPlayer01,
			"click UIRoot/UIStart/popUpPanel OnCloseBtnClicked",
			"wait 0.5",
			"click UIRoot/UIStart/loginPartPanel OnLoginBtnClick",
			"screen",
			"type UIRoot/UIStart/accountPartPanel/PasswordInput wrong01",
			"click UIRoot/UIStart/accountPartPanel SaveAccountAndLoginBtnClicked",
			"wait 0.5",
			"send Global CX_LoginEvent tester",
			"wait 1.5",
			"screen",
			"click UIRoot/UIStart/popUpPanel OnCloseBtnClicked",
			"wait 0.5",
			"click UIRoot/UIStart/loginPartPanel OnLoginBtnClick",
			"type UIRoot/UIStart/accountPartPanel/PasswordInput secret01",
			"click UIRoot/UIStart/accountPartPanel SaveAccountAndLoginBtnClicked",
			"wait 1.5",
			"screen"));
		// The account panel offers the saved account.
		Assert.Contains(Panel + "accountPartPanel/AccountInput  input \"player01\"", GameRun.Screen(output, 1));
		Assert.Contains(Panel + "popUpPanel/contentLabel  \"帐号或密码错误\"", GameRun.Screen(output, 2));
		Assert.Contains(Panel + "createCharPanel/NameInput", GameRun.Screen(output, 3));
	}

	// The bind button sits in the account panel's guest-account part (account type 1, which this
	// channel's client never sets), so the line calls the panel's handler that button is bound to.
	[Fact]
	public void BindingAGuestMakesItAnAccountThatEnters()
	{
		string output = GameRun.Play(
			"wait 1",
			"screen",
			"click UIRoot/UIStart/loginPartPanel OnLoginBtnClick",
			"click UIRoot/UIStart/accountPartPanel OnBindAccountBtnClicked",
			"type UIRoot/UIStart/bindingPartPanel/AccountInput guest01",
			"type UIRoot/UIStart/bindingPartPanel/PasswordInput secret01",
			"type UIRoot/UIStart/bindingPartPanel/RepeatPasswordInput secret01",
			"click UIRoot/UIStart/bindingPartPanel OnBindingBtnClick",
			"wait 0.5",
			"screen",
			"click UIRoot/UIStart/popUpPanel OnCloseBtnClicked",
			"wait 0.5",
			"screen",
			"send Global CX_LoginEvent tester",
			"wait 1.5",
			"screen");
		Assert.Contains(Panel + "loginPartPanel/EnterBtnTips  \"游客登录\"", GameRun.Screen(output, 1));
		Assert.Contains(Panel + "popUpPanel/contentLabel  \"绑定成功\"", GameRun.Screen(output, 2));
		Assert.Contains(Panel + "loginPartPanel/EnterBtnTips  \"进入游戏\"", GameRun.Screen(output, 3));
		Assert.Contains(Panel + "createCharPanel/NameInput", GameRun.Screen(output, 4));
	}

	[Fact]
	public void ChoosingAnotherServerEntersThatServer()
	{
		string output = GameRun.Play(
			"click UIRoot/UIStart/loginPartPanel OnServerBtnClick",
			"screen",
			"click \"UIRoot/UIStart/serverPartPanel/AllServerList/ServerItemPrefab(Clone)\" OnServerItemClick",
			"wait 0.5",
			"screen",
			"click UIRoot/UIStart/loginPartPanel OnEnterBtnClick",
			"send Global CX_LoginEvent tester",
			"type UIRoot/UIStart/createCharPanel/NameInput Hero1",
			"click UIRoot/UIStart/createCharPanel OnStartBtnClick",
			"wait 3");
		// The list holds every server after the offered first one, newest first.
		string list = GameRun.Screen(output, 1);
		Assert.Contains(Panel + "loginPartPanel/ServerName  \"S1(Local)\"", list);
		Assert.Contains(Panel + "serverPartPanel/AllServerList/ServerItemPrefab(Clone)/ServerName  \"S2(Local)\"", list);
		Assert.Contains(Panel + "serverPartPanel/AllServerList/ServerItemPrefab(Clone)/ServerName  \"S1(Local)\"", list);
		string chosen = GameRun.Screen(output, 2);
		Assert.Contains(Panel + "loginPartPanel/ServerName  \"S2(Local)\"", chosen);
		Assert.DoesNotContain("serverPartPanel", chosen);
		// The entered player is told the server it is on.
		Assert.Contains("ServerID = 2 ", output);
	}

	#endregion

	#region The rules they rest on

	// The register panel's checks, in order: account, password, the repeat, then length and letters.
	[Theory]
	[InlineData("", "secret01", "secret01", "请输入帐号")]
	[InlineData("player01", "", "", "请输入密码")]
	[InlineData("player01", "secret01", "secret02", "密码不一致")]
	[InlineData("abc", "secret01", "secret01", "账号密码不符合规则")]
	[InlineData("player 01", "secret01", "secret01", "账号密码不符合规则")]
	[InlineData("player_01.x-y", "secret01", "secret01", null)]
	public void RegisterChecksTheNameAndPasswordBeforeAsking(string account, string password, string repeat, string message)
	{
		Engine.Reset();
		new GameObject("Global").AddComponent<GameMain>();
		UIStart start = new GameObject("UIStart").AddComponent<UIStart>();
		start.popUpPanel.gameObject.SetActive(false);
		RegisterPartPanel panel = new GameObject("registerPartPanel").AddComponent<RegisterPartPanel>();
		panel.EnterPanel(string.Empty, string.Empty, true);
		panel.AccountInput.value = account;
		panel.PasswordInput.value = password;
		panel.RepeatPasswordInput.value = repeat;
		// A passed check asks the login server; none answers here.
		string saved = GameDefine.REGISTER_ADDRESS;
		GameDefine.REGISTER_ADDRESS = "http://127.0.0.1:9/register/tryRegister";
		try
		{
			panel.OnRegisterBtnClicked();
		}
		finally
		{
			GameDefine.REGISTER_ADDRESS = saved;
		}

		Assert.Equal(message != null, start.popUpPanel.gameObject.activeSelf);
		if (message != null)
		{
			Assert.Equal(message, start.popUpPanel.contentLabel.text);
		}
		if (message == "账号密码不符合规则")
		{
			// A refused name or password empties the fields to type again.
			Assert.Equal("", panel.AccountInput.value + panel.PasswordInput.value + panel.RepeatPasswordInput.value);
		}
	}

	// The login server's answer to the server-list request, served once from a loopback listener,
	// reaches the start screen as NetworkSys reads it.
	static UIStart StartScreenAfterLoginReply(string reply)
	{
		Engine.Reset();
		HttpListener listener = null;
		string address = "http://127.0.0.1:9/projectg_login/pc";
		if (reply != null)
		{
			int port = GameRun.FreePort();
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			address = "http://127.0.0.1:" + port + "/projectg_login/pc";
			listener.GetContextAsync().ContinueWith(t =>
			{
				byte[] body = Encoding.UTF8.GetBytes(reply);
				t.Result.Response.OutputStream.Write(body, 0, body.Length);
				t.Result.Response.Close();
			});
		}
		string saved = GameDefine.LOGIN_ADDRESS;
		string savedCollect = GameDefine.COLLECT_ADDRESS;
		GameDefine.LOGIN_ADDRESS = address;
		// The device report that follows a server list goes nowhere.
		GameDefine.COLLECT_ADDRESS = "http://127.0.0.1:9/projectg_info";
		try
		{
			GameObject global = new GameObject("Global");
			global.AddComponent<GameMain>();
			global.AddComponent<NetworkSys>();
			GameObject root = new GameObject("UIRoot");
			GameObject startGO = new GameObject("UIStart");
			startGO.transform.SetParent(root.transform, false);
			UIStart start = startGO.AddComponent<UIStart>();
			DateTime deadline = DateTime.UtcNow.AddSeconds(5);
			do
			{
				Engine.RunFrame(0.033f);
				Thread.Sleep(5);
			}
			while (!start.popUpPanel.gameObject.activeSelf && !start.loginPartPanel.gameObject.activeSelf && DateTime.UtcNow < deadline);
			return start;
		}
		finally
		{
			GameDefine.LOGIN_ADDRESS = saved;
			GameDefine.COLLECT_ADDRESS = savedCollect;
			if (listener != null) listener.Close();
		}
	}

	[Fact]
	public void TheServerListOffersItsFirstServerAndShowsTheNotice()
	{
		UIStart start = StartScreenAfterLoginReply("{\"result\":0,\"notice\":\"Welcome\",\"servers\":["
			+ "{\"serverid\":\"7\",\"serverip\":\"127.0.0.1\",\"serverport\":1,\"servername\":\"S7\",\"serverstatus\":\"1\",\"servermessage\":\"\"},"
			+ "{\"serverid\":\"8\",\"serverip\":\"127.0.0.1\",\"serverport\":1,\"servername\":\"S8\",\"serverstatus\":\"3\",\"servermessage\":\"\"}]}");
		Assert.True(start.loginPartPanel.gameObject.activeSelf);
		Assert.Equal("S7", start.loginPartPanel.ServerName.text);
		// Status 1 is a full server.
		Assert.Equal("bao", start.loginPartPanel.ServerState.spriteName);
		Assert.Equal("Welcome", start.popUpPanel.contentLabel.text);
	}

	// A refused request: the login server's error code, or no answer at all, becomes the message of
	// the "login failed" box (NetworkSys.SendLoginErrorMsg's number, worded by GameMain). GameMain
	// words only numbers 1 and 2, so the partner id and version errors (3 and 4) show an empty text.
	[Theory]
	[InlineData("{\"result\":1,\"error\":2}", "服务器维护中")]
	[InlineData("{\"result\":1,\"error\":4}", "服务器维护中")]
	[InlineData("{\"result\":1,\"error\":9}", "服务器维护中")]
	[InlineData("{\"result\":1,\"error\":1}", "")]
	[InlineData("{\"result\":1,\"error\":3}", "")]
	[InlineData(null, "服务器维护中")]
	public void ALoginServerErrorShowsItsMessage(string reply, string message)
	{
		UIStart start = StartScreenAfterLoginReply(reply);
		Assert.False(start.loginPartPanel.gameObject.activeSelf);
		Assert.True(start.popUpPanel.gameObject.activeSelf);
		Assert.Equal("登录失败", start.popUpPanel.titleLabel.text);
		Assert.Equal(message, start.popUpPanel.contentLabel.text);
	}

	[Fact]
	public void ANewClientVersionAsksForTheUpdate()
	{
		UIStart start = StartScreenAfterLoginReply("{\"result\":1,\"error\":5,\"url\":\"http://example.invalid/new.apk\"}");
		Assert.Equal("版本升级", start.popUpPanel.titleLabel.text);
		Assert.Equal("请更新至最新游戏版本", start.popUpPanel.contentLabel.text);
	}

	[Fact]
	public void NoNetworkIsTold()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		try
		{
			UIStart start = StartScreenAfterLoginReply(null);
			Assert.Equal("网络异常", start.popUpPanel.contentLabel.text);
		}
		finally
		{
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
	}

	#endregion
}
