/*
 * Keeps one persistent loader that moves between the start, main and battle scenes behind a fading
 * black screen. Each request sets the target scene type and battle stage type and raises
 * startToLoad, which makes later requests return early until the load is handled. StartLoadScene
 * fades in, waits, clears battle state and either loads the scene asynchronously or, when already
 * in it, marks loading finished at once. Update polls the flags, runs the matching After* setup,
 * records the finished scene type and fades out after a short delay. The normal, boss and DMode
 * loaders first wait for UIMain to unload its atlases. The class also manages preview character
 * models, their rotation and a stack of requested model names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingManager : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so it is null until then and refers to the last instance that woke.
	/// </summary>
	private static LoadingManager instance = null;
	public static LoadingManager Instance
	{
		get { return instance; }
	}
	//場景一:主場景，場景二:戰鬥場景
	private BattleStageType targetBattleStageType;
	/// <summary>
	/// Scene name Update loads once the atlas unload is reported finished.
	/// </summary>
	private string targetSceneNameCache;
	/// <summary>
	/// Passed to InitSceneSetting; the loaders other than normal, boss and DMode set it to the
	/// literal "BattleScene" rather than their argument.
	/// </summary>
	private string targetSceneBgCache;
	/// <summary>
	/// Handed to UIMain.Init after the main scene loads.
	/// </summary>
	public FadeToAfterLoadMainScene targetPanelAfterLoadToMainScene = FadeToAfterLoadMainScene.None;

	//讀取場景的過程的狀態
	bool startToLoad = false;
	/// <summary>
	/// startToLoad stays true from a request until Update handles completion; loadingFinished is
	/// set by the load coroutines.
	/// </summary>
	bool loadingFinished = false;
	//解除讀取場景的過程的狀態
	bool startToUnload = false;
	/// <summary>
	/// Only the three atlas-unloading battle loaders raise startToUnload; unloadFinished comes from
	/// UIMainUnloadFinished, or is set at once when there is no UIMain.
	/// </summary>
	bool unloadFinished = false;
	//新舊場景的類型
	SCENE_TYPE mLastSceneType = default(SCENE_TYPE);
	/// <summary>
	/// mLastSceneType changes only after setup completes (or in EnterLoadingScreenAndStartReLogIn),
	/// and ClearCurrentScene reads it to decide whether to clear the battle.
	/// </summary>
	SCENE_TYPE mTargetSceneType = default(SCENE_TYPE);
	//預製場景
	public GameObject mainSceneGO;
	/// <summary>
	/// Both roots are created or found on first use, kept across loads, and destroyed and nulled
	/// when the start scene loads.
	/// </summary>
	public GameObject battleSceneGO;
	//黑幕
	public GameObject loadingBlackScreen;
	public UILabel tipsLabelOnLoadingBlackScreen;
	public GameObject cameraOnLoadingBlackScreen;
	/// <summary>
	/// Stops BlackScreenFadeIn from restarting a fade; cleared by OnFadeOutFinished or
	/// ManualHideBlackScreen.
	/// </summary>
	private bool inBlackScreen = false;
	//模型場景
	public Transform modelPositionTransform;
	private GameObject existingModel;

	public Transform modelPositionTransformForFirstCharge;
	/// <summary>
	/// Lets CreateModelForFirstCharge build the model only once until DestroyModelForFirstCharge
	/// resets it.
	/// </summary>
	private bool alreadyCreatedModel;

	public GameObject existingImperius;
	public GameObject existingLeah;
	public GameObject existingBarr;
	//模型場景Stack
	private Stack<string> characterPrefabNameStack = new Stack<string>();
	/// <summary>
	/// Pushed and popped together with characterPrefabNameStack, so both stacks keep equal counts.
	/// </summary>
	private Stack<float> YOffsetStack = new Stack<float>();
	//Skybox
	public UnityEngine.Skybox targetSkyBoxOnModelCamera;
	public Material skyBoxMaterialForNormal;
	public Material skyBoxMaterialForCave;

	public SCENE_TYPE RecentSceneType
	{
		get 
		{
			return mLastSceneType;
		}
	}

	// Unity Function--------------------
	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start () 
	{
		// The loader and the black screen persist so their coroutines and tweens survive scene
		// changes.
		DontDestroyOnLoad (gameObject);
		DontDestroyOnLoad (loadingBlackScreen);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Handles each completed load once: After* setup runs, then flags reset and the fade-out
		// starts.
		if (startToLoad && loadingFinished) 
		{
			if( mTargetSceneType == SCENE_TYPE.MainScene )
			{
				AfterLoadMainScene();
			}
			else if( mTargetSceneType == SCENE_TYPE.StageScene )
			{
				AfterLoadBattleScene();
			}
			else if( mTargetSceneType == SCENE_TYPE.StartScene )
			{
				AfterLoadStartScene();
			}
			
			// Once these reset, new load requests are accepted again.
			loadingFinished = false;
			startToLoad = false;
			mLastSceneType = mTargetSceneType;

			StartCoroutine(DelayedHideBlackLoadingScreen());	
		}

		// The atlas unload has finished, so the cached scene load can start; that load sets
		// loadingFinished later.
		if (startToUnload && unloadFinished) 
		{
			startToUnload = false;
			unloadFinished = false;

			StartLoadScene(targetSceneNameCache);
		}
	}
	
	//當前類別的接口----------------------
	//開始讀取主場景
	public void StartLoadMainSceneFadeToGuildBoss()
	{
		StartLoadMainScene( FadeToAfterLoadMainScene.GuildBossState );
	}
	
	public void StartLoadMainScene()
	{
		StartLoadMainScene( FadeToAfterLoadMainScene.None );
	}
	
	public void StartLoadMainScene( FadeToAfterLoadMainScene targetPanel )
	{
		if (startToLoad) 
		{
			return;
		}
		
		// Pauses any running battle with the LoadingScene reason before leaving it.
		if (BattleManager.Instance != null) 
		{
			BattleManager.Instance.Pause( (int)BattlePauseType.LoadingScene );
		}

		targetPanelAfterLoadToMainScene = targetPanel;
		mTargetSceneType = SCENE_TYPE.MainScene;
		startToLoad = true;

		GameMain.instance.PlayLoadingMusic();
		//第一次進入遊戲時，mainSceneGO為空且沒有Assetbundle Mode
		if (!GameDefine.assetbundleMode) 
		{
			if (mainSceneGO == null) 
			{
				StartLoadScene ("MainScene");
			} 
			else 
			{
				StartLoadScene ("MainScene_Empty");
			}
		} 
		else 
		{
			StartLoadScene ("MainScene_Empty");
		}
	}

	//Update Altas
	public void UIMainStartUnload()
	{
		// UIMain reports the start and end of its atlas unload here; Update waits for the second
		// call.
		unloadFinished = false;
	}

	public void UIMainUnloadFinished()
	{
		unloadFinished = true;
	}
	
	//開始讀取各個戰鬥地圖場景，需要卸除Altas和UIMain才能正式開始
	//小兵戰鬥場景
	public void StartLoadBattleScene(string targetSceneBgName)
	{
		//結束條件：正在讀取場景時
		if (startToLoad) 
		{
			return;
		}
		
		// Normal, boss and DMode loads share this sequence: cache the target, mark an unload
		// pending and start UIMain's atlas unload. With no UIMain the unload counts as finished,
		// so the next Update starts the load.
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.NormalStage;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		loadingFinished = false;
		
		targetSceneNameCache = "BattleScene";
		targetSceneBgCache = targetSceneBgName;
		
		startToUnload = true;
		unloadFinished = false;
		
		if (UIMain.Instance != null) 
		{
			StartCoroutine (UIMain.Instance.UnloadUIAtlas ());
		} 
		else 
		{
			unloadFinished = true;
		}
	}
	
	//BOSS戰鬥場景
	public void StartLoadBattleSceneForBoss(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.BossStage;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		loadingFinished = false;
		
		targetSceneNameCache = "BattleScene";
		targetSceneBgCache = targetSceneBgName;
		
		startToUnload = true;
		unloadFinished = false;
		
		if (UIMain.Instance != null) 
		{
			StartCoroutine (UIMain.Instance.UnloadUIAtlas ());
		} 
		else 
		{
			unloadFinished = true;
		}
	}
	
	//DMode戰鬥場景
	public void StartLoadBattleSceneForDModeBoss(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.DModeBossStage;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		loadingFinished = false;
		
		targetSceneNameCache = "BattleScene";
		targetSceneBgCache = targetSceneBgName;
		
		startToUnload = true;
		unloadFinished = false;
		
		if (UIMain.Instance != null) 
		{
			StartCoroutine (UIMain.Instance.UnloadUIAtlas ());
		} 
		else 
		{
			unloadFinished = true;
		}
	}
	
	//地精收割場戰鬥場景
	public void StartLoadBattleSceneForGoblinBattle(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.GoblinBattleStage;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		// This and the following loaders skip the atlas unload and load directly;
		// targetSceneBgName is not read.
		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}

	//天梯賽戰鬥場景
	public void StartLoadBattleSceneForLadder(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.LadderStage;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}

	//技能Battle
	public void StartLoadBattleSceneForSkillBattle(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.SkillBattle;
		
		startToLoad = true;

		GameMain.instance.PlayLoadingMusic();

		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}

	//秘境
	public void StartLoadBattleSceneForSecretPlace(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.SecretPlace;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}

	//通緝令
	public void StartLoadBattleSceneForWantedBoss(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.WantedStage;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}
	
	//公會BOSS戰鬥場景
	public void StartLoadBattleSceneForGuildBoss(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.GuildBoss;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();

		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";

		StartLoadScene( targetSceneNameCache );
	}
	//布道Boss
	public void StartLoadBattleSceneForPreaching(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.PreachingBattle;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}
	//试炼战读取场景
	public void StartLoadBattleSceneForSurvivorTrial(string targetSceneBgName)
	{
		if (startToLoad) 
		{
			return;
		}
		
		mTargetSceneType = SCENE_TYPE.StageScene;
		targetBattleStageType = BattleStageType.SurvivorTrial;
		
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		targetSceneBgCache = "BattleScene";
		targetSceneNameCache = "BattleScene";
		
		StartLoadScene( targetSceneNameCache );
	}
	
	//无ModeLoad
	public void QuickLoadBAttleSceneForSecretPlace()
	{
		// Reinitialises the current battle with the cached background, with no scene load or black
		// screen; BattleManager.Instance must exist.
		BattleManager.Instance.Clear();
		BattleManager.Instance.InitSceneSetting( targetSceneBgCache );
		BattleManager.Instance.InitAccountInfo();
		BattleManager.Instance.InitBattleInfo();
	}
	
	//其他
	public void StartLoadRestartScene()
	{
		if (startToLoad) 
		{
			return;
		}
		
		// LoadingScene matches none of Update's branches, so no After* setup runs; only the flags
		// reset and the screen fades out.
		mTargetSceneType = SCENE_TYPE.LoadingScene;
		startToLoad = true;
		GameMain.instance.PlayLoadingMusic();
		
		StartLoadScene ("RestartScene");
	}
	
	/// <summary>
	/// Does not set startToLoad itself; the ForceClear calls run right away while the fade
	/// coroutine waits.
	/// </summary>
	public void StartLoadScene(string targetSceneName)
	{
		//先做淡出並且暫停Battle Manager運作，讀畢後，才讀取新的場景
		StartCoroutine( DelayedShowBlackLoadingScreen( targetSceneName, 1.0f ) );

		if( UIMain.Instance != null )
		{
			//UIMain是DontDestoryOnload，所以需要在換場景前ForceClear，這樣tweenfloat值才會最正確
			UIMain.Instance.theAttributeChangeManager.ForceClear();
		}

		if( BattleManager.Instance != null )
		{
			//換場景前ForceClear
			BattleManager.Instance.theAttributeChangeManager.ForceClear();
		}

	}
	
	/// <summary>
	/// StartLoadScene passes a 1 second delay. If "BattleScene" is requested while it is already
	/// loaded, the async load is skipped and loadingFinished is set at once, so Update reruns the
	/// setup in the same scene.
	/// </summary>
	IEnumerator DelayedShowBlackLoadingScreen( string targetSceneName, float delayedTime )
	{
		BlackScreenFadeIn();
		yield return new WaitForSeconds(delayedTime);
		if (Application.loadedLevelName != targetSceneName) 
		{
			ClearCurrentScene();
			StartCoroutine( WaitLoadingTargetScene(targetSceneName) );
		}
		else
		{
			//在同样的场景里面，强制切换，需要清除里面的缓存数据
			ClearCurrentScene();
			loadingFinished = true;
		}
	}
	
	/// <summary>
	/// Clears only when the last completed scene was a stage scene, and relies on battleSceneGO
	/// being set.
	/// </summary>
	public void ClearCurrentScene()
	{
		if( mLastSceneType == SCENE_TYPE.StageScene )
		{
			battleSceneGO.GetComponent<BattleManager>().Clear();
		}
	}
	
	/// <summary>
	/// The screen goes black and battle state is cleared before the restart load begins.
	/// </summary>
	public void BackToStartScene()
	{
		TutorialManager.Instance.Clear();
		GameMain.instance.LeaveWaitServerPanel();
		BlackScreenFadeIn();
		ClearCurrentScene();
		StartLoadRestartScene();
	}
	
	/// <summary>
	/// Marks the last scene as ReLogInScene so later clears skip the battle; startToLoad is not
	/// raised because GameMain.StartToEnter drives the relogin.
	/// </summary>
	public void EnterLoadingScreenAndStartReLogIn()
	{
		mLastSceneType = SCENE_TYPE.ReLogInScene;
		TutorialManager.Instance.Clear();
		GameMain.instance.LeaveWaitServerPanel();
		BlackScreenFadeIn();
		ClearCurrentScene();
		GameMain.instance.StartToEnter();
	}

	private IEnumerator WaitLoadingTargetScene(string sceneName)
	{
		// Priority 0 is the lowest background loading priority; loadingFinished is set only after
		// the operation completes.
		AsyncOperation async = Application.LoadLevelAsync(sceneName);
		async.priority = 0;
		yield return async;
		loadingFinished = true;
	}

	/// <summary>
	/// Both persistent roots are destroyed and nulled so the next main or battle load recreates
	/// them.
	/// </summary>
	private void AfterLoadStartScene()
	{
		//處理音樂
		GameMain.instance.PlayLoginMusic();

		Debug.LogWarning( "AfterLoadStartScene" );

		//處理現有的場景、UI
		if(mainSceneGO != null)
		{
			Destroy(mainSceneGO);
		}
		mainSceneGO = null;
		
		if(battleSceneGO != null)
		{
			Destroy(battleSceneGO);
		}
		battleSceneGO = null;
	}
	
	/// <summary>
	/// Creates or finds the UI root only when it is missing, then shows it and hides the battle
	/// root before wiring tutorial references and calling Init.
	/// </summary>
	private void AfterLoadMainScene()
	{
		//處理音樂
		GameMain.instance.PlayMainMusic();
		
		//處理現有的場景、UI
		if(mainSceneGO == null)
		{
			if(GameDefine.assetbundleMode)
			{
				mainSceneGO = HelperTools.NewUI("UIMain");
			}
			else
			{
				mainSceneGO = GameObject.Find("UIMain");
			}
			DontDestroyOnLoad(mainSceneGO);
		}
		
		if( mainSceneGO != null )
		{
			mainSceneGO.SetActive (true);	
		}
		
		if( battleSceneGO != null )
		{
			battleSceneGO.SetActive (false);
		}

		UIMain mUIMain = mainSceneGO.GetComponent<UIMain>();

		//教程的要素，要先指定
		TutorialManager.Instance.theInvisibleMask = mUIMain.theTutorialManager.theInvisibleMask;
		TutorialManager.Instance.theTutorialDialog = mUIMain.theTutorialManager.theTutorialDialog;
		TutorialManager.Instance.theGuidePrefabRoot = mUIMain.theTutorialManager.theGuidePrefabRoot;
		TutorialManager.Instance.theFourMaskManager = mUIMain.theTutorialManager.theFourMaskManager;
		
		//這個動作會顯示HomeLandPanel
		mUIMain.Init( targetPanelAfterLoadToMainScene );
		
		//UIMain載入時，若步驟為空時，需要重設步驟
		TutorialManager.Instance.OnTutorialStepForEmptyStep();

		AttributeChangeManager.SetLandMarkWithOutTriggerAnimation( GameData.Instance.playerInfo );
	}

	/// <summary>
	/// "UIBattle" is instantiated only once. Every stage type runs InitSceneSetting,
	/// InitAccountInfo and InitBattleInfo in that order, and only NormalStage also checks the
	/// tutorial step. The battle ends paused with the LoadingScene reason, and OnFadeOutFinished
	/// resumes it for stage targets.
	/// </summary>
	private void AfterLoadBattleScene()
	{
		//處理音樂
		GameMain.instance.PlayBattleMusic();
		
		//處理現有的場景、UI
		if(battleSceneGO == null)
		{
			battleSceneGO = HelperTools.NewUI("UIBattle");
			DontDestroyOnLoad(battleSceneGO);
		}

		if( mainSceneGO != null )
		{
			mainSceneGO.SetActive (false);
		}
		
		if( battleSceneGO != null )
		{
			battleSceneGO.SetActive (true);
		}

		//去抓戰鬥場景的TheTutorialManager
		BattleManager mBattleManager = battleSceneGO.GetComponent<BattleManager>();

		//教程的要素，要先指定
		TutorialManager.Instance.theInvisibleMask = mBattleManager.theTutorialManager.theInvisibleMask;
		TutorialManager.Instance.theTutorialDialog = mBattleManager.theTutorialManager.theTutorialDialog;
		TutorialManager.Instance.theGuidePrefabRoot = mBattleManager.theTutorialManager.theGuidePrefabRoot;
		TutorialManager.Instance.theFourMaskManager = mBattleManager.theTutorialManager.theFourMaskManager;
		
		mBattleManager.SetBattleStageType(targetBattleStageType);
		
		if (targetBattleStageType == BattleStageType.NormalStage) 
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();

			if( TutorialManager.Instance.OnTutorialStepForEmptyStep() )
			{
				mBattleManager.PauseForTutorial();
			}
		} 
		else if (targetBattleStageType == BattleStageType.BossStage || targetBattleStageType == BattleStageType.DModeBossStage)
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.GoblinBattleStage) 
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.LadderStage) 
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.SecretPlace) 
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.WantedStage) 
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.GuildBoss) 
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.SkillBattle)
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		else if (targetBattleStageType == BattleStageType.PreachingBattle)
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}
		if (targetBattleStageType == BattleStageType.SurvivorTrial)
		{
			mBattleManager.InitSceneSetting( targetSceneBgCache );
			mBattleManager.InitAccountInfo();
			mBattleManager.InitBattleInfo();
		}

		mBattleManager.Pause( (int)BattlePauseType.LoadingScene );

	}

	//use by other panel
	public void ManualShowBlackScreen()
	{
		inBlackScreen = true;
		loadingBlackScreen.SetActive (true);
		loadingBlackScreen.GetComponent<UIPanel>().alpha = 1.0f;
		if (cameraOnLoadingBlackScreen != null) 
		{
			cameraOnLoadingBlackScreen.SetActive (true);
		}

		tipsLabelOnLoadingBlackScreen.text = TipsConfigManager.GetRandomTips ().tipsString;
	}
	/// <summary>
	/// Hides the screen instantly, with no tween and no battle resume.
	/// </summary>
	public void ManualHideBlackScreen()
	{
		inBlackScreen = false;
		loadingBlackScreen.SetActive (false);
		if (cameraOnLoadingBlackScreen != null) 
		{
			cameraOnLoadingBlackScreen.SetActive (false);
		}
	}
	public void ManualBlackScreenFadeIn()
	{
		BlackScreenFadeIn ();
	}
	/// <summary>
	/// A new fade starts only when the screen is not already black: alpha goes from 0 to 1 over 0.4
	/// seconds. Clearing onFinished stops a callback added by an earlier fade-out on the same tween
	/// from firing here. FX are hidden on every call.
	/// </summary>
	private void BlackScreenFadeIn()
	{
		if( !inBlackScreen )
		{
			inBlackScreen = true;
			loadingBlackScreen.GetComponent<UIPanel>().alpha = 0.0f;
			loadingBlackScreen.SetActive (true);
			
			if (cameraOnLoadingBlackScreen != null) 
			{
				cameraOnLoadingBlackScreen.SetActive (true);
			}
			else
			{
				Debug.LogError("cameraOnLoadingBlackScreen missing");
			}
			
			TweenAlpha tweenForContent = TweenAlpha.Begin (loadingBlackScreen, 0.4f, 1.0f);
			tweenForContent.onFinished.Clear ();

			tipsLabelOnLoadingBlackScreen.text = TipsConfigManager.GetRandomTips().tipsString;
		}

		//开始黑屏之后，将所有FX停止
		if( UIMain.Instance != null )
		{
			UIMain.Instance.theFxHideFlagManager.Hide( (int)FxHideFlagType.OnLoadingBlackScreen );
		}
	}
	public void ManualBlackScreenFadeOut()
	{
		BlackScreenFadeOut ();
	}

	/// <summary>
	/// Always starts from alpha 1 and fades to 0 over 0.4 seconds before OnFadeOutFinished runs.
	/// </summary>
	private void BlackScreenFadeOut()
	{
		loadingBlackScreen.GetComponent<UIPanel>().alpha = 1.0f;
		TweenAlpha tweenForAlpha = TweenAlpha.Begin(loadingBlackScreen, 0.4f, 0.0f);
		tweenForAlpha.AddOnFinished( OnFadeOutFinished );

		//解除黑屏之后，将停止的FX解除
		if( UIMain.Instance != null )
		{
			UIMain.Instance.theFxHideFlagManager.Show( (int)FxHideFlagType.OnLoadingBlackScreen );
		}
	}

	/// <summary>
	/// Acts only while inBlackScreen is set, and hides the camera rather than the screen object.
	/// </summary>
	private void OnFadeOutFinished()
	{
		if (inBlackScreen) 
		{		
			inBlackScreen = false;

			if (cameraOnLoadingBlackScreen != null) 
			{
				cameraOnLoadingBlackScreen.SetActive (false);
			}
			else
			{
				Debug.LogError("cameraOnLoadingBlackScreen missing");
			}

			if( mTargetSceneType == SCENE_TYPE.StageScene && BattleManager.Instance != null )
			{
				BattleManager.Instance.Resume( (int)BattlePauseType.LoadingScene );
			}
		}
	}
	
	IEnumerator DelayedHideBlackLoadingScreen()
	{
		//延遲0.1秒的原因在於，因為在讀取時會將場景apply到renderer.material，但這時，renderer.material會去重讀，也就是實際上會抓到舊的貼圖。
		yield return new WaitForSeconds(0.1f);
		BlackScreenFadeOut ();	
	}

	//Skybox
	public void ShiftSkyBoxToNormalVersion()
	{
	}
	public void ShiftSkyBoxToCaveVersion()
	{
	}

	//處理模型邏輯
	public void RotateModel( float delta )
	{
		Vector3 rotation = existingModel.transform.localRotation.eulerAngles;
		rotation.y = rotation.y - delta;
		existingModel.transform.localRotation = Quaternion.Euler( rotation );
	}
	/// <summary>
	/// The angle read from Imperius is applied to all three models so they stay aligned.
	/// </summary>
	public void RotateImperiusModel( float delta )
	{
		Vector3 rotation = existingImperius.transform.localRotation.eulerAngles;
		rotation.y = rotation.y - delta;

		if (existingImperius != null) 
		{
			existingImperius.transform.localRotation = Quaternion.Euler( rotation );
		}
		if (existingLeah != null) 
		{
			existingLeah.transform.localRotation = Quaternion.Euler( rotation );
		}
		if (existingBarr != null) 
		{
			existingBarr.transform.localRotation = Quaternion.Euler( rotation );
		}
	}

	/// <summary>
	/// Cycles Imperius to Leah to Barr and back, showing one model at a time and playing Idle on
	/// the newly shown one.
	/// </summary>
	public void ChangeFirstChargeModel()
	{
		if (existingImperius.activeSelf) 
		{
			existingImperius.gameObject.SetActive(false);
			if( existingLeah != null )
			{
				existingLeah.gameObject.SetActive(true);
				existingLeah.GetComponent<Animation>().Play("Idle");
			}
		} 
		else if (existingLeah.activeSelf) 
		{
			existingLeah.gameObject.SetActive(false);
			if( existingBarr != null )
			{
				existingBarr.gameObject.SetActive(true);
				existingBarr.GetComponent<Animation>().Play("Idle");
			}
		} 
		else if (existingBarr.activeSelf) 
		{
			existingBarr.gameObject.SetActive(false);
			if( existingImperius != null )
			{
				existingImperius.gameObject.SetActive(true);
				existingImperius.GetComponent<Animation>().Play("Idle");
			}
		}
	}

	/// <summary>
	/// Both stacks get the entry pushed before CreateModelImpl runs. PopModelStack later removes
	/// the newest entry and passes that same entry to CreateModelImpl.
	/// </summary>
	public void CreateModelAtModelCamera( string characterPrefabName, float YOffset )
	{
		characterPrefabNameStack.Push( characterPrefabName );
		YOffsetStack.Push ( YOffset );
		CreateModelImpl (characterPrefabName, YOffset);
	}

	private void CreateModelImpl( string characterPrefabName, float YOffset )
	{
		if (existingModel != null) 
		{
			Destroy( existingModel );
		}
	}

	public void PopModelStack()
	{
		if (characterPrefabNameStack.Count > 0) 
		{
			string characterPrefabName = characterPrefabNameStack.Pop();
			float YOffset = YOffsetStack.Pop();
			CreateModelImpl( characterPrefabName, YOffset );
		}
	}

	/// <summary>
	/// Only Imperius is created here, placed under the first-charge transform one unit below it,
	/// with identity rotation and unit scale.
	/// </summary>
	public void CreateModelForFirstCharge()
	{
		if (!alreadyCreatedModel) 
		{
			alreadyCreatedModel = true;

			existingImperius = HelperTools.NewHero ("Imperius");
			NGUITools.SetLayer (existingImperius, 10);
			existingImperius.GetComponent<Animation>().Play("Idle");
			
			existingImperius.transform.parent = modelPositionTransformForFirstCharge;
			existingImperius.transform.localPosition = new Vector3( 0, -1, 0 );
			existingImperius.transform.localRotation = Quaternion.identity;
			existingImperius.transform.localScale = new Vector3( 1, 1, 1 );
		}
	}

	/// <summary>
	/// All three models are destroyed only when Imperius is set, and the flag resets so the next
	/// create runs again.
	/// </summary>
	public void DestroyModelForFirstCharge()
	{
		if (existingImperius != null) 
		{
			if( existingImperius )
			{
				Destroy( existingImperius );
			}
			if( existingLeah )
			{
				Destroy ( existingLeah );
			}
			if( existingBarr )
			{
				Destroy( existingBarr );
			}
			alreadyCreatedModel = false;
		}
	}

	public void PlayModelAnimation()
	{
		if (existingModel != null) 
		{
			// Attack plays first, and Idle is queued to follow once it ends.
			existingModel.GetComponent<Animation>().Play("Attack");
			existingModel.GetComponent<Animation>().PlayQueued("Idle");
		}
	}
}
