using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;
using m;

#if UNITY_IPHONE
using UnityEngine.iOS;
#endif

public class GameMain : MonoBehaviour
{
	protected static GameMain sInstance;
	
	[HideInInspector]
	public List<AnimationClip> MasterAnimList_Male;//资源文件动画 男

	[HideInInspector]
	public List<AnimationClip> MasterAnimList_Female;//资源文件动画 女
	
	//背景音乐
	public AudioSource bgmAudioSource;
	public AudioClip[] bgmLoading;
	public AudioClip bgmLogin;
	public AudioClip bgmMain;
	public AudioClip bgmBattle;

	// current account
	public static int mAccountType = 0;

	public int mServerID;

	// Enter State
	public ENTER_STATE EnterState;

	// Login Type
	public LOGIN_TYPE LoginType;
	
	// login data flag;
	protected int mLoginDataFlag;

	protected static string mAccount = string.Empty;
	protected static string mPassword = string.Empty;
	protected static string mSessionID = string.Empty;
	protected static string mUserName = string.Empty;
	protected string mUserType = string.Empty;
	protected string mExtraStr = string.Empty;
	
	protected string mAccessToken = string.Empty;
	protected string mPayToken = string.Empty;
	protected string mPf = string.Empty;
	protected string mPfKey = string.Empty;
	protected string mPurchaseOrderID = string.Empty;

	protected string goodsName = string.Empty;

	protected string mUpdateUrl;

	protected bool mIsSDKLogin = false;

	// network state
	NETEX_STATE mNetExState;
	SOCKETEX_STATE mSocketState;

	const float NETWORK_CHECK_TIME = 5.0f;
	const float NETWORK_CONFIRM_TIME = 8.0f;
	const float NETWORK_DESIDE_TIME = 3.0f;
	const float SOCKET_ERROR_TIME = 1.0f;

	int mServerTestKey = 0;
	float mNetTimer = 0.0f;
	float mSocketTimer = 0.0f;
	int mDisconnectReason;


	public float MusicVolume = 1.0f;
	public float SEVolume = 1.0f;
	
	// relogin state
	RELOGIN_STATE mReloginState;
	
	int RMB_GoodsID = 0;
	float goodsPrice = 0;
	double virtualCurrencyAmount = 0;
	
	public static GameMain instance
	{
		get { return GameMain.sInstance; }
	}

	class NEW_CONFIG
	{
		public MonsterConfig[] MonsterConfig;
		public ProfixConfig[] ProfixConfig;
		public AltarConfig[] AltarConfig;
		public ChestConfig[] ChestConfig;
		public BossConfig[] BossConfig;
		public ItemConfig[] ItemConfig;
		public GiftConfig[] GiftConfig;
		public AccessConfig[] AccessConfig;
		public EquipmentConfig[] EquipmnetConfig;
		public EntPSkillConfig[] EntPSkillConfig;
		public EntASkillConfig[] EntASkillConfig;
		public TriggerConfig[] TriggerConfig;
		public MosASkillConfig[] MosASkilConfig;
		public MosPSkillConfig[] MosPSkillConfig;
		public StageRankConfig[] StageRankConfig;
		public BigStageConfig[] BigStageConfig;
		public SmallStageConfig[] SmallStageConfig;
		public DifficultyConfig[] DifficultyConfig;
		public ExpConfig[] ExpConfig;
		public RebornConfig[] RebornConfig;
		public LvRaiseAttributeBonusConfig[] LvRaiseAttributeBonusConfig;
		public ExpDecayConfig[] ExpDecayConfig;
		public TalentConfig[] TalentConfig;
		public TalentCreateConfig[] TalentCreateConfig;
		public TalentLevelConfig[] TalentLevelConfig;
		public ErrorCodeConfig[] ErrorCodeConfig;
		public GuildRankConfig[] GuildRankConfig;
		public GuildBossMarkConfig[] GuildBossMarkConfig;
		public GuildContributionConfig[] GuildContributionConfig;
		public GuildBossRankConfig[] GuildBossRankConfig;
	}
	
	void Awake()
	{
		sInstance = this;
		if ( ChannelInitCheck() )
		{
			Debug.LogError("ChannelInitCheck() true");
			// keep the manager object alive
			DontDestroyOnLoad(gameObject);

			GameSysInfo.Init();
			ConfigInit();
		}
		else
		{
			Debug.LogError("ChannelInitCheck() false");
		}
	}

