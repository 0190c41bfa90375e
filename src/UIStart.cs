using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The login screen of the start scene. It asks NetworkSys for the server list, shows the chosen
/// server and account through LoginPartPanel, and hands the chosen server to GameMain to enter;
/// a new player names the character through CreateCharPanel. The part panels and the message box
/// are set in the scene; GameMain, NetworkSys and the part panels call back through instance.
/// </summary>
public class UIStart : MonoBehaviour
{
	public static UIStart instance;

	public LoginPartPanel loginPartPanel;
	public ServerPartPanel serverPartPanel;
	public AccountPartPanel accountPartPanel;
	public RegisterPartPanel registerPartPanel;
	public BindingPartPanel bindingPartPanel;
	public CreateCharPanel createCharPanel;
	public GeneralPopUpPanel popUpPanel;
	public WaitingServerPanel waitingServerPanel;

	private List<SERVER_DATA> mServerList;
	private string mAccount;
	private string mPassword;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		loginPartPanel.gameObject.SetActive(false);
		serverPartPanel.gameObject.SetActive(false);
		accountPartPanel.gameObject.SetActive(false);
		registerPartPanel.gameObject.SetActive(false);
		bindingPartPanel.gameObject.SetActive(false);
		createCharPanel.gameObject.SetActive(false);
		popUpPanel.gameObject.SetActive(false);
		waitingServerPanel.gameObject.SetActive(false);

		// The account saved by the account, register and binding panels is used again.
		GameMain.mAccountType = PlayerPrefs.GetInt("AccountType", GameMain.mAccountType);
		mAccount = PlayerPrefs.GetString("Account", string.Empty);
		mPassword = PlayerPrefs.GetString("Password", string.Empty);
		GameMain.instance.SetLoginInfo(GameMain.mAccountType, mAccount, mPassword);

		GameMain.instance.PlayLoginMusic();

		RequestServerList();
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	private void RequestServerList()
	{
		BeginWaitForServer();
		NetworkSys.instance.StartLoginManager();
	}

	/// <summary>
	/// The servers this device entered before, as LoginPartPanel and ServerPartPanel read them:
	/// server ids joined by ':'.
	/// </summary>
	private string GetUsedServers()
	{
		int serverID = GameMain.instance.GetCommonServerID();
		return serverID > 0 ? serverID.ToString() : string.Empty;
	}

	public void BeginWaitForServer()
	{
		waitingServerPanel.Show();
	}

	public void EndWaitForServer()
	{
		waitingServerPanel.Hide();
	}

	#region From the HTTP login and the game server

	public void ReceiveServersOK(string notice, List<SERVER_DATA> serverList)
	{
		EndWaitForServer();

		mServerList = serverList;

		loginPartPanel.gameObject.SetActive(true);
		loginPartPanel.Init(serverList, GetUsedServers(), GameMain.mAccountType, mAccount, mPassword);

		if (!string.IsNullOrEmpty(notice))
		{
			popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), notice);
		}
	}

	/// <summary>
	/// The server list could not be had; closing the message asks again.
	/// </summary>
	public void ReceiveLoginError(string errorMsg)
	{
		EndWaitForServer();
		popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.登录失败), errorMsg);
		popUpPanel.RegisterClickEvent(RequestServerList);
	}

	public void ReceiveEnterError(string errorMsg)
	{
		EndWaitForServer();
		popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), errorMsg);
	}

	/// <summary>
	/// The game server took the login; the login data follows and GameMain loads the main scene.
	/// </summary>
	public void ReceiveEnterSuccess(int accountType)
	{
		GameMain.mAccountType = accountType;
		PlayerPrefs.SetInt("AccountType", accountType);
	}

	/// <summary>
	/// The account has no character on this server yet: the player names one.
	/// </summary>
	public void ReceiveNoChar()
	{
		EndWaitForServer();
		loginPartPanel.gameObject.SetActive(false);
		createCharPanel.gameObject.SetActive(true);
		createCharPanel.Init();
	}

	public void ReceiveCreateCharError()
	{
		EndWaitForServer();
		popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.玩家名重复));
	}

	public void ReceiveSDKLoginOK()
	{
		loginPartPanel.ReceiveSDKLoginOK();
	}

	#endregion

	#region From the part panels

	public void ReceiveOpenAccountPanel()
	{
		accountPartPanel.EnterPanel(GameMain.mAccountType, mAccount, mPassword, false);
	}

	public void ReceiveOpenServerList()
	{
		serverPartPanel.gameObject.SetActive(true);
		serverPartPanel.Init(mServerList, GetUsedServers());
	}

	public void ReceiveEnterGame(int serverID)
	{
		if (GameMain.instance.StartToEnter(serverID))
		{
			BeginWaitForServer();
		}
	}

	public void ReceiveSetAccountOK(string account, string password)
	{
		mAccount = account;
		mPassword = password;

		GameMain.mAccountType = (int)AccountType.Project_L;
		PlayerPrefs.SetInt("AccountType", GameMain.mAccountType);
		PlayerPrefs.SetString("Account", account);
		PlayerPrefs.SetString("Password", password);

		GameMain.instance.SetLoginInfo(GameMain.mAccountType, account, password);
		loginPartPanel.ReceiveSetAccount(account, password);
	}

	public void ReceiveBindingSuccess(string account, string password)
	{
		ReceiveSetAccountOK(account, password);
	}

	public void ReceiveLogoutVistor()
	{
		mAccount = string.Empty;
		mPassword = string.Empty;

		GameMain.mAccountType = (int)AccountType.Guest;
		PlayerPrefs.SetInt("AccountType", GameMain.mAccountType);
		PlayerPrefs.SetString("Account", string.Empty);
		PlayerPrefs.SetString("Password", string.Empty);

		GameMain.instance.SetLoginInfo(GameMain.mAccountType, mAccount, mPassword);
		loginPartPanel.ReceiveLogoutVistor();
	}

	/// <summary>
	/// Names of 3 to 7 characters without filtered words go to the server; a taken name comes back
	/// as ReceiveCreateCharError.
	/// </summary>
	public void ReceiveCreateChar(string name, bool isMale)
	{
		if (string.IsNullOrEmpty(name) || name.Length < 3 || name.Length > 7)
		{
			popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.玩家名长度限制在3_7));
			return;
		}
		if (KeywordsFilterManager.Instance.FilterIllegalityWords(name) != name)
		{
			popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您的名字存在敏感字_请重新输入));
			return;
		}

		BeginWaitForServer();
		NetSender.instance.SEND_CREATE_CHAR(name, isMale);
	}

	#endregion
}