	// Use this for initialization
	void Start ()
	{
		ChannelInit();

		mIsSDKLogin = mLIEBSDKIsLogin;
		
		// disable screen dimming
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if ( !GameDefine.assetbundleMode )
		{
			return;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		ReceiveKeyDown();

		EnterStateUpate();
	
		NetworkStateUpdate();
		SocketStateUpdate();
	}
	private static bool isConfigInit = false;
	void ConfigInit()
	{
		if ( isConfigInit ) return ;
		isConfigInit = true;
		
		LSCManager.Init();
		
		//优先加载配置表
		UnlockConfigManager.Init();
		GStringUnitConfigManager.Init();
		ProfixConfigManager.Init();
		StageConfigManager.Init();
		StageRankConfigManager.Init();
		MosASkillConfigManager.Init();
		TriggerConfigManager.Init();
		EquipmentConfigManger.Init();
		ItemConfigManager.Init();
		PlayerEXPConfigManager.Init();
		RetinueConfigManger.Init();
		RetinueSkillConfigManager.Init();
		TalentConfigManger.Init();
		SkillParticleConfigManager.Init();
		SecretPlaceInfoConfigManager.Init();
		BossConfigManager.Init();
		MonsterConfigManager.Init();
		DifficultyConfigManager.Init();
		ErrorCodeConfigManager.Init();
		MiningConfigManager.Init();
		NewbieConfigManager.Init();
		GuideConfigManager.Init();
		FixSoulConfigManager.Init();
		MysteryCaveConfigManager.Init();
		BlackMarketConfigManager.Init();
		RechargeConfigManager.Init();
		StarMarkAndResonanceConfigManager.Init();
		TipsConfigManager.Init();
		LadderRewardConfigManager.Init();
		SkillRewardConfigManager.Init();
		ArenaRewardConfigManager.Init();
		NameConfigManager.Init();
		KeywordsFilterManager.Instance.InitData();
		GuildConfigManager.Init();
		EquipmentSourceConfigManager.Init();
		AptitudeStringConfigManager.Init();
		RuleAndRealmConfigManager.Init();
		SurvivorConfigManager.Init();
		SurvivorRewardConfigManager.Init();
		MineConfigManager.Init();
		PreachingConfigManager.Init();
		DeityConfigManager.Init();
		
		if ( GameDefine.assetbundleMode )
		{
			AssetBundleMgr.Init();
		}

		MusicVolume = PlayerPrefs.GetFloat("MusicVolume" , MusicVolume);
		SEVolume = PlayerPrefs.GetFloat("Sound" , SEVolume);

		ApplyMusicVolume();
		ApplySEVolume();
	}

	public void DisposeNewConfig(string json)
	{
		if ( !string.IsNullOrEmpty( json ) )
		{
			NEW_CONFIG config = LitJson.JsonMapper.ToObject<NEW_CONFIG>(json);

			MonsterConfigManager.ReceiveNewData(config.MonsterConfig, config.AltarConfig, config.ChestConfig);
			ProfixConfigManager.ReceiveNewData(config.ProfixConfig);
			BossConfigManager.ReceiveNewData(config.BossConfig);
			ItemConfigManager.ReceiveNewData(config.ItemConfig , config.GiftConfig , config.AccessConfig);
			EquipmentConfigManger.ReceiveNewData(config.EquipmnetConfig);
			RetinueSkillConfigManager.ReceiveNewData(config.EntASkillConfig , config.EntPSkillConfig);
			TriggerConfigManager.ReceiveNewData(config.TriggerConfig);
			MosASkillConfigManager.ReceiveNewData(config.MosASkilConfig , config.MosPSkillConfig);
			StageRankConfigManager.ReceiveNewData(config.StageRankConfig);
			StageConfigManager.ReceiveNewData(config.BigStageConfig , config.SmallStageConfig);
			DifficultyConfigManager.ReceiveNewData(config.DifficultyConfig);
			PlayerEXPConfigManager.ReceiveNewData(config.ExpConfig, config.RebornConfig, config.LvRaiseAttributeBonusConfig, config.ExpDecayConfig);
			TalentConfigManger.ReceiveNewData(config.TalentConfig, config.TalentCreateConfig, config.TalentLevelConfig);
			ErrorCodeConfigManager.ReceiveNewData(config.ErrorCodeConfig);
			GuildConfigManager.ReceiveNewData(config.GuildRankConfig, config.GuildBossMarkConfig, config.GuildContributionConfig, config.GuildBossRankConfig);
		}
	}

	public int GetCommonServerID()
	{
		if ( PlayerPrefs.HasKey( "ServerID" ) )
		{
			return PlayerPrefs.GetInt( "ServerID" );
		}
		else
		{
			return -1;
		}
	}

	public void SetCommonServerID()
	{
		PlayerPrefs.SetInt( "ServerID", GameDefine.SERVER_ID );
	}

	public void SetLoginInfo( int accountType, string account, string password )
	{
		mAccountType = accountType;
		mAccount	= account;
		mPassword	= password;
	}

    public bool StartToEnter(int serverID)
    {
		if ( GetChannelIsLogined() )
		{
	        mServerID = serverID;
			mSessionID = serverID.ToString();
			
			NetworkSys.instance.SetAccountPassword( mAccountType, mAccount, mPassword, mUserName, mUserType, mSessionID, mExtraStr );
        	
	        LoginType = LOGIN_TYPE.Login;
	        ChangeEnterState(ENTER_STATE.StartState);
			
			return true;
		}
		
		SetChannelLogin();
		
		return false;
    }

	public void StartToEnter()
	{
		LoginType = LOGIN_TYPE.Login;
        ChangeEnterState(ENTER_STATE.StartState);
	}

	void ChangeEnterState(ENTER_STATE targetState)
	{
		EnterState = targetState;
		switch (EnterState)
		{
			case ENTER_STATE.ReadyState:
				break;
			case ENTER_STATE.StartState:
				mLoginDataFlag = 0;
				break;
			case ENTER_STATE.ConnectState:
                NetworkSys.instance.ConnectGameServer(mServerID);
                break;
			case ENTER_STATE.LoginState:
				break;
			case ENTER_STATE.NoCharState:
				LoginType = LOGIN_TYPE.CreateChar;
				ChangeEnterState( ENTER_STATE.FinishState );
				StartNetwork();
				break;
			case ENTER_STATE.EnterGameState:
				ChangeEnterState( ENTER_STATE.LoginDataState );
				break;
			case ENTER_STATE.LoginDataState:
				mLoginDataFlag = 0;
				break;
			case ENTER_STATE.LoignSuccessState:
				SetCommonServerID();
				
				if ( LoginType == LOGIN_TYPE.OpenLogin )
				{
					StartNetwork();
				}
				else
				{	
					LoginType = LOGIN_TYPE.Login;
				}
				
				EnterSuccessToEnterScene();
				ChangeEnterState( ENTER_STATE.FinishState );
				break;
			case ENTER_STATE.FinishState:
				ChangeEnterState( ENTER_STATE.ReadyState );
				break;
		}
	}

	void EnterStateUpate()
	{
		switch (EnterState)
		{
			case ENTER_STATE.ReadyState:
				break;
			case ENTER_STATE.StartState:
				ChangeEnterState(ENTER_STATE.ConnectState);
				break;
			case ENTER_STATE.ConnectState:
				break;
			case ENTER_STATE.FinishState:
				break;
		}
	}

	// back to login
	public void ExitToLogin()
	{
	}
	
	void EnterSuccessToEnterScene()
	{
		QueryPurchase();
		QueryPrice();
		
		SetSDKToolTips( true );
		
		SetChannelPlayerInfo();
		
		// load main scene
		LoadingManager.Instance.StartLoadMainScene();
	}

	// return is from net
	public void ReceiveEnterStateChange(ENTER_STATE targetState)
	{
		ChangeEnterState(targetState);
	}
	
	// 获取了服务器列表
	public void ReceiveServerList( string notice, List<SERVER_DATA> serverList )
	{
		UIStart.instance.ReceiveServersOK( notice, serverList );
	}

	// 获得了登录成功的反馈
	void ReceiveLoginSuccess()
	{
	}
	
	void ReceiveSessionExpired()
	{
		if ( LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StartScene )
		{
			SetChannelLogin();
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.登录失败) );
		}
	}
	
	public void ReceiveLoginErrorMsg(int errorMsg)
	{
		string errStr = string.Empty;
		
		switch ( errorMsg )
		{
			case 1:
				errStr = LSCManager.GetLS(LSInfo.网络异常);
				break;
			case 2:
				errStr = LSCManager.GetLS(LSInfo.服务器维护中);
				break;
		}
		
		UIStart.instance.ReceiveLoginError(errStr);
	}
	
	public void ReceiveNewVersionMsg(string url)
	{
		mUpdateUrl = url;
		
		UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS(LSInfo.版本升级) , LSCManager.GetLS(LSInfo.请更新至最新游戏版本) );
		UIStart.instance.popUpPanel.RegisterClickEvent( OpenVersionUpdate );
	}

	// 获得了进入的错误反馈
	public void ReceiveEnterErrorMsg(int errorMsg)
	{
		string errStr = string.Empty;
		
		switch ( errorMsg )
		{
			case 1:
				errStr = LSCManager.GetLS(LSInfo.帐号或密码错误);
				break;
			case 2:
				errStr = LSCManager.GetLS(LSInfo.登录失败);
				break;
			case 4:
				errStr = LSCManager.GetLS(LSInfo.该用户被封停_请联系客服);
				break;
			case 5:
				errStr = LSCManager.GetLS(LSInfo.服务器正在维护中);
				break;
		}
		
		ReceiveEnterErrorMsg(errStr);
	}

	public void ReceiveEnterErrorMsg(string errorMsg)
	{
		ChangeEnterState(ENTER_STATE.FinishState);

		if ( LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StartScene)
		{
			UIStart.instance.ReceiveEnterError(errorMsg);
		}
	}
	
	public void Handle_LoginError(int errorID)
	{
		mDisconnectReason = 7;
		
		switch ( errorID )
		{
			case -2:
			case -1:
				ReceiveSessionExpired();
				break;
			case -3:
				ReceiveEnterErrorMsg( 4 );
				break;
			case -4:
				ReceiveEnterErrorMsg( 1 );
				break;
			default:
				ReceiveEnterErrorMsg( 2 );
				break;
		}
	}
	
	public void Handle_Session(C_LogInUserInfo logInUserInfo)
	{
		mSessionID = logInUserInfo.session;
		
		SetChannelUserInfo( logInUserInfo.userInfoJson );
		
		UIStart.instance.ReceiveEnterSuccess( mAccountType );

		LoadingManager.Instance.ManualShowBlackScreen();
	}
	
	public void Handle_NoCharRet()
	{
		UIStart.instance.ReceiveNoChar();
		LoadingManager.Instance.ManualBlackScreenFadeOut();
	}
	
	public void Handle_EnterGameRet()
	{
	}
	
	public void Handle_ReceiveLoginData(int flag)
	{
		mLoginDataFlag |= flag;
		
		if ( mLoginDataFlag == 0x3FF )
		{
			ChangeEnterState(ENTER_STATE.LoignSuccessState);
		}
	}
	
	public void Handle_AAAlertRewardHalf()
	{
	}
	
	public void Handle_AAAlertRewardNone()
	{
	}
	
	public void OpenVersionUpdate()
	{
		Application.OpenURL( mUpdateUrl );
	}
	
	void StartNetwork()
	{
		ChangeNetworkState(NETEX_STATE.GoodState);
		ChangeSocketState(SOCKETEX_STATE.GoodState);
	}
	
	void NetworkStateUpdate()
	{
		switch ( mNetExState )
		{
			case NETEX_STATE.ReadyState:
				break;
			case NETEX_STATE.GoodState:
				mNetTimer += Time.deltaTime;
				
				if ( mNetTimer > NETWORK_CHECK_TIME )
				{
					// time out 1 ,try confirm
					ChangeNetworkState( NETEX_STATE.FindExState );
				}
				break;
			case NETEX_STATE.FindExState:
				mNetTimer += Time.deltaTime;
				
				if ( mNetTimer > NETWORK_CONFIRM_TIME )
				{
					// time out 2 ,it's error
					ChangeNetworkState( NETEX_STATE.ThinkExState );
				}
				break;
			case NETEX_STATE.ThinkExState:
				mNetTimer += Time.deltaTime;
				
				if ( mNetTimer > NETWORK_DESIDE_TIME )
				{
					ChangeNetworkState( NETEX_STATE.ConfirmExState );
				}
				break;
			case NETEX_STATE.ConfirmExState:
				break;
			case NETEX_STATE.ResumeNetState:
				break;
		}
	}
	
	void ChangeNetworkState( NETEX_STATE targetState )
	{
		mNetExState = targetState;
		switch ( mNetExState )
		{
			case NETEX_STATE.GoodState:
				mNetTimer = 0.0f;
				break;
			case NETEX_STATE.FindExState:
				mNetTimer = 0.0f;
				NetSender.instance.SEND_SERVER_TEST( mServerTestKey );
				break;
			case NETEX_STATE.ThinkExState:
				mNetTimer = 0.0f;
				break;
			case NETEX_STATE.ConfirmExState:
				StartRelogin();
				break;
			case NETEX_STATE.ResumeNetState:
				
				// network good now
				ChangeNetworkState( NETEX_STATE.GoodState );
				break;
		}
	}
	
	void CloseNetworkCheck()
	{
		ChangeNetworkState(NETEX_STATE.ReadyState);
	}
	
	void SocketStateUpdate()
	{
		switch ( mSocketState )
		{
			case SOCKETEX_STATE.GoodState:
				break;
			case SOCKETEX_STATE.SocketExState:
				mSocketTimer += Time.deltaTime;
				
				if ( mSocketTimer > SOCKET_ERROR_TIME )
				{
					ChangeSocketState( SOCKETEX_STATE.ConfirmExState );
				}
				break;
			case SOCKETEX_STATE.ConfirmExState:
				break;
		}
	}
	
	void ChangeSocketState( SOCKETEX_STATE targetState )
	{
		mSocketState = targetState;
		switch ( targetState )
		{
			case SOCKETEX_STATE.GoodState:
				mDisconnectReason = 0;
				break;
			case SOCKETEX_STATE.SocketExState:
				mSocketTimer = 0.0f;
				break;
			case SOCKETEX_STATE.ConfirmExState:
				switch ( mDisconnectReason )
				{
					case 1:
						BackToStartScene();
						break;
					case 2:
						BackToStartScene();
						break;
					case 3:
						BackToStartScene();
						break;
					case 4:
						BackToStartScene();
						break;
					case 5:
						BackToStartScene();
						break;
					case 6:
						BackToStartScene();
						break;
					case 7:
						break;
					default:
						// not login , jump from start
						BackToStartScene();
						break;
				}
				break;
		}
	}
	
	public void ReceiveServerMsg( int msg )
	{
		if ( msg == -1 )
		{
			return;
		}
		
		switch ( mNetExState )
		{
			case NETEX_STATE.GoodState:
				mNetTimer = 0.0f;
				break;
			case NETEX_STATE.FindExState:
				ChangeNetworkState( NETEX_STATE.ResumeNetState );
				break;
			case NETEX_STATE.ThinkExState:
				Debug.Log("ReceiveServerMsg NETEX_STATE.ThinkExState");
				ChangeNetworkState( NETEX_STATE.ResumeNetState );
				break;
		}
	}
	
	public void ReceiveServerDisconnected()
	{
		if ( mNetExState == NETEX_STATE.ConfirmExState )
		{
			return;
		}
		
		// close net checke
		CloseNetworkCheck();
		
		switch ( mDisconnectReason )
		{
			case 1:
			case 2:
			case 3:
				ChangeSocketState( SOCKETEX_STATE.ConfirmExState );
				break;
			default:
				ChangeSocketState( SOCKETEX_STATE.SocketExState );
				break;
		}
	}
	
	public void ReceiveDisconnectReason(int reason)
	{
		mDisconnectReason = reason;
	}
	
	public bool CheckNetEx()
	{
		return (mNetExState == NETEX_STATE.ConfirmExState || mSocketState >= SOCKETEX_STATE.SocketExState);
	}
	
	public void StartRelogin()
	{
		SetSDKToolTips( false );

		LoadingManager.Instance.EnterLoadingScreenAndStartReLogIn();
	}
	
	//回到登录界面
	public void BackToStartScene()
	{
		SetSDKToolTips( false );
		
		if ( LoadingManager.Instance.RecentSceneType != SCENE_TYPE.StartScene )
		{
			LoadingManager.Instance.BackToStartScene();
		}
	}
	
	void ChangeReloginState( RELOGIN_STATE targetState )
	{
		mReloginState = targetState;
		switch ( mReloginState )
		{
			case RELOGIN_STATE.ReadyState:
				
				break;
			case RELOGIN_STATE.ToLoadingState:
				Debug.LogError("ChangeReloginState RELOGIN_STATE.ToLoadingState");
				ChangeReloginState( RELOGIN_STATE.ClearState );
				break;
			case RELOGIN_STATE.ClearState:
				GameDataReset();

				Debug.LogError("ReloginManager.SET_RELOGIN_DATA");
				break;
		}
	}
	
	public void GameDataReset()
	{
	}
	
	void ReceiveKeyDown()
	{
		if ( Input.GetKeyDown(KeyCode.Escape) )
		{
			SetBackKeyDown();
		}
	}

	private bool isChannelInitCheck;
	private bool isChannelInitValue;
	bool ChannelInitCheck()
	{
		if ( isChannelInitCheck )
		{
			return isChannelInitValue;
		}
		
		isChannelInitCheck = true;
		isChannelInitValue = true;
		
		return isChannelInitValue;
	}

	void ChannelInit()
	{
		TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", GameDefine.BUNDLE_IDENTIFIER);

		SetChannelInit();
		SetChannelDebug();
	}

	public void StartToPay( int goodsID, float goodsP, string goodsN, double inputVirtualCurrencyAmount )
	{
		RMB_GoodsID = goodsID;
		goodsPrice = goodsP;
		goodsName = goodsN;
		virtualCurrencyAmount = inputVirtualCurrencyAmount;

		NetSender.instance.SEND_ORDER_CREATE( goodsID, 1 );
	}

	public void ChannelPay(string orderID , int goodsID)
	{
		Debug.LogError("ChannelPay OrderID = " + orderID + " goodsID = " + goodsID);
		switch (goodsID / 10000) {
		case 1:	
			break;
		case 2: 
			RechargeConfigManager.MonthCardConfig monthConfig = RechargeConfigManager.monthCardConfigDic[goodsID % 10000];
			goodsPrice = monthConfig.price; 
			goodsName = monthConfig.name;
			break;
		}

		string billStr = string.Empty;
		TDGAVirtualCurrency.OnChargeRequest(orderID, goodsName, goodsPrice, string.Empty, virtualCurrencyAmount, string.Empty);

		PurchaseGoods(orderID , goodsID , goodsName , goodsPrice, GameData.Instance.playerInfo.ID, GameData.Instance.playerInfo.Name, GameDefine.SERVER_ID, billStr);
	}

	void EndPay()
	{		
		LeaveWaitServerPanel();
	}

	public void ChannelConsumeGoods(int goodID)
	{
		ConsumeGoods(goodID);
	}
	
	public void ChannelFinsihPurchase(string billID)
	{
		FinsihPurchase(billID);
	}

	public bool CheckShowPay()
	{
		return true;
	}
	
	public void ReceiveChannelPayOrder(string order)
	{
		mPurchaseOrderID = order;
		
		ChannelPay(order, RMB_GoodsID);
	}

	public void StartToBind(string msg)
	{	
	}
	
	public void StartToBind()
	{	
		SetChannelBind();
	}

	public bool CheckShowBind()
	{
		return false;
	}

	public void StartToShare()
	{
	}

	public bool CheckShowShare()
	{
		return false;
	}
	
	public bool CheckShowCanShare()
	{
		return false;
	}
	
	private System.Action mConfirmAction = null;
	private System.Action<string> mConfirmActionString = null;

	public void StartToAlert(string tips, System.Action confirmAcion)
	{
		mConfirmAction = confirmAcion;
		
		ChannelShowAlert(tips);
	}
	
	void DoAlertConfirmAction()
	{
		if ( mConfirmAction != null )
		{
			mConfirmAction();
		}
	}
	
	void SetChannelInit()
	{
	}
	
	void SetChannelDebug()
	{
	}

	void SetChannelLogin()
	{
		ChannelCX.Login();
	}
	
	void SetChannelUserInfo(string userInfo)
	{
	}
	
	public void SetSDKToolTips( bool isOpen )
	{
	}
	
	void PurchaseGoods(string orderID, int goodsID, string goodsName, float goodsPrice, int userID, string userName, int serverID, string msg)
	{
		LeaveWaitServerPanel();
		ChannelCX.PurchaseGoods( serverID.ToString(), goodsID );
	}
	
	void SetChannelPlayerInfo()
	{
	}
	
	void SetBackKeyDown()
	{
		ChannelCX.ShowKeyBackAlert();
	}
	
	void ConsumeGoods(int goodID)
	{
	}
	
	void FinsihPurchase(string billID)
	{
	}

	void QueryPurchase()
	{
	}
	
	void QueryPrice()
	{
	}

	void SetChannelBind()
	{
	}

	bool ChannelShareCheck()
	{
		return false;
	}

	void ChannelShowAlert(string tips)
	{
	}

	public void ChannelExitGame()
	{
	}
	public void PlayLoadingMusic() {
		if (bgmLoading == null || bgmLoading.Length <= 0) {
			return;
		}
		int r = UnityEngine.Random.Range (0, bgmLoading.Length);
		bgmAudioSource.clip = bgmLoading [r];
		bgmAudioSource.Play ();
	}
	public void PlayLoginMusic() {
		bgmAudioSource.clip = bgmLogin;
		bgmAudioSource.Play ();
	}
	public void PlayMainMusic() {
		bgmAudioSource.clip = bgmMain;
		bgmAudioSource.Play ();
				}
	public void PlayBattleMusic() {
		bgmAudioSource.clip = bgmBattle;
		bgmAudioSource.Play ();
			}
	
	void SetChargeRequest(string orderID , string iapID , int goodsID)
	{
		Debug.LogError("TDGAVirtualCurrency.OnChargeRequest not implemented");
		return;
	}

	void SetChargeSuccess(string orderID)
	{
		TDGAVirtualCurrency.OnChargeSuccess( orderID );
	}
	
	string GetChannelSessionID()
	{
		return string.Empty;
	}
	
	string GetChannelUserName()
	{
		return string.Empty;
	}

	public bool GetChannelIsLogined()
	{
		return mIsSDKLogin;
	}
		
	//360 SDK Function
	
	public void QH360_LoginEvent (string accessToken)
	{
		mSessionID = accessToken;
	}
	
	public void QH360_PayForCoinResult (string result)
	{
		EndPay();
	}

	public void QH360_KeyBackEvent (){
		Debug.LogError ("QH360_KeyBackEvent");
	}
	
	public void QH360_KeyBackConfirm()
	{
		DoAlertConfirmAction();
	}

	public void QH360_AntiAddictionQueryResult (string result){
	}
	
	//XY SDK Function
	
	public void XY_LoginEvent (string msg)
	{
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}

	public void XY_LogoutEvent()
	{
		BackToStartScene();
	}
	
	public void XY_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void XY_PurchaseSuccess ()
	{
		EndPay();
	}

	public void XY_PurchaseFailed ()
	{
		EndPay();
	}

	public void XY_KeyBackEvent ()
	{
	}

	public void XY_KeyBackConfirm()
	{
		DoAlertConfirmAction();
	}

	//BD91SDK Function

	public void BD91_InitEvent ()
	{
		SetChannelLogin();
	}

	public void BD91_LoginEvent (string msg)
	{
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
		
		mIsSDKLogin = true;
	}

	public void BD91_ReLoginSuccess( string msg )
	{
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
		
		mIsSDKLogin = true;

		NetworkSys.instance.SetAccountPassword(mAccountType, mAccount, mPassword, mUserName, mUserType, mSessionID , mExtraStr);

		StartRelogin();
	}

	public void BD91_ReLoginFailed()
	{
		BackToStartScene();
	}

	public void BD91_PurchaseCancel (string resultCode)
	{
		EndPay();

		if ( resultCode == "0" )
		{
			BackToStartScene();
		}
	}

	public void BD91_PurchaseSuccess ()
	{
		EndPay();
	}

	public void BD91_PurchaseFailed (string msg)
	{
		EndPay();

		if ( msg == "0" )
		{
			// need relogin
			mIsSDKLogin = false;
			BackToStartScene();
		}
	}

	public void BD91_KeyBackEvent ()
	{
	}

	public void BD91_KeyBackConfirm()
	{
	}

	//UC SDK Function

	public void UC_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		mUserName = string.Empty;
		mSessionID = msg;
	}
	
	public void UC_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void UC_PurchaseCancel ()
	{
		EndPay();
	}

	public void UC_PurchaseSuccess ()
	{
		EndPay();
	}

	public void UC_PurchaseFailed ()
	{
		EndPay();
	}
	
	//XM SDK Function

	public void XM_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void XM_PurchaseCancel ()
	{
		EndPay();
	}

	public void XM_PurchaseSuccess ()
	{
		EndPay();
	}

	public void XM_PurchaseFailed ()
	{
		EndPay();
	}

	//LIEB SDK Function
	static bool mLIEBSDKIsLogin = false;
	public void LIEB_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		mLIEBSDKIsLogin = true;

		string[] user = msg.Split ('|');

		mUserName = user[0];
		mSessionID = string.Empty;
	}
	
	public void LIEB_LogoutEvent()
	{
		mLIEBSDKIsLogin = false;
		BackToStartScene();
	}

	public void ReturnToStartScene(){
		BackToStartScene ();
	}

	public void LIEB_PurchaseSuccess ()
	{
		EndPay();
	}

	public void LIEB_PurchaseFailed ()
	{
		EndPay();
	}

	//MMY SDK Function
	
	public void MMY_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void MMY_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void MMY_PurchaseSuccess ()
	{
		EndPay();
	}

	public void MMY_PurchaseFailed ()
	{
		EndPay();
	}
	
	//CC SDK Function
	
	public void CC_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void CC_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void CC_PurchaseCancel ()
	{
		EndPay();
	}

	public void CC_PurchaseSuccess ()
	{
		EndPay();
	}

	public void CC_PurchaseFailed ()
	{
		EndPay();
	}
	
	//xw SDK Function
	
	public void XW_LoginEvent (string msg)
	{
		Debug.Log(msg);
		
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void XW_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void XW_PurchaseSuccess ()
	{
		EndPay();
	}

	public void XW_PurchaseFailed ()
	{
		EndPay();
	}
	
	public void XW_PurchaseCancel()
	{
		EndPay();
	}
	
	//SW SDK Function
	
	public void SW_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		mUserName = msg;
	}
	
	public void SW_Logout()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void SW_PurchaseSuccess ()
	{
		EndPay();
	}

	public void SW_PurchaseFailed ()
	{
		EndPay();
	}

	//JuZi SDK Function
	
	public void JZ_LoginEvent (string msg)
	{
		Debug.Log (msg);
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		mUserName = user [0];
		ChannelJZ.uID = user [0];

		Debug.LogError("ChannelJZ.uID = " + ChannelJZ.uID);
	}
	
	public void JZ_LogoutEvent ()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void JZ_PurchaseCancel ()
	{
		EndPay();
	}

	public void JZ_PurchaseSuccess ()
	{
		EndPay();
	}

	public void JZ_PurchaseFailed ()
	{
		EndPay();
	}
	
	//HW SDK Function
	
	public void HW_LoginEvent (string msg)
	{
		mSessionID = msg;
	}
	
	public void HW_LogoutEvent ()
	{
		BackToStartScene();
	}

	public void HW_PurchaseCancel ()
	{
		EndPay();
	}

	public void HW_PurchaseSuccess ()
	{
		EndPay();
	}

	public void HW_PurchaseFailed ()
	{
		EndPay();
	}
	
	//JL SDK
	
	public void JL_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');

		mUserName = user[0];
		mSessionID = user[1];
		ChannelJL.playerID = mUserName;
	}

	public void JL_PurchaseCancel ()
	{
		EndPay();
	}

	public void JL_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void JL_PurchaseFailed ()
	{
		EndPay();
	}
	
	//LX SDK
	
	public void LX_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		mUserName = string.Empty;
		mSessionID = msg;
	}

	public void LX_PurchaseCancel ()
	{
		EndPay();
	}

	public void LX_PurchaseSuccess ()
	{
		EndPay();
	}

	public void LX_PurchaseFailed ()
	{
		EndPay();
	}
	
	//OPPO SDK Function
	
	public void OPPO_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');

		mUserName = user[0];
		mSessionID = user[1];
	}
	
	public void OPPO_LoginError (string msg)
	{
		UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS(LSInfo.登陆失败), msg );
	}
	
	public void OPPO_PurchaseCancel ()
	{
		EndPay();
	}

	public void OPPO_PurchaseSuccess ()
	{
		EndPay();
	}

	public void OPPO_PurchaseFailed ()
	{
		EndPay();
	}
	
	//YYB SDK Function
	
	public void YYB_LoginEvent (string msg)
	{
		string[] messages = Regex.Split( msg, "\\{\\}", RegexOptions.IgnorePatternWhitespace );

		mIsSDKLogin = true;
		
		mUserType = messages[0];
		mExtraStr = messages[1];
		
		mAccessToken	= messages[2];
		mSessionID		= messages[2];
		mPayToken		= messages[3];
		mPf 			= messages[4];
		mPfKey			= messages[5];
		
		switch( mUserType )
		{
		case "1":
			GameDefine.THIRD_PARTY_ID = 18;
			break;
		case "2":
			GameDefine.THIRD_PARTY_ID = 16;
			break;
		}

		if ( LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StartScene )
		{
			UIStart.instance.ReceiveSDKLoginOK();
		}
	}

	public void YYB_RecoverSDKInfo (string msg)
	{
		string[] messages = Regex.Split( msg, "\\{\\}", RegexOptions.IgnorePatternWhitespace );
		
		mUserType = messages[0];
		mExtraStr = messages[1];
		
		mAccessToken	= messages[2];
		mSessionID		= messages[2];
		mPayToken		= messages[3];
		mPf 			= messages[4];
		mPfKey			= messages[5];
		
		switch( mUserType )
		{
		case "1":
			GameDefine.THIRD_PARTY_ID = 18;
			break;
		case "2":
			GameDefine.THIRD_PARTY_ID = 16;
			break;
		}
	}
	
	public void YYB_PurchaseCancel ()
	{
		EndPay();
	}

	public void YYB_PurchaseSuccess (string msg)
	{
		string[] messages = Regex.Split( msg, "\\{\\}", RegexOptions.IgnorePatternWhitespace );

		string post_body = messages[0];
		string url_params = messages[1];
		string openid = messages[2];
		string openkey = messages[3];
		string pay_token = messages[4];
		string pf = messages[5];
		string pfkey = messages[6];
		
		NetSender.instance.SEND_YYB_PAY_M(url_params, openid, openkey, pay_token, pf, pfkey, "1", post_body, mPurchaseOrderID);
		
		EndPay();
	}

	public void YYB_PurchaseFailed ()
	{
		EndPay();
	}
	
	//MZ SDK Function
	
	public void MZ_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
		ChannelMZ.mUID = mUserName;
	}
	
	public void MZ_LoginError (string msg)
	{
		UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS(LSInfo.登陆失败), msg );
	}
	
	public void MZ_PurchaseCancel ()
	{
		EndPay();
	}

	public void MZ_PurchaseSuccess ()
	{
		EndPay();
	}

	public void MZ_PurchaseFailed ()
	{
		EndPay();
	}
	
	//VIVO SDK Function
	
	public void VIVO_LoginEvent (string msg)
	{
		mSessionID = msg;
		mIsSDKLogin = true;
	}
	
	public void VIVO_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void VIVO_PurchaseFailed ()
	{
		EndPay();
	}
	
	//WDJ SDK Function
	
	public void WDJ_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void WDJ_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void WDJ_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void WDJ_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void WDJ_PurchaseFailed ()
	{
		EndPay();
	}
	
	//KP SDK Function
	
	public void KP_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		mSessionID = msg;
	}
	
	public void KP_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void KP_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void KP_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void KP_PurchaseFailed ()
	{
		EndPay();
	}
	
	//MYY SDK Function
	
	public void MYY_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void MYY_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void MYY_PurchaseCancel ()
	{
		EndPay();
	}

	public void MYY_PurchaseSuccess ()
	{
		EndPay();
	}

	public void MYY_PurchaseFailed ()
	{
		EndPay();
	}
	
	//PAPA SDK Function
	
	public void PAPA_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void PAPA_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void PAPA_PurchaseCancel ()
	{
		EndPay();
	}

	public void PAPA_PurchaseSuccess ()
	{
		EndPay();
	}

	public void PAPA_PurchaseFailed ()
	{
		EndPay();
	}
	//SAYPLAY SDK Function
	
	public void SAYPLAY_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void SAYPLAY_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void SAYPLAY_PurchaseEnd ()
	{
		EndPay();
	}
	
	//SY07073 SDK Function
	
	public void SY07073_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void SY07073_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void SY07073_PurchaseCancel ()
	{
		EndPay();
	}

	public void SY07073_PurchaseSuccess ()
	{
		EndPay();
	}

	public void SY07073_PurchaseFailed ()
	{
		EndPay();
	}
	
	//IQIYI SDK Function
	
	public void IQIYI_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void IQIYI_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void IQIYI_PurchaseCancel ()
	{
		EndPay();
	}

	public void IQIYI_PurchaseSuccess ()
	{
		EndPay();
	}

	public void IQIYI_PurchaseFailed ()
	{
		EndPay();
	}
	
	//YYH SDK Function
	
	public void YYH_LoginEvent (string msg)
	{
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void YYH_LogoutEvent()
	{
		BackToStartScene();
	}
	
	public void YYH_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void YYH_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void YYH_PurchaseFailed ()
	{
		EndPay();
	}
	
	//DL SDK Function
	
	public void DL_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void DL_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void DL_PurchaseCancel ()
	{
		EndPay();
	}

	public void DL_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void DL_PurchaseFailed ()
	{
		EndPay();
	}
	
	//PYW SDK Function

	public void PYW_LoginEvent (string msg)
	{
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
		
		if ( !mIsSDKLogin )
		{
			mIsSDKLogin = true;

			if ( LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StartScene )
			{	
				UIStart.instance.loginPartPanel.OnEnterBtnClick();
			}
		}
	}

	public void PYW_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void PYW_PurchaseSuccess ()
	{
		EndPay();
	}

	public void PYW_PurchaseFailed ()
	{
		EndPay();
	}
	//GuoPan SDK Function
	
	public void GuoPan_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}

	public void GuoPan_PurchaseSuccess ()
	{
		EndPay();
	}

	public void GuoPan_PurchaseFailed ()
	{
		EndPay();
	}
	//TT SDK Function
	
	public void TT_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void TT_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void TT_PurchaseEnd ()
	{
		EndPay();
	}

	//YSHY SDK Function
	
	public void YSHY_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void YSHY_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void YSHY_PurchaseCancel ()
	{
		EndPay();
	}

	public void YSHY_PurchaseSuccess ()
	{
		EndPay();
	}

	public void YSHY_PurchaseFailed ()
	{
		EndPay();
	}
	
	//iTools SDK Function

	public void ITOOLS_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void ITOOLS_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}

	public void ITOOLS_PurchaseCancel ()
	{
		EndPay();
	}

	public void ITOOLS_PurchaseSuccess ()
	{
		EndPay();
	}

	public void ITOOLS_PurchaseFailed ()
	{
		EndPay();
	}
	
	//DY SDK Function
	
	public void DY_LoginEvent (string msg)
	{
		mIsSDKLogin = true;

		mUserName = msg;
		mSessionID = string.Empty;
	}
	
	public void DY_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void DY_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void DY_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void DY_PurchaseFailed ()
	{
		EndPay();
	}
	
	//GFan SDK Function
	
	public void GFan_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void GFan_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void GFan_PurchaseFailed ()
	{
		EndPay();
	}
	
	//HM SDK Function
	
	public void HM_LoginEvent (string msg)
	{
		mIsSDKLogin = true;

		string[] user = msg.Split ('|');

		mUserName = user[0];
		mSessionID = user[1];
	}
	
	public void HM_Logout()
	{
		mIsSDKLogin = false;
		instance.BackToStartScene();
	}
	
	public void HM_AlreadyLogin()
	{
		mIsSDKLogin = true;
	}
	
	public void HM_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void HM_PurchaseFailed ()
	{
		EndPay();
	}
	
	//LL SDK Function
	
	public void LL_LoginEvent (string msg)
	{
		mIsSDKLogin = true;

		mUserName = string.Empty;
		mSessionID = msg;
	}
	
	public void LL_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void LL_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void LL_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void LL_PurchaseFailed ()
	{
		EndPay();
	}
	
	//KAOPU SDK Function
	
	public void KAOPU_LoginEvent (string msg)
	{
		mIsSDKLogin = true;

		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void KAOPU_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void KAOPU_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void KAOPU_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void KAOPU_PurchaseFailed ()
	{
		EndPay();
	}
	
	//QS SDK Function
	
	public void QS_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		mUserName = msg;
		mSessionID = string.Empty;
	}
	
	public void QS_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void QS_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void QS_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void QS_PurchaseFailed ()
	{
		EndPay();
	}
	
	//CB SDK Function
	
	public void CB_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void CB_Logout()
	{
		mIsSDKLogin = false;
		instance.BackToStartScene();
	}
	
	public void CB_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void CB_PurchaseFailed ()
	{
		EndPay();
	}
	
	//Twmc SDK Function
	
	public void TWMC_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void TWMC_LoginError()
	{
	}
	
	public void TWMC_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void TWMC_PurchaseFailed ()
	{
		EndPay();
	}

	//IOS
	
	public void APPLE_CannelPurchase()
	{
		EndPay();
	}

	public void APPLE_FinishedPurchase(string msg)
	{
		string[] split = msg.Split('|');
		
		int n;
		
		n = int.Parse( split[ 0 ] );
		
		string product_id = split[1];
		string transaction_id = split[2];
		string receipt = split[3];
		
		NetSender.instance.SEND_RECEIPT_VALIDATING( 1, receipt, mPurchaseOrderID, string.Empty );
		
		EndPay();

		BillManager.ReceiveBill( transaction_id, ( receipt +"|"+ mPurchaseOrderID ) );
	}
	
	public void APPLE_ReceiveGoodsPrice(string msg)
	{
	}
	
	//IOS END
	
	
	//BD91 IOS START
	
	public void IOS_BD91_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
	}
	//IOS END
	
	
	//XY IOS START
	
	public void IOS_XY_LoginEvent(string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void IOS_XY_LogoutEvent(string msg)
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void IOS_XY_PurchaseCancel ()
	{
		EndPay();
	}
	
	public void IOS_XY_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void IOS_XY_PurchaseFailed ()
	{
		EndPay();
	}
	//IOS END
	
	
	//SFT IOS START
	
	public void SFT_PurchaseCancel()
	{
		EndPay();
	}
	
	public void SFT_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void SFT_PurchaseFailed()
	{
		EndPay();
	}
	//IOS END
	//AB IOS START
	
	public void AB_PurchaseCancel()
	{
		EndPay();
	}
	
	public void AB_PurchaseSuccess ()
	{
		EndPay();
	}
	
	public void AB_PurchaseFailed()
	{
		EndPay();
	}
	//IOS END
	
	//ANZHI SDK Function
	
	public void ANZHI_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		
		string[] user = msg.Split ('|');
		
		mUserName = user [0];
		mSessionID = user [1];
	}
	
	public void ANZHI_LogoutEvent()
	{
		mIsSDKLogin = false;
		BackToStartScene();
	}
	
	public void CX_LoginEvent (string msg)
	{
		mIsSDKLogin = true;
		mUserName = msg;
		mSessionID = string.Empty;

		//直接登录
		UIStart.instance.loginPartPanel.OnEnterBtnClick();
	}
	
	public void CX_LogoutEvent()
	{
		mIsSDKLogin = false;
	}
	
	// Google Play START
	
	public void GP_LoginEvent (string msg)
	{
		string[] split = msg.Split('|');
		
		mUserName = split[0];
		mSessionID = split[1];
		mUserType = split[2];

		mIsSDKLogin = true;
	}
	
	public void GP_BindEvent (string msg)
	{
		string[] split = msg.Split('|');
		
		mUserName = split[0];
		mSessionID = split[1];
		mUserType = split[2];
	}
	
	public void GP_CannelPurchase()
	{
		EndPay();
	}
	
	public void GP_FinishedPurchase(string msg)
	{
		string[] split = Regex.Split( msg, "\\{\\}", RegexOptions.IgnorePatternWhitespace );

		string json = split[0];
		string sig = split[1];
		string key = split[2];
		
		string iapid = split[3];
		string timeStamp = split[4];
		
		int goodsID = int.Parse( split[5] );
		
		SetChargeRequest( iapid, timeStamp, goodsID );
		SetChargeSuccess( iapid );
		
		Debug.LogError("msg = " + msg);
		
		Debug.LogError("json = " + json + " sig = " + sig + " key = " + key);
		
		NetSender.instance.SEND_RECEIPT_VALIDATING( 2, json, sig, key );
		
		EndPay();
	}
	
	public void GP_ReceiveGoodsPrice(string msg)
	{
		string[] split = msg.Split('|');
	}

	public void GP_KeyBackConfirm()
	{
		DoAlertConfirmAction();
	}
	
	// google play END
	
	//IOS SNS IOS START
	
    public void IOS_SNS_LoginEvent( string msg)
	{
		mIsSDKLogin = true;
		
		Debug.Log ("IOS_SNS_LoginEvent! msg = " + msg);
		mSessionID = msg;
		
		//直接登录
		UIStart.instance.loginPartPanel.OnEnterBtnClick();
    }
	
    public void IOS_SNS_LogoutEvent()
	{
		mIsSDKLogin = false;
		
		BackToStartScene();		
    }
	
    public void IOS_SNS_PurchaseCancel()
	{
		EndPay();
    }
	
    public void IOS_SNS_PurchaseSuccess(string msg)
	{
		string[] split = msg.Split('|');
		
		int n;
		
		n = int.Parse( split[ 0 ] );
		
		string product_id = split[1];
		string transaction_id = split[2];
		string receipt = split[3];
		
		NetSender.instance.SEND_RECEIPT_VALIDATING( 1, receipt, mPurchaseOrderID, string.Empty );
		
		EndPay();

		BillManager.ReceiveBill( transaction_id, ( receipt +"|"+ mPurchaseOrderID ) );
    }
	
	public void IOS_SNS_PurchaseFailed()
	{
		EndPay();
	}

	//IOS SNS IOS END
	
    public void EnterWaitServerPanel()
    {
        if (LoadingManager.Instance.mainSceneGO != null)
        {
            LoadingManager.Instance.mainSceneGO.GetComponent<UIMain>().waitingServerPanel.GetComponent<WaitingServerPanel>().Show();
        }

        if (LoadingManager.Instance.battleSceneGO != null)
        {
            LoadingManager.Instance.battleSceneGO.GetComponent<BattleManager>().waitingServerPanel.GetComponent<WaitingServerPanel>().Show();
        }
    }

    public void LeaveWaitServerPanel()
    {
        if (LoadingManager.Instance.mainSceneGO != null)
        {
            LoadingManager.Instance.mainSceneGO.GetComponent<UIMain>().waitingServerPanel.GetComponent<WaitingServerPanel>().Hide();
        }

        if (LoadingManager.Instance.battleSceneGO != null)
        {
            LoadingManager.Instance.battleSceneGO.GetComponent<BattleManager>().waitingServerPanel.GetComponent<WaitingServerPanel>().Hide();
        }
    }

	public void ApplySEVolume()
	{
		NGUITools.soundVolume = SEVolume;
	}

	public void ApplyMusicVolume()
	{
		if( MusicVolume != 0f ){
			bgmAudioSource.volume = 0.2f;
		}
		else{
			bgmAudioSource.volume = 0f;
		}
	}
}
