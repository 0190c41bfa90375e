/*
 * Runs the main-scene interface as one state machine: it holds the current UIState and a stack of
 * earlier states for going back, and EnterUIState and LeaveUIState show and hide the panel for
 * each state. Many panels are not loaded at the start. GetHelp creates them on first entry from
 * the prefab paths in uiMainPanelHelperList, and each caller stores the result back in its field
 * so later entries reuse it. ReleaseAllHelp and the UnloadUIAtlas coroutine destroy those
 * instances and free memory. Init(FadeToAfterLoadMainScene) is the entry point after the main
 * scene loads and picks the first state to show. The top bar, alert marks, message boxes and
 * server-response handlers read their data from GameData.Instance.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIMain : MonoBehaviour
{
    #region Public Info

    /// <summary>
    /// Refreshed as the final step of each UpdateAlerts pass, after all the individual marks have
    /// been set.
    /// </summary>
    public FunctionUnlockBtnControllerManager theFunctionUnlockBtnControllerManager;
    /// <summary>
    /// Told about the single and list get-item panels and the small level detail pop-up when they
    /// open, through RegisterPopUpPanel.
    /// </summary>
    public PopUpManager thePopUpManager;
    /// <summary>
    /// GetHelp moves the optional topBottomAnchorRoot of each loaded panel under this object, so
    /// those anchors end up outside the panel they came with.
    /// </summary>
    public GameObject topBottomAnchorStorageForUIMainLoadedPanel;

    /// <summary>
    /// Played at volume 0.1 by PlayLevelUpEffect together with the level-up particle.
    /// </summary>
    public AudioClip levelUpClip;
    public AudioClip strengthenClip;
    public AudioClip gemInsertClip;
    public AudioClip runeInsertClip;

    #endregion

    #region Private Info
    /// <summary>
    /// Current UI state. It starts as MainState and is changed only by
    /// FadeToUIStateWithOutPushToUIStateStack and ReturnToLastUIState, which keep it in step with
    /// the Leave and Enter calls.
    /// </summary>
    private UIState recentUIState = UIState.MainState;
    /// <summary>
    /// Read-only view of recentUIState that this class and outside code use to branch on the screen
    /// being shown.
    /// </summary>
    public UIState RecentUISTate { get { return recentUIState; } }
    /// <summary>
    /// Back-navigation history, bottom to top. FadeToUIState pushes the state being left and
    /// ReturnToLastUIState pops it. The Register methods also push placeholder states that mark a
    /// tips or mystery pop-up to reopen on the way back.
    /// </summary>
    private Stack<UIState> uiStateStack = new Stack<UIState>();
    /// <summary>
    /// One row of the lazy-load table: the state a panel belongs to and the prefab path that
    /// GetHelp passes to HelperTools.NewUI when that state has no instance yet.
    /// </summary>
    public class UIMainPanelHelper
    {
        public UIState targetState;
        public string prefabPath;
        public string typeName;
        public UIMainPanelHelper(UIState inputTargetState, string inputPrefabPath, string inputTypeName)
        {
            this.targetState = inputTargetState;
            this.prefabPath = inputPrefabPath;
            this.typeName = inputTypeName;
        }
    }

    //TopBarInfo
    public GameObject thinTopBar;
    /// <summary>
    /// Shown together with topAccountHeadGO for most states; ChangeTopBarState swaps this pair with
    /// thinTopBar for the states that use the thin bar.
    /// </summary>
    public GameObject wideTopBar;
    public GameObject topAccountHeadGO;
    public GameObject accountBack_Big;
    public GameObject accountBack_Small;
    public UILabel accountNameLabel;
    public UILabel playerLevelLabel;
    public UILabel uiStateNameLabel;
    public UILabel crystalLabel;
    public UILabel coinLabel;
    public GameObject accountHeadMale;
    public GameObject accountHeadFemale;
    public UILabel areaNameLabel;
    /// <summary>
    /// SetAccountInfo checks this slider and rebornProgressLabel for null, so either may be left
    /// unassigned without breaking the account refresh.
    /// </summary>
    public UISlider rebornProgressSlider;
    public UILabel rebornProgressLabel;
    /// <summary>
    /// Shown only when reborn progress is at least 100 percent and enough stones are held;
    /// otherwise SetAccountInfo hides it.
    /// </summary>
    public GameObject gotoRebornMark;
    /// <summary>
    /// Built with a new FxHideFlag when the field is initialized. EnterUIState hides its "other"
    /// flag for a few states and shows it for the rest. Pop-ups such as the player info and card
    /// boxes hide their own flags.
    /// </summary>
    public FxHideFlag theFxHideFlagManager = new FxHideFlag();
    public GameObject fxOnRechargeBtn;
    public GameObject fxOnLvelBtn;
    public GameObject xpBarRoot;
    /// <summary>
    /// Set to Exp divided by the experience needed for the current level in SetAccountInfo.
    /// </summary>
    public UISlider xpBarSlider;
    public UILabel xpBarLabel;
    public GameObject rebornStoneProgressBarRoot;
    public UILabel rebornStoneProgressBarLabel;
    public UILabel rebornTimesLabel;
    /// <summary>
    /// Filled as Stamina over a fixed 200, matching the "/ 200" text written to
    /// bossChallengeTimesLabel.
    /// </summary>
    public UISlider bossChallengeTimesSlider;
    public UILabel bossChallengeTimesLabel;
    /// <summary>
    /// Parent for the level-up particle spawned by PlayLevelUpEffect, which is positioned at its
    /// local origin.
    /// </summary>
    public Transform levelUpParent;
    public UILabel combatPowerLabel;
    public UILabel BOTPlaceLabel;

    /// <summary>
    /// Seconds spent in MainState since the last reset. Update sets it to zero in any other state
    /// and when it reaches the threshold, and ClearAccumulatedTimeInMainState lets outside code
    /// restart the count.
    /// </summary>
    private float accumulatedTimeInMainState = 0;
    /// <summary>
    /// Activated and started from hangUpInfo.lastCalculationTime each time MainState is faded to
    /// while the on-hook function is unlocked; deactivated otherwise.
    /// </summary>
    public SelfUpdateTimeLabel accumulatedHookTimeLabel;
    public GameObject accumulatedHookTimeLabelBack;
    private float timeInMainStateToTriggerOnHookThreshold = 30f; // 预处理：单位：second暂时定为30s
    //MailInfo
    public SingleAlertMark singleAlertMark_Mail;
    public SingleAlertMark singleAlertMark_Achievement;
    public SingleAlertMark singleAlertMark_DailyTask;
    public SingleAlertMark singleAlertMark_SevenDays;
    public SingleAlertMark singleAlertMark_Package;
    public SingleAlertMark singleAlertMark_Friend;
    public GameObject waitingServerPanel;
    /// <summary>
    /// The shared message box behind each PopUpMessageBox overload and PopUpSingelBtnMessageBox.
    /// </summary>
    public GeneralPopUpPanel thePopUpPanel;
    /// <summary>
    /// Used by PopUpGetItemPanel(C_Item); the list version below serves
    /// PopUpGetItemPanel(List&lt;C_Item&gt;).
    /// </summary>
    public GeneralGetItemPanel theGetItemPanelSingleVersion;
    public GeneralGetItemPanel theGetItemPanelItemListVersion;
    public SelfDisappearPopUpPanel theSelfDisappearPopUpPanel;

    //AccountInfo    
    public GameObject theAccountPanel;
    /// <summary>
    /// Filled by GetHelp on the first entry to LeadingState and reused afterwards until
    /// ReleaseAllHelp destroys it.
    /// </summary>
    public EquipmentHUD theLeadingPanel;

    //LevelSelectInfo
    public LevelSelectPanel theLevelSelectPanel;
    /// <summary>
    /// A second LevelSelectPanel instance, loaded from its own prefab for
    /// SmallStageLevelSelectState and set up by FadeToSmallLevelSelectState.
    /// </summary>
    public LevelSelectPanel theSmallLevelSelectPanel;
    /// <summary>
    /// Active only while MainState is the current state: EnterUIState turns it on and LeaveUIState
    /// turns it off.
    /// </summary>
    public GameObject theMiscInfoPanel;

    //EquipmentInfo
    public EquipmentListPanel theEquipmentListPanel;
    /// <summary>
    /// Used as assigned rather than through GetHelp, because EquipmentListChangeEquipmentState has
    /// no entry in uiMainPanelHelperList.
    /// </summary>
    public EquipmentListPanel theEquipmentListPanelForChangingEquipment;
    public EquipmentStrengthen theEquipmentStrengthenPanel;
    public EquipmentRaisePanel theEquipmentRaisePanel;
    public EquipmentDetailPanel theEquipmentDetailPanel;

    //EntourageInfo
    public RetinueListPanel theRetinueListPanel;
    public RetinueStrengthenPanel theRetinueStrengthenPanel;
    public RetinueRaisePanel theRetinueRaisePanel;
    /// <summary>
    /// Lazily loaded. Leaving RetinueDetailState also reactivates theAccountPanel.
    /// </summary>
    public EntourageDetailPanel theRetinueDetailPanel;

    //PackageInfo
    public PackagePanel thePackagePanel;
    //ShopInfo
    public ShopPanel theShopPanel;
    //TalentInfo
    public TalentPanel theTalentPanel;
    //RebornInfo
    public RebornPanel theRebornPanel;
    //ChallengeInfo
    public ChallengePanel theChallengePanel;
    /// <summary>
    /// Loaded through GetHelp both when ArenaState is entered and when it is left.
    /// </summary>
    public ArenaPanel theArenaPanel;
    //MailboxInfo
    public MailBoxPanel theMailBoxPanel;
    public MailDetailPanel theMailDetailPanel;
    //DamageLadderInfo
    public DamageLadderPanel theDamageLadderPanel;
    //GoblinsTreasuresInfo
    public GoblinsTreasuresPanel theGoblinsTreasuresPanel;
    //SecretPlaceInfo
    public SecretPlacePanel theSecretPlacePanel;
    public GrandSecretPanel theGrandSecretPanel;
    //SmeltInfo
    public SmeltPanel theSmeltPanel;
    //MineInfo
    public MiningPanel theMiningPanel;
    //SecretShopInfo
    public SecretShopPanel theSecretShopPanel;
    //BattleSimulationInfo
    public BattleSimulationPanel theBattleSimulationPanel;
    //SurvivalTrialInfo
    public SurvivorTrialPanel theSurvivorTrialPanel;
    //SkillBattleInfo
    public SkillBattlePanel theSkillBattlePanel;
    //AchievementInfo
    public AchievementPanel theAchievementPanel;
    //DailyTaskListPanel
    public DailyTaskListPanel theDailyTaskListPanel;
    //OnHook
    public OnHooKPanel theOnHookPanel;
    //ActivityPanel
    public ActivityPanel theActivityPanel;
    //RankRaise
    public RankRaisePanel theRankRaisePanel;
    //RebornResult
    public RebornResultPanel theRebornResultPanel;
    //BlackMarketeer
    public BlackMarketeerPanel theBlackMarketeerPanel;
    //EnchantingRockCaveExploration
    public EnchantingRockCaveExplorationPanel theEnchantingRockCaveExplorationPanel;
    //Fix Soul
    public FixSoulPanel theFixSoulPanel;
    //HookClock
    public HookClockManager theHookClockManager;
    //Atlas Manager
    public GeneralItemAtlasManager theAtlasManager;
    //BafflePlate
    public GameObject theBafflePlatePanel;
    //Tutorial Manager
    public TutorialManagerInSpecificScene theTutorialManager;
    //TipsPanel
    public TipsPanel theTipsPanel;
    //EquipmentInfoPopUp
    public EquipmentInfoPopUp theEquipmentInfoPopUp;
    //RetinueInfoPopUp
    public RetinueInfoPopUp theRetinueInfoPopUp;
    //Small Detail PopUp
    public LevelSelectSmallLevelDetailPanel theSmallLevelDetailPanel;
    public BigLevelSelectDetailPanel theBigLevelSelectDetailPanel;
    //QuickBuyStaminaPopUpPanel
    public QuickBuyStaminaPopUp theQuickBuyStaminaPopUpPanel;
    //GetEntireEquipOrRetinuePanel
    public GetEntireEquipOrRetinuePanel theGetEntireEquipOrRetinuePanel;
    //RechargePanel
    public RechargePanel theRechargePanel;
    //SevenDayPanel
    public SevenDayTargetPanel theSevenDayTargetPanel;
    //BindingPanel
    public BindingPanel theBindingPanel;
    //GambleStonePanel
    public GambleStonePanel theGambleStonePanel;
    //GambleStoneRefinePanel
    public GambleStoneRefinePanel theGambleStoneRefinePanel;
    //Mystery Stone Bag Panel
    public MysteryStoneBagPanel theMysteryStoneBagPanel;
    //VIP,HoneyTrapPanel
    public VIPHoneyTrapPanel theVIPHoneyTrapPanel;
    //FirstChargeRewardPanel
    public FirstChargeRewardPanel theFirstChargeRewardPanel;
    //CouponPanel
    public CouponPanel theCouponPanel;
    //GuildPanel
    public GuildPanel theGuildPanel;
    //OptionPanel
    public OptionPanel theOptionPanel;
    //enchantPanel
    public EnchantPanel theEnchantPanel;
    //chatPanel
    public ChatPanel theChatPanel;
    //Age Panel
    public AgePanel theAgePanel;
    //Rule Panel
    public RulePanel theRulePanel;
    
    //Alchemy Panel
    public AlchemyPanel theAlchemyPanel;

    //Preaching Panel
    public PreachingPanel thePreachingPanel;

    //AlertMark

    public SingleAlertMark leadingPanelSingleAlertMark;
    public SingleAlertMark retinueDetailSingleAlertMark;
    public SingleAlertMark singleAlertMark_Store;
    public SingleAlertMark challengeSingleAlertMark;
    public SingleAlertMark equipmentSingleAlertMark;
    public SingleAlertMark retinueSingleAlertMark;
    public SingleAlertMark miningSingleAlertMark;
    public SingleAlertMark caveExplorationAlertMark;
    public SingleAlertMark blackMarketAlertMark;
    public SingleAlertMark activityAlertMark;
    public SingleAlertMark wishAlertMark;
    public SingleAlertMark chatAlertMark;
    public SingleAlertMark secretShopAlertMark;
    /// <summary>
    /// Both this mark and friendBtnAlertMark depend on the same pending friend request count in
    /// UpdateAlerts.
    /// </summary>
    public SingleAlertMark moreBtnAlertMark;
    public SingleAlertMark friendBtnAlertMark;
    public SingleAlertMark timesBtnAlertMark;
    public SingleAlertMark guildAlertMark;
    //更多
    public FriendPanel theFriendPanel;
    /// <summary>
    /// The two friend info fields are FriendInfoPanel instances loaded from different prefabs. Each
    /// is keyed by a placeholder state that exists only for the GetHelp lookup and is never
    /// entered.
    /// </summary>
    public FriendInfoPanel theFriendInfoPanelForEquipment;
    public FriendInfoPanel theFriendInfoPanelForRetinue;
    public WantedBossPanel theWantedBossPanel;
    public NoticePanel theNoticePanel;
    public WishPanel theWishPanel;
    public GameObject sevenDayTargetBtn;
    public GameObject ageBtn;
    public UISprite ageBtnSprite;
    /// <summary>
    /// Advanced once per frame from Update through ExternalUpdate.
    /// </summary>
    public AttributeChangeManager theAttributeChangeManager;

    /// <summary>
    /// Init shows at most one of firstChargeBtn and firstChargeShinningBtn, based on the
    /// first-charge flags in playerInfo.
    /// </summary>
    public GameObject firstChargeBtn;
    public GameObject firstChargeShinningBtn;
    public GameObject activityBtn; //用于初始化请求服务器大回包后的红点显示
    public GameObject preachingBtn;
    public GameObject alchemyBtn;
    public GameObject wishBtn;
    public SelectItemGiftPanel theSelectItemGiftPanel;
    public MysteryInfoPopUp theMysteryInfoPopUp;

    //PlayerInfoPopUp
    public PlayerInfoPanel thePlayerInfoPopUp;

    //购买入口
    public BuyCommodityPopUp theBuyCommodityPopUp;

    
    public UITexture mainSceneBg;

    /// <summary>
    /// Lookup table for GetHelp. It is scanned front to back, so the first row for a state wins. A
    /// state without a row cannot be loaded by GetHelp, so its panel must be assigned before that
    /// state is entered. The two FriendInfo placeholder rows point the same panel type at two
    /// prefabs.
    /// </summary>
    public List<UIMainPanelHelper> uiMainPanelHelperList = new List<UIMainPanelHelper> { 
        new UIMainPanelHelper(UIState.DamageLadderState, "SmallPanel/DamageLadderPanel", "DamageLadderPanel"),
        new UIMainPanelHelper(UIState.SurvivorTrial, "SmallPanel/SurvivorTrialPanel", "SurvivorTrialPanel"),
        new UIMainPanelHelper(UIState.SkillBattleState, "SmallPanel/SkillBattlePanel", "SkillBattlePanel"),
        new UIMainPanelHelper(UIState.GoblinsTreasuresState, "SmallPanel/GoblinsTreasuresPanel", "GoblinsTreasuresPanel"),
        new UIMainPanelHelper(UIState.SecretPlaceState, "SmallPanel/SecretPlacePanel", "SecretPlacePanel"),
        new UIMainPanelHelper(UIState.GrandSecret, "SmallPanel/GrandSecretPanel", "GrandSecretPanel"),
        new UIMainPanelHelper(UIState.SmeltState, "SmallPanel/SmeltPanel", "SmeltPanel"),
        new UIMainPanelHelper(UIState.MineState, "SmallPanel/MiningPanel", "MiningPanel"),
        new UIMainPanelHelper(UIState.RankRaiseState, "SmallPanel/RankRaisePanel", "RankRaisePanel"),
        new UIMainPanelHelper(UIState.RebornResultState, "SmallPanel/RebornResultPanel", "RebornResultPanel"),
        new UIMainPanelHelper(UIState.BlackMarketeerState, "SmallPanel/BlackMarketeerPanel", "BlackMarketeerPanel"),
        new UIMainPanelHelper(UIState.EnchantingRockCaveExplorationState, "SmallPanel/EnchantingRockCaveExplorationPanel", "EnchantingRockCaveExplorationPanel"),
        new UIMainPanelHelper(UIState.FixSoulState,"SmallPanel/FixSoulPanel","FixSoulPanel"),
        new UIMainPanelHelper(UIState.GambleStoneState, "SmallPanel/GambleStonePanel", "GambleStonePanel"),
        new UIMainPanelHelper(UIState.FriendState, "SmallPanel/FriendPanel", "FriendPanel"),
        new UIMainPanelHelper(UIState.FriendInfoForEquipmentHelperPlaceHolder, "SmallPanel/FriendInfoPanelForEquipment","FriendInfoPanel"),
        new UIMainPanelHelper(UIState.FriendInfoForRetinueHelperPlaceHolder, "SmallPanel/FriendInfoPanelForRetinue","FriendInfoPanel"),       
        new UIMainPanelHelper(UIState.ShopState, "SmallPanel/ShopPanel", "ShopPanel"),
        new UIMainPanelHelper(UIState.SecretShopState, "SmallPanel/SecretShopPanel", "SecretShopPanel"),
        new UIMainPanelHelper(UIState.AchievementState, "SmallPanel/AchievementPanel", "AchievementPanel"),
        new UIMainPanelHelper(UIState.DailyTaskListState, "SmallPanel/DailyTaskListPanel", "DailyTaskListPanel"),
        new UIMainPanelHelper(UIState.ArenaState,"SmallPanel/ArenaPanel","ArenaPanel"),
        new UIMainPanelHelper(UIState.LevelSelectState,"SmallPanel/LevelSelectPanel","LevelSelectPanel"),
        new UIMainPanelHelper(UIState.SmallStageLevelSelectState, "SmallPanel/SmallLevelSelectPanel", "LevelSelectPanel"),
        new UIMainPanelHelper(UIState.LeadingState,"SmallPanel/LeadingPanel","EquipmentHUD"),
        new UIMainPanelHelper(UIState.EquipmentListState,"SmallPanel/EquipmentListPanel","EquipmentListPanel"),
        new UIMainPanelHelper(UIState.EquipmentDetailState, "SmallPanel/EquipmentDetailPanel","EquipmentDetailPanel"),
        new UIMainPanelHelper(UIState.EquipmentListStrengethenEquipmentState,"SmallPanel/EquipmentStrengthen","EquipmentStrengthen"),
        new UIMainPanelHelper(UIState.EquipmentListRaiseEquipmentState,"SmallPanel/EquipmentRaisePanel","EquipmentRaisePanel"),
        new UIMainPanelHelper(UIState.RetinueDetailState,"SmallPanel/RetinueDetailPanel","EntourageDetailPanel"),
        new UIMainPanelHelper(UIState.RetinueStrengthenState,"SmallPanel/RetinueStrengthenPanel","RetinueStrengthenPanel"),             
        new UIMainPanelHelper(UIState.PackageState,"SmallPanel/PackagePanel","PackagePanel"),
        new UIMainPanelHelper(UIState.RetinueRaiseState,"SmallPanel/RetinueRaisePanel","RetinueRaisePanel"),
        new UIMainPanelHelper(UIState.TalentState, "SmallPanel/TalentPanel","TalentPanel"),
        new UIMainPanelHelper(UIState.RebornState,"SmallPanel/RebornPanel","RebornPanel"),
        new UIMainPanelHelper(UIState.AcvitiyState,"SmallPanel/ActivityPanel","ActivityPanel"),
        new UIMainPanelHelper(UIState.SevenDayTargetState, "SmallPanel/SevenDayTargetPanel","SevenDayTargetPanel"),
        new UIMainPanelHelper(UIState.WishState,"SmallPanel/WishPanel","WishPanel"),
        new UIMainPanelHelper(UIState.CouponState,"SmallPanel/CouponPanel","CouponPanel"),
        new UIMainPanelHelper(UIState.OptionState,"SmallPanel/OptionPanel","OptionPanel"),
        new UIMainPanelHelper(UIState.EnchantState,"SmallPanel/EnchantPanel","EnchantPanel"),
        new UIMainPanelHelper(UIState.ChatState,"SmallPanel/ChatPanel","ChatPanel"),
        new UIMainPanelHelper(UIState.GuildState,"SmallPanel/GuildPanel","GuildPanel"),
        new UIMainPanelHelper(UIState.AgeState, "SmallPanel/AgePanel", "AgePanel"),
        new UIMainPanelHelper(UIState.RuleState, "SmallPanel/RulePanel", "RulePanel"),
        new UIMainPanelHelper(UIState.GambleStoneRefineState, "SmallPanel/GambleStoneRefinePanel", "GambleStoneRefinePanel"),
        new UIMainPanelHelper(UIState.AlchemyState, "SmallPanel/AlchemyPanel", "AlchemyPanel"),
        new UIMainPanelHelper(UIState.PreachingState, "SmallPanel/PreachingPanel", "PreachingPanel")
        
    };


    /// <summary>
    /// Names of atlases whose texture and sprite material UnloadUIAtlas unloads; Init replaces it
    /// with a new empty list.
    /// </summary>
    public List<string> UIAtlasToUnloadList = new List<string>();

    #endregion

    #region CacheInfo
    /// <summary>
    /// One-shot callback for the next buy-times server response. A new registration replaces any
    /// pending one, and Handle_BuyTimes clears it after invoking.
    /// </summary>
    private Action OnBuyTimesServerResponseAction;

    #endregion

    #region Singleton
    /// <summary>
    /// Set in Awake. If a second UIMain wakes, Instance points at the newer one.
    /// </summary>
    private static UIMain sInstance = null;
    public static UIMain Instance { get { return sInstance; } }

    /// <summary>
    /// Assigning in Awake makes Instance available to other scripts by the time their Start methods
    /// run.
    /// </summary>
    void Awake()
    {
        sInstance = this;
    }
    #endregion

    void Start()
    {
        // Sends a fixed log line to the server through NetSender when the component starts.
        NetSender.instance.SEND_SERVERLOG("108:test start!");

        // chatAlertMark is treated as optional here and in ApplyChatNnReadContentNum.
        if (chatAlertMark != null)
        {
            chatAlertMark.Hide();
        }
    }

    void Update()
    {
        // The idle count grows only while MainState is current, and any other state resets it. The
        // player therefore has to stay on the main screen for consecutive time: 20 s in main, a
        // visit to the package panel, then back starts again from 0.
        if (RecentUISTate == UIState.MainState)
        {
            accumulatedTimeInMainState += Time.deltaTime;
        }
        else
        {
            accumulatedTimeInMainState = 0;
        }
        // The hook clock is advanced every frame while the on-hook function is unlocked, whatever
        // state is showing. It gets the difference between GameTimeManager's Local_MS and the
        // hang-up info's lastCalculationTime.
        if (GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.OnHook).ID))
        {
            theHookClockManager.UpdateTime(GameTimeManager.instance.Local_MS - GameData.Instance.playerInfo.hangUpInfo.lastCalculationTime);
        }
        // The count is reset before the panel is requested, so if OpenOnHookPanel's own check
        // refuses, counting simply starts over. If the panel opens, the state change keeps the
        // count at 0 until MainState is current again.
        if (accumulatedTimeInMainState >= timeInMainStateToTriggerOnHookThreshold)
        {
            accumulatedTimeInMainState = 0;
            if (GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.OnHook).ID) &&
                !TutorialManager.Instance.InTutorial)
            { OpenOnHookPanel(); }
        }
        // Runs last each frame, after the idle check and any state change it caused.
        theAttributeChangeManager.ExternalUpdate();
    }

    void OnGUI()
    {
    }

    #region functions

    /// <summary>
    /// Coroutine that frees UI memory in stages and yields one frame between them, so the baffle
    /// plate blocks input throughout. It must be started with StartCoroutine. LoadingManager is
    /// notified when it starts and again at the very end, after the plate is hidden.
    /// </summary>
    public IEnumerator UnloadUIAtlas()
    {
        Instance.ShowBafflePlate();
        LoadingManager.Instance.UIMainStartUnload();
        yield return null;

        //清除在UIMainAtlasToBeUnload中的所有atlas中所有图片占用的资源 由于部分自定义图集可能无法通过Resource.Load(图集名)的方式释放，所以需要用下面这种方式明确释放图集资源

        List<string> alreadyUnloadUIAtlasNameList = new List<string>();
        // FindObjectsOfTypeAll also returns inactive atlases and ones not in any scene, so atlases
        // not used by a live widget are still found by name.
        UIAtlas[] atlases = Resources.FindObjectsOfTypeAll<UIAtlas>();
        foreach (UIAtlas atlas in atlases)
        {
            // An atlas is unloaded only when its name is in UIAtlasToUnloadList. Both its texture
            // and its sprite material are unloaded explicitly rather than waiting for
            // UnloadUnusedAssets.
            if (atlas != null && atlas.gameObject != null && UIAtlasToUnloadList.Contains(atlas.name))
            {
                Resources.UnloadAsset(atlas.texture);
                Resources.UnloadAsset(atlas.spriteMaterial);
            }
        }
        
        yield return null;

        // Releases NGUI draw calls that are no longer active before the panels are destroyed.
        UIDrawCall.ReleaseInactive();

        yield return null;
        // Panels are destroyed before UnloadUnusedAssets so that the assets they referenced count
        // as unused. Destroy takes effect at the end of the frame, and the following yield waits
        // for that.
        ReleaseAllHelp();
        yield return null;
        Resources.UnloadUnusedAssets();
        yield return null;

        //强制GC
        Debug.LogError("GC.Collect");
        // GC.Collect followed by WaitForPendingFinalizers makes finalizers of collected managed
        // objects run before the baffle plate is hidden and the loading manager is told the unload
        // finished.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        Instance.HideBafflePlate();
        LoadingManager.Instance.UIMainUnloadFinished();
    }

    /// <summary>
    /// Destroys the whole GameObject of a lazily loaded panel. The field passed in still refers to
    /// it. Unity's overloaded equality makes a destroyed component compare equal to null, so
    /// GetHelp reloads the prefab the next time that state is entered.
    /// </summary>
    private void ReleaseHelp(MonoBehaviour targetHelp)
    {
        if (targetHelp != null)
        {
            DestroyObject(targetHelp.gameObject);
            targetHelp = null;
        }
    }

    /// <summary>
    /// Called from UnloadUIAtlas between frames. Each panel listed here has a row in
    /// uiMainPanelHelperList, so any of them destroyed here is recreated by GetHelp when its state
    /// is next entered.
    /// </summary>
    public void ReleaseAllHelp()
    {
        ReleaseHelp(theDamageLadderPanel);
        ReleaseHelp(theSurvivorTrialPanel);
        ReleaseHelp(theSkillBattlePanel);
        ReleaseHelp(theGoblinsTreasuresPanel);
        ReleaseHelp(theSecretPlacePanel);
        ReleaseHelp(theGrandSecretPanel);
        ReleaseHelp(theSmeltPanel);
        ReleaseHelp(theMiningPanel);
        ReleaseHelp(theRankRaisePanel);
        ReleaseHelp(theRebornResultPanel);
        ReleaseHelp(theBlackMarketeerPanel);
        ReleaseHelp(theEnchantingRockCaveExplorationPanel);
        ReleaseHelp(theFixSoulPanel);
        ReleaseHelp(theGambleStonePanel);
        ReleaseHelp(theFriendPanel);
        ReleaseHelp(theFriendInfoPanelForEquipment);
        ReleaseHelp(theFriendInfoPanelForRetinue);
        ReleaseHelp(theShopPanel);
        ReleaseHelp(theSecretShopPanel);
        ReleaseHelp(theAchievementPanel);
        ReleaseHelp(theDailyTaskListPanel);
        ReleaseHelp(theArenaPanel);
        ReleaseHelp(theLeadingPanel);
        ReleaseHelp(theEquipmentListPanel);
        ReleaseHelp(theEquipmentDetailPanel);
        ReleaseHelp(theEquipmentStrengthenPanel);
        ReleaseHelp(theEquipmentRaisePanel);
        ReleaseHelp(theRetinueDetailPanel);
        ReleaseHelp(theRetinueStrengthenPanel);
        ReleaseHelp(thePackagePanel);
        ReleaseHelp(theRetinueRaisePanel);
        ReleaseHelp(theTalentPanel);
        ReleaseHelp(theRebornPanel);
        ReleaseHelp(theActivityPanel);
        ReleaseHelp(theSevenDayTargetPanel);
        ReleaseHelp(theWishPanel);
        ReleaseHelp(theCouponPanel);
        ReleaseHelp(theOptionPanel);
        ReleaseHelp(theEnchantPanel);
        ReleaseHelp(theChatPanel);
        ReleaseHelp(theGuildPanel);
        ReleaseHelp(theAgePanel);
        ReleaseHelp(theRulePanel);
        ReleaseHelp(theGambleStoneRefinePanel);
        ReleaseHelp(theAlchemyPanel);
        ReleaseHelp(thePreachingPanel);
    }

    /// <summary>
    /// Returns the GameObject of a state's panel, loading it first when the given component is
    /// null, including one already destroyed. The prefab is a wrapper carrying UIMainLoadedPanel.
    /// Its targetPanel is moved under this object's first child, its optional anchor root under the
    /// anchor storage, and the wrapper is destroyed. Callers assign GetComponent of the result back
    /// to their field, which is what makes the next call take the fast path.
    /// </summary>
    public GameObject GetHelp(UIState inputTargetState, Component inputComponent)
    {
        if (inputComponent == null)
        {
            // The baffle plate covers the load and is hidden again before the panel is returned.
            ShowBafflePlate();
            for (var i = 0; i < uiMainPanelHelperList.Count; i++)
            {
                // First match wins; the two FriendInfo placeholder states map the same panel type
                // to two different prefabs.
                if (uiMainPanelHelperList[i].targetState == inputTargetState)
                {
                    UIMainPanelHelper theHelper = uiMainPanelHelperList[i];
                    GameObject uiMainLoadedPanelGO = HelperTools.NewUI(theHelper.prefabPath);
                    GameObject targetGO = uiMainLoadedPanelGO.GetComponent<UIMainLoadedPanel>().targetPanel;
                    //getPanel
                    targetGO.transform.parent = transform.GetChild(0);
                    // Setting transform.parent keeps world position, rotation and scale, so local
                    // position and scale are reset to sit the panel at the new parent's origin at
                    // unit scale.
                    targetGO.transform.localPosition = Vector3.zero;
                    targetGO.transform.localScale = Vector3.one;
                    //getAnchorRootAndSet, to avoid rebind anchor after UI Resolution Change
                    GameObject topBottomAnchorGO = uiMainLoadedPanelGO.GetComponent<UIMainLoadedPanel>().topBottomAnchorRoot;
                    // The anchor root is optional. Only its scale is reset, so it keeps the world
                    // position it had inside the wrapper.
                    if (topBottomAnchorGO != null)
                    {
                        topBottomAnchorGO.transform.parent = topBottomAnchorStorageForUIMainLoadedPanel.transform;
                        topBottomAnchorGO.transform.localScale = Vector3.one;
                    }
                    //useAnchors(Bottom, Top) to resize
                    UIResolutionHelper resolutionHelper = targetGO.GetComponent<UIResolutionHelper>();
                    // The resolution helper is optional and is handed the UIRoot found on this
                    // object each time a panel is loaded.
                    if (resolutionHelper != null)
                    { resolutionHelper.theUIRoot = GetComponent<UIRoot>(); }

                    // Only the empty wrapper is destroyed, because both the panel and the anchor
                    // root have already been moved out of it.
                    DestroyObject(uiMainLoadedPanelGO);
                    HideBafflePlate();
                    return targetGO;
                }
            }
        }

        // Fast path: the cached instance's GameObject is returned unchanged, with no load and no
        // baffle plate.
        return inputComponent.gameObject;
    }

    /// <summary>
    /// Restarts the main-screen idle count that Update uses to open the on-hook panel.
    /// </summary>
    public void ClearAccumulatedTimeInMainState()
    {
        accumulatedTimeInMainState = 0;
    }

    /// <summary>
    /// Loads a fixed battle scene name through LoadingManager, whatever the current state.
    /// </summary>
    public void OnStartBattleBtnClicked()
    {
        LoadingManager.Instance.StartLoadBattleScene("Stage001_2");
    }

    /// <summary>
    /// Each reborn needs 100 more levels than the last: with rebornTimes 1 the player must reach
    /// level 200. At level 230 the reborn panel opens if that function is unlocked, and nothing
    /// happens if it is not. At level 150 the button instead toggles between the leading panel and
    /// the main screen.
    /// </summary>
    public void OnGoToRebornBtnClicked()
    {
        int playerLevel = GameData.Instance.playerInfo.Lv;
        int needLevelForReborn = (GameData.Instance.playerInfo.rebornTimes + 1) * 100;
        if (playerLevel >= needLevelForReborn)
        {
            if (HelperTools.CheckFunctionUnlocked(FunctionConfigManager.FunctionEnum.Reborn))
            {
                FadeToRebornPanel();
            }
        }
        else
        {
            if (Instance.RecentUISTate != UIState.LeadingState)
            {
                Instance.FadeToUIState(UIState.LeadingState);
            }
            else
            {
                Instance.FadeToUIState(UIState.MainState);
            }
        }
    }

    /// <summary>
    /// Common setup, also run first by Init(FadeToAfterLoadMainScene). Account labels are filled
    /// only when playerInfo exists, and the atlas unload list starts out empty.
    /// </summary>
    public void Init()
    {
        //Set AccountInfo
        if (GameData.Instance.playerInfo != null)
        { SetAccountInfo(); }

        //UIAtlas
        UIAtlasToUnloadList.Clear();
        //UIAtlas全部会在退出战斗时删除
        UIAtlasToUnloadList = new List<string> { };
    }


    /// <summary>
    /// Entry point after the main scene loads. Init fills labels, UpdateAlerts sets the marks,
    /// enabling the component starts Update, and only then is the first state chosen. The very
    /// first tutorial takes priority: when CheckVeryFirstTutorial returns true, no target state is
    /// opened and the pending notice is dropped.
    /// </summary>
    public void Init(FadeToAfterLoadMainScene targetPanel)
    {
        //load common data
        Init();
        //FirstUpdate Alert
        UpdateAlerts();
        //turn on updateMechanism
        this.enabled = true;
        //init timer animation
        theHookClockManager.InitClockHandAnimation();

        // Not yet claimable and the panel already entered shows the plain button. Not yet
        // claimable and never entered shows the shining one. Claimable and already claimed hides
        // both. Claimable and not yet claimed shows the shining one.
        if (!GameData.Instance.playerInfo.VIPFirstCanClaim)
        {
            if (GameData.Instance.firstChargePanelEverEntered == true)
            {
                firstChargeBtn.SetActive(true);
                firstChargeShinningBtn.SetActive(false);
            }
            else
            {
                firstChargeBtn.SetActive(false);
                firstChargeShinningBtn.SetActive(true);
            }
        }
        else
        {
            if (GameData.Instance.playerInfo.VIPFirstHasClaimed)
            {
                firstChargeBtn.SetActive(false);
                firstChargeShinningBtn.SetActive(false);
            }
            else
            {
                firstChargeBtn.SetActive(false);
                firstChargeShinningBtn.SetActive(true);
            }
        }

        UpdateSevenDayTargetAndAgeBtnState();

        //try show tutorial
        //优先级最高策略
        if (CheckVeryFirstTutorial() == false)
        {
            switch (targetPanel)
            {
                case FadeToAfterLoadMainScene.MainState:
                    {
                        // CheckHookReward returns true only after it asked for the on-hook panel,
                        // in which case MainState is not faded to. The stack is cleared either
                        // way, so backing out of the hook panel finds an empty stack and lands on
                        // MainState.
                        if (CheckHookReward() == false)
                        {
                            FadeToUIState(UIState.MainState);
                        }
                        ClearUIStateStack();
                        break;
                    }
                case FadeToAfterLoadMainScene.RebornPanel:
                    {
                        if (HelperTools.CheckFunctionUnlocked(FunctionConfigManager.FunctionEnum.Reborn))
                        {
                            FadeToRebornPanel();
                            ClearUIStateStack();
                        }
                        break;
                    }
                case FadeToAfterLoadMainScene.SecretPlace:
                    {
                        // The secret place panel's ApplyInfo runs inside this FadeToUIState before
                        // endSecretPlaceCache is cleared on the next line. Unlike most cases, this
                        // one leaves the state stack untouched.
                        UIMain.Instance.FadeToUIState(UIState.SecretPlaceState);
                        //显示普通战斗界面
                        GameData.Instance.endSecretPlaceCache = null;
                        break;
                    }
                case FadeToAfterLoadMainScene.Arena:
                    {
                        UIMain.Instance.FadeToArenaPanel();
                        ClearUIStateStack();
                        break;
                    }
                case FadeToAfterLoadMainScene.Recharge:
                    {
                        UIMain.Instance.FadeToUIState(UIState.RechargeState);
                        ClearUIStateStack();
                        break;
                    }
                case FadeToAfterLoadMainScene.Goblin:
                    {
                        UIMain.Instance.FadeToUIState(UIState.GoblinsTreasuresState);
                        ClearUIStateStack();
                        break;
                    }
                case FadeToAfterLoadMainScene.DamageLadder:
                    {
                        // This case, the survivor trial, skill battle and guild boss cases only
                        // send a request behind the waiting panel; no state is entered here.
                        GameMain.instance.EnterWaitServerPanel();
                        NetSender.instance.SendEnterDamageLadder();

                        break;
                    }
                case FadeToAfterLoadMainScene.SurvivorTrial:
                    {
                        GameMain.instance.EnterWaitServerPanel();
                        NetSender.instance.SendEnterSurvivorTrial();
                        break;
                    }
                case FadeToAfterLoadMainScene.SkillBattle:
                    {
                        {
                            GameMain.instance.EnterWaitServerPanel();
                            NetSender.instance.SendEnterSkillBattle();
                        }
                        break;
                    }
                case FadeToAfterLoadMainScene.LevelSelectState_DMode:
                    {
                        // StartCoroutine is called on this component, so the delayed click
                        // coroutine runs for as long as this object stays active, not the level
                        // select panel.
                        FadeToLevelSelectState();
                        StartCoroutine(Instance.theLevelSelectPanel.DelayedDModeBtnClicekd());
                        break;
                    }
                case FadeToAfterLoadMainScene.SmallLevelSelectState:
                    {
                        // Fading to the big level select first pushes it onto the stack, so
                        // backing out of the small select returns to it. The difficulty and big
                        // stage IDs come from GameData.
                        FadeToLevelSelectState();
                        FadeToSmallLevelSelectState(GameData.Instance.difficultyID, GameData.Instance.bigStageID);
                        break;
                    }
                case FadeToAfterLoadMainScene.GuildBossState:
                    {
                        GameMain.instance.EnterWaitServerPanel();
                        NetSender.instance.SEND_UNION_DETAIL();
                        break;
                    }
                case FadeToAfterLoadMainScene.WantedBoss:
                    {
                        FadeToUIState(UIState.WantedBossState);
                        break;
                    }
                case FadeToAfterLoadMainScene.ShowRebornStone:
                    {
                        FadeToUIState(UIState.MainState);
                        ClearUIStateStack();
                        // A how-to-get tip is shown for one unit of a fixed item, over a fresh
                        // main screen with an empty stack.
                        C_Item item = new C_Item();
                        item.type = 5;
                        item.ItemID = 50002;
                        item.Num = 1;
                        ShowHowToGetIt(item);
                        break;
                    }
                case FadeToAfterLoadMainScene.PreachingState:
                    {
                        FadeToUIState(UIState.PreachingState);
                        break;
                    }
            }

            // Runs only on the non-tutorial path, after the target state has been set up.
            SetNoticeInfo();
        }
        else
        {
            // The pending notice is cleared rather than shown, and ChannelCX is told registration
            // completed through SubmitCreateCharToSDK.
            GameData.Instance.gameNotice = string.Empty;
            //用于service anywhere完成新手引导
            SubmitCreateCharToSDK();
        }

        // The preaching, alchemy and wish buttons follow FunctionVersionManager on both the
        // tutorial and the normal path.
        preachingBtn.SetActive(FunctionVersionManager.Instance.PreachingAvailable());
        alchemyBtn.SetActive(FunctionVersionManager.Instance.AlchemyAvailable());
        wishBtn.SetActive(FunctionVersionManager.Instance.WishAvailable());
    }

    private void SubmitCreateCharToSDK()
    {
        ChannelCX.Kochava_RegistrationComplete();
    }

    /// <summary>
    /// Once the current day passes the target day, the seven-day button is swapped for the age
    /// button. recentAgeID 0 gives sprite TimesIcon_1 because of the Mathf.Max floor, and
    /// recentAgeID 3 gives TimesIcon_3. Equal days still show the seven-day button.
    /// </summary>
    public void UpdateSevenDayTargetAndAgeBtnState()
    {
        if (GameData.Instance.sevenDayTargetRecentDay > GameData.Instance.sevenDayTargetTargetDay)
        {
            //Show Age
            sevenDayTargetBtn.SetActive(false);
            ageBtn.SetActive(true);
            ageBtnSprite.spriteName = "TimesIcon_" + Mathf.Max(GameData.Instance.recentAgeID, 1);
        }
        else
        {
            //Show SevenDay
            sevenDayTargetBtn.SetActive(true);
            ageBtn.SetActive(false);
        }
    }

    /// <summary>
    /// Checks tutorial 1 with the flag true. A true result makes Init skip routing to the target
    /// state and the notice.
    /// </summary>
    private bool CheckVeryFirstTutorial()
    {
        return TutorialManager.Instance.CheckTutorial(1, true);
    }

    /// <summary>
    /// Run on each MainState entry. Tutorial 31 is checked only after at least one reborn. The
    /// method returns nothing, so only the check's own effects matter.
    /// </summary>
    private void CheckRebornTriggeredTutorial()
    {
        if (GameData.Instance.playerInfo.rebornTimes >= 1)
        {
            if (TutorialManager.Instance.CheckTutorial(31, true))
            {
                return;
            }
        }
    }

    /// <summary>
    /// Opens the on-hook panel at most once per GameData lifetime. The flag is set on the first
    /// call even while the function is locked, so a later unlock does not trigger it through here.
    /// Returns true only when OpenOnHookPanel was called.
    /// </summary>
    private bool CheckHookReward()
    {
        if (GameData.Instance.HookPanelEverOpened == false)
        {
            GameData.Instance.HookPanelEverOpened = true;
            if (GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.OnHook).ID))
            {
                OpenOnHookPanel();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// HelperTools.CheckFunctionUnlocked must pass in addition to any caller's own unlock check.
    /// FadeToUIState pushes the current state, so closing the panel with ReturnToLastUIState goes
    /// back to it.
    /// </summary>
    public void OpenOnHookPanel()
    {
        if (HelperTools.CheckFunctionUnlocked(FunctionConfigManager.FunctionEnum.OnHook))
        {
            FadeToUIState(UIState.OnHookState);
        }
    }

    /// <summary>
    /// Full-screen blocking panel shown while GetHelp loads a prefab and while UnloadUIAtlas runs.
    /// </summary>
    public void ShowBafflePlate()
    {
        theBafflePlatePanel.SetActive(true);
    }

    public void HideBafflePlate()
    {
        theBafflePlatePanel.SetActive(false);
    }

    /// <summary>
    /// Copies playerInfo into the top-bar labels, sliders and marks. It reads several values twice
    /// through GameData.Instance.playerInfo and the local thePlayerInfo, which refer to the same
    /// object.
    /// </summary>
    public void SetAccountInfo()
    {
        C_PlayerInfo thePlayerInfo = GameData.Instance.playerInfo;
        accountNameLabel.text = thePlayerInfo.Name;
        crystalLabel.text = thePlayerInfo.Diamond.ToString();
        coinLabel.text = HelperTools.TranslateDoubleToGString(thePlayerInfo.Gold);

        accountHeadMale.SetActive(GameData.Instance.playerInfo.IsMale);
        accountHeadFemale.SetActive(!GameData.Instance.playerInfo.IsMale);

        combatPowerLabel.text = HelperTools.TranslateDoubleToGString(thePlayerInfo.playerBattleInfo.battlePower);

        int playerLevel = thePlayerInfo.Lv;
        int needLevelForReborn = (thePlayerInfo.rebornTimes + 1) * 100;
        // Reborn progress is the level's position within the current 100-level band. With
        // rebornTimes 1 (need 200), level 150 gives (150 - 200 + 100) / 100 = 0.5, shown as 50%.
        // Level 80 gives -0.2, clamped to 0 in both slider and label. Level 230 gives 1.3.
        float know = (float)(playerLevel - needLevelForReborn + 100) / 100;
        if (rebornProgressSlider != null) { rebornProgressSlider.value = Mathf.Max(know, 0); }

        PlayerEXPConfigManager.RebornConfig rebornConfig =
            PlayerEXPConfigManager.GetRebornConfig(thePlayerInfo.rebornTimes);
        // The count of item 50002 is compared with needRebornStoneNum from the config for the
        // current reborn count. Both numbers also appear in the stone label as count/need.
        double stoneCount = thePlayerInfo.GetItemNum(50002);
        bool isStoneEnough = stoneCount >= rebornConfig.needRebornStoneNum;

        // The go-reborn mark and the highlighted label need both full progress (know at least 1)
        // and enough stones. With 1.3 progress but too few stones, the label shows 130% instead.
        if (know >= 1 && isStoneEnough == true)
        {
            if (rebornProgressLabel != null)
            { rebornProgressLabel.text = "[FFFF00]" + LSCManager.GetLS(LSInfo.快去转生); }
            gotoRebornMark.SetActive(true);
        }
        else
        {
            if (rebornProgressLabel != null)
            { rebornProgressLabel.text = Mathf.Max(100 * know, 0) + "%"; }
            gotoRebornMark.SetActive(false);
        }

        double levelUpNeedExp = PlayerEXPConfigManager.GetExpNeedForLevel(GameData.Instance.playerInfo.Lv);
        // Exp over the experience needed for the current level: Exp 500 with 2000 needed gives
        // 0.25 and the label "500/2000" as formatted by TranslateDoubleToGString.
        float sliderValue = (float)(GameData.Instance.playerInfo.Exp / levelUpNeedExp);
        xpBarSlider.value = sliderValue;
        this.playerLevelLabel.text = playerLevel + "";
        this.xpBarLabel.text =
            HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.Exp) + "/" + HelperTools.TranslateDoubleToGString(levelUpNeedExp);
        rebornStoneProgressBarLabel.text = stoneCount + "/" + rebornConfig.needRebornStoneNum;

        this.rebornTimesLabel.text = GameData.Instance.playerInfo.rebornTimes + LSCManager.GetLS(LSInfo.转);
        // Stamina is shown against a fixed cap of 200: 150 gives a 0.75 slider and the label "150
        // / 200".
        bossChallengeTimesSlider.value = (float)(GameData.Instance.playerInfo.Stamina / 200f);
        bossChallengeTimesLabel.text = GameData.Instance.playerInfo.Stamina + " / 200";
    }

    /// <summary>
    /// Shows the server notice at most once. Any non-empty pending text is consumed on the call,
    /// but the panel opens only if NoticeEverShowed was still false.
    /// </summary>
    public void SetNoticeInfo()
    {
        string gameNotice = GameData.Instance.gameNotice;
        if (!string.IsNullOrEmpty(gameNotice))
        {
            GameData.Instance.gameNotice = string.Empty;
            if (!GameData.Instance.NoticeEverShowed)
            {
                GameData.Instance.NoticeEverShowed = true;
                theNoticePanel.EnterPanel(gameNotice);
            }
        }
    }

    /// <summary>
    /// Recomputes the alert marks from GameData in one pass. It is called on each MainState entry,
    /// from Init and from the response handlers after data changes. Counted marks use Show(count)
    /// or Hide; the others use ApplyInfo with a boolean.
    /// </summary>
    public void UpdateAlerts()
    {
        ApplyUnreadMailNum();
        ApplyAvailableAchievementNum();
        ApplyAvailableDailyTaskNum();
        ApplyAvailableSevenDayNum();
        ApplyFriendApplyNum();
        ApplyChatNnReadContentNum();

        //背包-使用、出售
        int unUsedPackageNum = GameData.Instance.theSasayakiSystem.PackageShowAlert();
        // The package mark shows the count from PackageShowAlert; zero or less hides it.
        if (unUsedPackageNum > 0)
        { singleAlertMark_Package.Show(unUsedPackageNum); }
        else
        { singleAlertMark_Package.Hide(); }

        //三调
        leadingPanelSingleAlertMark.ApplyInfo(
                     GameData.Instance.theSasayakiSystem.HaveEquipmentShowWarning() ||
                     GameData.Instance.theSasayakiSystem.HaveEquipmentToCompose() ||
                     GameData.Instance.theSasayakiSystem.HaveEquipmentToEquip() ||
                     GameData.Instance.theSasayakiSystem.CanFixSoul() ||
                     GameData.Instance.theSasayakiSystem.CanGenerateNewTalent() ||
                     GameData.Instance.theSasayakiSystem.HaveRealmCanUpgrade() || GameData.Instance.theSasayakiSystem.HaveRuleCanUpgrade());
        // The leading mark lights when any of its equipment, soul, talent, realm or rule checks
        // passes. The retinue detail mark lights on a retinue warning or a retinue that can be
        // equipped.
        retinueDetailSingleAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.HaveRetinueShowWarning() ||
            GameData.Instance.theSasayakiSystem.HaveRetinueToEquip());

        //商店刷新
        singleAlertMark_Store.ApplyInfo(GameData.Instance.playerInfo.GetItemNum(50005) > 0);

        //挑战
        bool arenaResetFlag = false;
        // Each challenge flag starts false and stays false when its info object is null. A mode
        // counts when fewer battles were used than allowed: battleTimes 3 of totalTimes 5 sets it,
        // 5 of 5 does not. The wanted boss flag uses its reward and boss-list alert counts
        // instead.
        bool goblinResetFlag = false;
        bool ladderResetFlag = false;
        bool secretResetFlag = false;
        bool grandSecretResetFlag = false;
        bool wantedResetFlag = false;
        if (GameData.Instance.playerInfo.arenaChallengeInfo != null)
        { arenaResetFlag = GameData.Instance.playerInfo.arenaChallengeInfo.battleTimes < GameData.Instance.playerInfo.arenaChallengeInfo.totalTimes; }
        if (GameData.Instance.playerInfo.goblinChallengeInfo != null)
        { goblinResetFlag = GameData.Instance.playerInfo.goblinChallengeInfo.battleTimes < GameData.Instance.playerInfo.goblinChallengeInfo.totalTimes; }
        if (GameData.Instance.playerInfo.ladderChallengeInfo != null)
        { ladderResetFlag = GameData.Instance.playerInfo.ladderChallengeInfo.battleTimes < GameData.Instance.playerInfo.ladderChallengeInfo.totalTimes; }
        if (GameData.Instance.playerInfo.secretPlaceChallengeInfo != null)
        { secretResetFlag = GameData.Instance.playerInfo.secretPlaceChallengeInfo.battleTimes < GameData.Instance.playerInfo.secretPlaceChallengeInfo.totalTimes; }
        if (GameData.Instance.playerInfo.grandSecretChallengeInfo != null)
        { grandSecretResetFlag = GameData.Instance.playerInfo.grandSecretChallengeInfo.battleTimes < GameData.Instance.playerInfo.grandSecretChallengeInfo.totalTimes; }
        if (GameData.Instance.playerInfo.wantedInfo != null)
        { wantedResetFlag = GameData.Instance.playerInfo.wantedInfo.AlertNumOnReward() > 0 || GameData.Instance.playerInfo.wantedInfo.AlertNumOnBossList() > 0; }
        //开关
        arenaResetFlag = arenaResetFlag && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.Arena).ID);
        // Each flag is then masked by its function unlock, so a locked mode never lights the
        // challenge mark. The grand secret flag is gated by the VigorTrial sign.
        goblinResetFlag = goblinResetFlag && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.Goblin).ID);
        ladderResetFlag = ladderResetFlag && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.Ladder).ID);
        secretResetFlag = secretResetFlag && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.SecretPlace).ID);
        grandSecretResetFlag = grandSecretResetFlag && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.VigorTrial).ID);
        wantedResetFlag = wantedResetFlag && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
            FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.WantedBoss).ID);

        // One combined mark, lit if any unlocked mode has something to do.
        challengeSingleAlertMark.ApplyInfo(arenaResetFlag || goblinResetFlag || ladderResetFlag || secretResetFlag ||
                       grandSecretResetFlag || wantedResetFlag);

        //人物-熔炼
        equipmentSingleAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.HaveEquipmentToCompose());
        retinueSingleAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.HaveRetinueToCompose());

        //挖矿
        miningSingleAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.MineShowAlert());

        //冒险
        caveExplorationAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.CaveExploreShowAlert());

        //黑市
        blackMarketAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.BlackMarketShowAlert());

        //限时活动
        int alertNumForActivityInfo = 0;
        // The activity mark sums alertNumList: [0, 2, 1] gives 3 and lights it. A claimable
        // sign-in reward lights it even when the sum is 0.
        for (int i = 0; i < GameData.Instance.timeLimitActivityStatus.alertNumList.Count; i++)
        {
            alertNumForActivityInfo += GameData.Instance.timeLimitActivityStatus.alertNumList[i];
        }
        activityAlertMark.ApplyInfo(alertNumForActivityInfo > 0 ||
                                    GameData.Instance.theSasayakiSystem.CanClaimSignInReward());

        //许愿
        wishAlertMark.ApplyInfo(GameData.Instance.playerInfo.buyWishTimes == 0 &&
                                GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
                                    FunctionUnlockConfigManager.GetFunctionConfigBySign(
                                        FunctionUnlockConfigManager.FunctionUnlockSign.Wish).ID));

        //商店
        secretShopAlertMark.ApplyInfo((GameData.Instance.refreshArenaAlert ||
                                       GameData.Instance.refreshSecretAlert ||
                                       GameData.Instance.refreshDamageAlert) &&
                                       GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
                                       FunctionUnlockConfigManager.GetFunctionConfigBySign(
                                            FunctionUnlockConfigManager.FunctionUnlockSign.SecretShop).ID));
        //更多
        moreBtnAlertMark.ApplyInfo(GameData.Instance.Relation.beFriendRequests.players.Count > 0);

        //好友
        friendBtnAlertMark.ApplyInfo(GameData.Instance.Relation.beFriendRequests.players.Count > 0);

        //高峰时段的排名提示
        int totalAgeAlert = GameData.Instance.agePeakAlert + GameData.Instance.agePersonalAlert + GameData.Instance.ageServerAlert;
        // Age and guild marks show the summed counters: peak 1, personal 0 and server 2 shows 3.
        // The guild mark also needs the guild function unlocked, otherwise it is hidden whatever
        // the counts.
        if (totalAgeAlert > 0)
        { timesBtnAlertMark.Show(GameData.Instance.agePeakAlert + GameData.Instance.agePersonalAlert + GameData.Instance.ageServerAlert); }
        else
        { timesBtnAlertMark.Hide(); }
        //公会提示
        int totalGuildAlert = GameData.Instance.guildAffairAlert + GameData.Instance.guildAltarAlert + GameData.Instance.guildBossAlert + GameData.Instance.guildShopAlert;
        if (totalGuildAlert > 0 && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.Guild).ID))
        { guildAlertMark.Show(GameData.Instance.guildAffairAlert + GameData.Instance.guildAltarAlert + GameData.Instance.guildBossAlert + GameData.Instance.guildShopAlert); }
        else
        { guildAlertMark.Hide(); }
        //主城图标
        theFunctionUnlockBtnControllerManager.Refresh();
    }

    /// <summary>
    /// Does nothing when no chat mark is assigned; otherwise it shows the unread count or hides the
    /// mark at zero.
    /// </summary>
    private void ApplyChatNnReadContentNum()
    {
        if (chatAlertMark == null)
        { return; }

        int unReadChatNum = GameData.Instance.GetAllUnReadChatNum();
        if (unReadChatNum > 0)
        {
            chatAlertMark.Show(unReadChatNum);
        }
        else
        {
            chatAlertMark.Hide();
        }
    }

    /// <summary>
    /// Public, so this mark can be refreshed alone without a full UpdateAlerts pass; the other
    /// Apply methods below follow the same show-count-or-hide rule.
    /// </summary>
    public void ApplyUnreadMailNum()
    {
        if (GameData.Instance.unreadMailNum > 0)
        {
            singleAlertMark_Mail.Show(GameData.Instance.unreadMailNum);
        }
        else
        {
            singleAlertMark_Mail.Hide();
        }
    }

    public void ApplyFriendApplyNum()
    {
        int num = GameData.Instance.Relation.beFriendRequests.players.Count;
        if (num > 0)
        {
            singleAlertMark_Friend.Show(num);
        }
        else
        {
            singleAlertMark_Friend.Hide();
        }
    }

    public void ApplyAvailableAchievementNum()
    {
        if (GameData.Instance.availableAchievement > 0)
        {
            singleAlertMark_Achievement.Show(GameData.Instance.availableAchievement);
        }
        else
        {
            singleAlertMark_Achievement.Hide();
        }
    }

    /// <summary>
    /// A locked daily task function hides the mark whatever availableDailyTaskNum says.
    /// </summary>
    public void ApplyAvailableDailyTaskNum()
    {
        if (GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(
        FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.DailyTask).ID))
        {
            if (GameData.Instance.availableDailyTaskNum > 0)
            {
                singleAlertMark_DailyTask.Show(GameData.Instance.availableDailyTaskNum);
            }
            else
            {
                singleAlertMark_DailyTask.Hide();
            }
        }
        else
        {
            singleAlertMark_DailyTask.Hide();
        }
    }

    public void ApplyAvailableSevenDayNum()
    {
        if (GameData.Instance.availbleSevenDayTargetNum > 0)
        {
            singleAlertMark_SevenDays.Show(GameData.Instance.availbleSevenDayTargetNum);
        }
        else
        {
            singleAlertMark_SevenDays.Hide();
        }
    }

    private void MI_SetPlayerIcon(bool isMale)
    {
    }

    /// <summary>
    /// As in the other FadeTo methods, the state change comes first. EnterUIState loads the panel
    /// through GetHelp if needed and stores it in the field, so the field is set before the
    /// following call reads it.
    /// </summary>
    public void FadeToLevelSelectState()
    {
        FadeToUIState(UIState.LevelSelectState);
        theLevelSelectPanel.Init(GameData.Instance.playerInfo.normalStageInfo);
    }

    public void FadeToSmallLevelSelectState(int difficultyID, int bigStageID)
    {
        UIMain.Instance.FadeToUIState(UIState.SmallStageLevelSelectState);
        theSmallLevelSelectPanel.ApplyInfoForSmallStageSelecting(difficultyID, bigStageID);
    }

    public void FadeToEquipmentListChangeEquipmentPanel(int itemType)
    {
        // The change-equipment list is used as assigned; the item type reaches it only through
        // this ApplyInfo call.
        FadeToUIState(UIState.EquipmentListChangeEquipmentState);
        theEquipmentListPanelForChangingEquipment.ApplyInfo(GameData.Instance.playerInfo, itemType);
    }

    public void FadeToRebornPanel()
    {
        // EnterUIState only activates the reborn panel; its data comes from this ApplyInfo call.
        FadeToUIState(UIState.RebornState);
        theRebornPanel.ApplyInfo(GameData.Instance.playerInfo);
    }

    public void FadeToRetinueDetailPanelWithTop()
    {
        // EnterUIState already calls ApplyLastEnterType during the fade. This variant's
        // ApplyInfoWithTop runs after it, as do ApplyInfoNoTop and ApplyLastEnterType in the two
        // methods below.
        FadeToUIState(UIState.RetinueDetailState);
        theRetinueDetailPanel.ApplyInfoWithTop();
    }

    public void FadeToRetinueDetailPanelNoTop(C_Retinue targetRetinue)
    {
        FadeToUIState(UIState.RetinueDetailState);
        theRetinueDetailPanel.ApplyInfoNoTop(targetRetinue);
    }

    public void FadeBackToRetinueDetailPanel()
    {
        FadeToUIState(UIState.RetinueDetailState);
        theRetinueDetailPanel.ApplyLastEnterType();
    }

    public void FadeToRetinueStrengthenPanel(C_Retinue targetRetinue)
    {
        FadeToUIState(UIState.RetinueStrengthenState);
        theRetinueStrengthenPanel.ApplyInfo(targetRetinue);
    }

    public void FadeToRetinueRaisePanel(C_Retinue targetRetinue)
    {
        FadeToUIState(UIState.RetinueRaiseState);
        theRetinueRaisePanel.ApplyInfo(targetRetinue);
    }

    /// <summary>
    /// EnterUIState only activates the list for this state, so the slot reaches the panel only
    /// through the ApplyInfo call here.
    /// </summary>
    public void FadeToRetinueListPanelForChangingRetinue(int targetRetinueSlot)
    {
        FadeToUIState(UIState.RetinueListStateForChangingRetinue);
        theRetinueListPanel.ApplyInfo(GameData.Instance.playerInfo.retinueList, targetRetinueSlot);
    }

    public void FadeToRetinueListPanelForChangingArenaFormation(int targetArenaFormationSlot)
    {
        FadeToUIState(UIState.RetinueListStateForChangingArenaFormation);
        theRetinueListPanel.ApplyInfoForChangingFormation(GameData.Instance.playerInfo.retinueList,
                                                      targetArenaFormationSlot);
    }

    /// <summary>
    /// The second argument passed to ApplyInfo is the inverse of fromEquipmentList.
    /// </summary>
    public void FadeToEquipmentDetailPanel(C_Weapon targetWeapon, bool fromEquipmentList)
    {
        FadeToUIState(UIState.EquipmentDetailState);
        theEquipmentDetailPanel.ApplyInfo(targetWeapon, fromEquipmentList == false);
    }

    public void FadeToEquipmentStrengthenPanel(C_Weapon targetWeapon)
    {
        FadeToUIState(UIState.EquipmentListStrengethenEquipmentState);
        theEquipmentStrengthenPanel.ApplyInfo(targetWeapon);
    }

    public void FadeToEquipmentRaiseUpPanel(C_Weapon targetWeapon)
    {
        FadeToUIState(UIState.EquipmentListRaiseEquipmentState);
        theEquipmentRaisePanel.ApplyInfo(targetWeapon);
    }

    /// <summary>
    /// Reopens the detail panel from the weapon it cached, with no weapon passed in.
    /// </summary>
    public void FadeToEquipmentDetailPanel()
    {
        FadeToUIState(UIState.EquipmentDetailState);
        theEquipmentDetailPanel.ApplyInfoUsingCache();
    }

    /// <summary>
    /// Response half of FadeToShopPanel: the shop state is entered only when the server reply
    /// arrives, and the panel is filled from that reply.
    /// </summary>
    public void Handle_SHOP_ENTER(C_EnterStoreResponse result)
    {
        FadeToUIState(UIState.ShopState);
        theShopPanel.ApplyInfo(result);
    }

    /// <summary>
    /// Sends the store request with its fixed argument behind the waiting panel; no state changes
    /// here.
    /// </summary>
    public void FadeToShopPanel()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEnterStore(1);
    }

    /// <summary>
    /// Silently does nothing when the arena function is locked.
    /// </summary>
    public void FadeToArenaPanel()
    {
        if (HelperTools.CheckFunctionUnlocked(FunctionConfigManager.FunctionEnum.Arena))
        {
            FadeToUIState(UIState.ArenaState);
            theArenaPanel.ApplyInfo(GameData.Instance.playerInfo);
        }
    }

    /// <summary>
    /// The talent panel is filled by EnterUIState with the currently activated talent system.
    /// </summary>
    public void FadeToTalentPanel()
    {
        FadeToUIState(UIState.TalentState);
    }

    /// <summary>
    /// The check keeps a refresh response that arrives while the shop is open from leaving and
    /// re-entering it. FadeToUIState would not push a duplicate, but it would still run
    /// LeaveUIState and EnterUIState.
    /// </summary>
    public void FadeToSecretStorePanel(C_SecretStoreRefreshResponse inputResponse)
    {
        if (RecentUISTate != UIState.SecretShopState)
        { FadeToUIState(UIState.SecretShopState); }
        theSecretShopPanel.ApplyInfo(inputResponse);
    }

    /// <summary>
    /// Only sends the notice request behind the waiting panel; nothing is shown here.
    /// </summary>
    public void FadeToNoticePanel()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_GET_NOTICE();
    }

    /// <summary>
    /// Drops all history, so the next ReturnToLastUIState lands on MainState.
    /// </summary>
    public void ClearUIStateStack()
    {
        uiStateStack.Clear();
    }

    /// <summary>
    /// Placeholders are pushed before the next FadeToUIState pushes the current state, so they sit
    /// just beneath it. ReturnToLastUIState reopens the matching pop-up when it finds one there.
    /// </summary>
    public void RegisterTipsHowToGetInTheStateStack()
    {
        uiStateStack.Push(UIState.TipsHowToGetItPlaceHolder);
    }

    public void RegisterTipsDetailInTheStateStack()
    {
        uiStateStack.Push(UIState.TipsDetailPlaceHolder);
    }

    /// <summary>
    /// Stack.Peek throws on an empty stack, so at least one entry must be present. The placeholder
    /// is removed only if it is on top.
    /// </summary>
    public void DeRegisterTipsHowToGetInTheStateStack()
    {
        if (uiStateStack.Peek() == UIState.TipsHowToGetItPlaceHolder)
        {
            uiStateStack.Pop();
        }
    }

    public void RegisterMysteryInfoInTheStateStack()
    {
        uiStateStack.Push(UIState.MysteryInfoPopUpPlaceHolder);
    }

    /// <summary>
    /// Fading to MainState wipes the history. Any other target pushes the state being left, unless
    /// it equals the target. Example: Main, then Leading, then EquipmentList leaves [Main, Leading]
    /// on the stack. Fading to the current state pushes nothing but still runs Leave and Enter.
    /// </summary>
    public void FadeToUIState(UIState targetState)
    {
        //if the fade state is Home State Then Clear the uiStateStack
        if (targetState == UIState.MainState)
        {
            uiStateStack.Clear();
        }
        else
        {
            if (targetState != recentUIState)
            { uiStateStack.Push(recentUIState); }
        }
        FadeToUIStateWithOutPushToUIStateStack(targetState);
    }

    /// <summary>
    /// Used directly when a screen change should not be recorded for going back. Leave runs while
    /// recentUIState still names the old state and Enter after it is updated, so each side handles
    /// the right panel.
    /// </summary>
    public void FadeToUIStateWithOutPushToUIStateStack(UIState targetState)
    {
        if (targetState == UIState.MainState)
        {
            if (GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(FunctionUnlockConfigManager.GetFunctionConfigBySign(FunctionUnlockConfigManager.FunctionUnlockSign.OnHook).ID))
            {
                accumulatedHookTimeLabel.gameObject.SetActive(true);
                accumulatedHookTimeLabel.Init(GameData.Instance.playerInfo.hangUpInfo.lastCalculationTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);
            }
            else
            {
                accumulatedHookTimeLabel.gameObject.SetActive(false);
            }
        }

        LeaveUIState(recentUIState);
        recentUIState = targetState;
        EnterUIState(targetState);
    }

    /// <summary>
    /// Backs out one step. With [Main, Leading] and EquipmentList current, it leaves EquipmentList,
    /// pops Leading and enters it, leaving [Main].
    /// </summary>
    public void ReturnToLastUIState()
    {
        LeaveUIState(recentUIState);

        if (uiStateStack.Count > 0)
        {
            recentUIState = uiStateStack.Pop();

            // A placeholder just beneath the popped state means a pop-up was open over it when the
            // player moved on. That pop-up is shown and refreshed again, then removed. Example: in
            // Package with a how-to-get tip registered, going to Shop leaves [Main,
            // TipsHowToGetIt, Package]; backing out enters Package, reopens the tip and leaves
            // [Main]. Only one placeholder is checked per call.
            if (uiStateStack.Count > 0)
            {
                if (uiStateStack.Peek() == UIState.TipsHowToGetItPlaceHolder)
                {
                    theTipsPanel.gameObject.SetActive(true);
                    theTipsPanel.theHowToGetItPanel.Show();
                    theTipsPanel.theHowToGetItPanel.Refresh();
                    uiStateStack.Pop();
                }
                else if (uiStateStack.Peek() == UIState.TipsDetailPlaceHolder)
                {
                    theTipsPanel.gameObject.SetActive(true);
                    theTipsPanel.theDetailInfoPanel.Show();
                    theTipsPanel.theDetailInfoPanel.Refresh();
                    uiStateStack.Pop();
                }
                else if (uiStateStack.Peek() == UIState.MysteryInfoPopUpPlaceHolder)
                {
                    theMysteryInfoPopUp.gameObject.SetActive(true);
                    theMysteryInfoPopUp.PopUp();
                    theMysteryInfoPopUp.Refresh();
                    uiStateStack.Pop();
                }
            }

            // Daily tasks are not entered directly. recentUIState already names the state while a
            // vitality info request is sent behind the waiting panel, and EnterUIState is not
            // called for it here.
            if (recentUIState == UIState.DailyTaskListState)
            {
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SEND_VITALITY_GET_INFO();
            }
            else
            {
                EnterUIState(recentUIState);

                // After re-entry some panels are refreshed, because the state just left may have
                // changed the data they display.
                if (recentUIState == UIState.EquipmentListRaiseEquipmentState)
                {
                    //update equipmentListPanel Item, refresh EquipmentListPanel stars
                    Instance.theEquipmentRaisePanel.Refresh();
                }
                else if (recentUIState == UIState.RetinueRaiseState)
                {
                    Instance.theRetinueRaisePanel.RefreshScreen();
                }
                else if (recentUIState == UIState.EquipmentDetailState)
                {
                    Instance.theEquipmentDetailPanel.RefreshScreen();
                }
                else if (recentUIState == UIState.RetinueDetailState)
                {
                    Instance.theRetinueDetailPanel.RefreshScreen();
                }
                else if (recentUIState == UIState.AcvitiyState)
                {
                    // Only the wheel-of-fortune activity is refreshed when returning to the
                    // activity state; other activity types are shown as they were left.
                    if (theActivityPanel.RecentActivityType == ActivityPanel.ActivityType.WheelOfFortune)
                    {
                        theActivityPanel.theWheelOfFortuneActivity.Refresh();
                    }
                }
                else if (recentUIState == UIState.ArenaState)
                {
                    Instance.theArenaPanel.RefreshScreen();
                }
                else if (recentUIState == UIState.DamageLadderState)
                {
                    Instance.theDamageLadderPanel.RefreshScreen();
                }
            }
        }
        else
        {
            // With no history left, the fallback is MainState.
            recentUIState = UIState.MainState;
            EnterUIState(UIState.MainState);
        }
    }

    /// <summary>
    /// A unionID of 0 or less is treated as having no guild and requests the list; otherwise the
    /// detail is requested. The guild state itself is entered by FadeToGuildPanelServerConfirmed.
    /// </summary>
    public void FadeToGuildPanel()
    {
        if (GameData.Instance.playerInfo.unionInfo.unionID <= 0)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_LIST();
        }
        else
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_UNION_DETAIL();
        }
    }

    public void FadeToGuildPanelServerConfirmed()
    {
        Instance.FadeToUIState(UIState.GuildState);
    }

    /// <summary>
    /// Despite its name this shows PackageState and only filters what the package panel lists. When
    /// isSmelt is true, only items of type 1 to 4 are passed: types [1, 5, 3] give two items.
    /// Otherwise every item is passed. A new list is built each call and the inventory list is not
    /// changed.
    /// </summary>
    public void FadeToSmeltPanel(bool isSmelt)
    {
        if (RecentUISTate != UIState.PackageState)
        { FadeToUIState(UIState.PackageState); }

        List<C_Item> displayItems = new List<C_Item>();
        for (int i = 0; i < GameData.Instance.playerInfo.Items.Items.Count; i++)
        {
            if (isSmelt)
            {
                if (GameData.Instance.playerInfo.Items.Items[i].type == 1
                    ||
                    GameData.Instance.playerInfo.Items.Items[i].type == 2
                    || GameData.Instance.playerInfo.Items.Items[i].type == 3
                    ||
                    GameData.Instance.playerInfo.Items.Items[i].type == 4)
                {
                    displayItems.Add(GameData.Instance.playerInfo.Items.Items[i]);
                }
            }
            else
            {
                displayItems.Add(GameData.Instance.playerInfo.Items.Items[i]);
            }
        }

        thePackagePanel.ApplyInfo(displayItems, isSmelt);
    }

    /// <summary>
    /// The pop-up is activated before its animation and data are applied, and the playerInfo FX
    /// flag is hidden while it shows.
    /// </summary>
    public void OnPlayerInfoClicked()
    {
        thePlayerInfoPopUp.gameObject.SetActive(true);
        UIMain.Instance.theFxHideFlagManager.Hide(FxHideFlag.HideFlags.playerInfo);
        thePlayerInfoPopUp.PlayPopUpAnimation();
        thePlayerInfoPopUp.ApplyInfo();
    }

    /// <summary>
    /// 挑战购买体力
    /// </summary>
    public void OnBuyStaminaBtnClicked()
    {
        // SetAccountInfo is registered as the one-shot buy-times callback before the pop-up opens,
        // so the top bar is redrawn when the purchase response reaches Handle_BuyTimes. The pop-up
        // itself gets no success action.
        Instance.RegisterBuyTimesServerResponse(SetAccountInfo);
        Instance.theQuickBuyStaminaPopUpPanel.PopUp(null);
    }

    public void OnBuyRebornStoneBtnClicked()
    {
        RechargeConfigManager.VipConfig rechargeconfig =
            RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
        // The consume config is looked up for the next purchase number, buyTimes + 1, so the cost
        // shown is that of the purchase about to be made.
        RechargeConfigManager.ConsumeConfig consumeConfig =
            RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes + 1);

        // Example: the VIP level allows 5 buys and 2 are used. The confirm box shows the cost for
        // purchase 3, 2 used and 3 remaining, and confirming calls BuyRebornStoneBtnImpl.
        if (rechargeconfig.buyRebornStoneTimes > GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes)
        {
            string content = string.Format(
                LSCManager.GetLS(LSInfo.您确定要花费钻石购买50个转生石吗_今日已购买转生石_次_当前VIP等级剩余购买次数_次),
                consumeConfig.buyRebornStoneConsume, GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes,
                rechargeconfig.buyRebornStoneTimes - GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes);

            Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.购买转生石), content, BuyRebornStoneBtnImpl, null);
        }
        else
        {
            // When the allowance is used up, a positive level from
            // GetHigherBuyRebornStoneVIPConfigLevel goes to the VIP upsell pop-up. Zero or less
            // falls back to the plain used-up message.
            int minimumVIPLevelToUseThisFunction =
                RechargeConfigManager.GetHigherBuyRebornStoneVIPConfigLevel(rechargeconfig.buyRebornStoneTimes);
            if (minimumVIPLevelToUseThisFunction > 0)
            {
                Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(minimumVIPLevelToUseThisFunction);
            }
            else
            {
                Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示),
                                                  LSCManager.GetLS(LSInfo.每日购买转生石次数已用尽));
            }
        }
    }

    /// <summary>
    /// Runs only from the confirm button and sends the buy request with its fixed argument behind
    /// the waiting panel.
    /// </summary>
    private void BuyRebornStoneBtnImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBuyTimes(10);
    }

    /// <summary>
    /// Opens the buy pop-up for a fixed item ID, type and quantity built here.
    /// </summary>
    public void PopUpBuyExpBook()
    {
        C_Item testItem = new C_Item();
        testItem.ItemID = 50004;
        testItem.type = 5;
        testItem.Num = 100;
        theBuyCommodityPopUp.PopUp(testItem);
    }

    /// <summary>
    /// Sends the diamond purchase behind the waiting panel; results come back through the network
    /// handlers.
    /// </summary>
    public void BuyCommodity(int itemID, int quantity)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.DiamondBuyCommodity(itemID, quantity);
    }

    /// <summary>
    /// Shows and prepares the panel for a state without touching recentUIState or the stack. Lazily
    /// loaded panels go through GetHelp and are stored back in their field. The change-equipment
    /// list, retinue list, challenge, mail, on-hook, recharge, mystery bag, first charge and wanted
    /// boss panels are used as assigned. States with no branch only get the top bar and FX flag
    /// updates.
    /// </summary>
    private void EnterUIState(UIState targetState)
    {
        // These seven states use the thin top bar without the account head; every other state gets
        // the wide bar.
        if (targetState == UIState.SevenDayTargetState || targetState == UIState.BlackMarketeerState ||
        targetState == UIState.AcvitiyState ||
        targetState == UIState.GuildState ||
        targetState == UIState.EnchantingRockCaveExplorationState ||
        targetState == UIState.PreachingState || targetState == UIState.AgeState)
        {
            ChangeTopBarState(false);
        }
        else
        {
            ChangeTopBarState(true);
        }
        if (targetState == UIState.MainState)
        {
            // Entering MainState recomputes the alerts and runs the reborn tutorial check every
            // time, including when backing out to it.
            theMiscInfoPanel.SetActive(true);
            UpdateAlerts();
            CheckRebornTriggeredTutorial();
        }
        else if (targetState == UIState.LeadingState)
        {
            theLeadingPanel = GetHelp(UIState.LeadingState, theLeadingPanel).GetComponent<EquipmentHUD>();
            theLeadingPanel.gameObject.SetActive(true);
            theLeadingPanel.ApplyPlayerInfo(GameData.Instance.playerInfo);
        }
        else if (targetState == UIState.EquipmentListState)
        {
            // The three equipment list states share one panel and the EquipmentListState key in
            // GetHelp. The two cache flags tell the panel which caller it serves, and both are
            // reset for the plain list.
            theEquipmentListPanel = GetHelp(UIState.EquipmentListState, theEquipmentListPanel).GetComponent<EquipmentListPanel>();
            theEquipmentListPanel.gameObject.SetActive(true);
            theEquipmentListPanel.forEnchantPanelCache = false;
            theEquipmentListPanel.forAlchemyPanelCache = false;
            theEquipmentListPanel.ApplyInfo(GameData.Instance.playerInfo);
        }
        else if (targetState == UIState.EquipmentListStateForEnchantPanel)
        {
            theEquipmentListPanel = GetHelp(UIState.EquipmentListState, theEquipmentListPanel).GetComponent<EquipmentListPanel>();
            theEquipmentListPanel.gameObject.SetActive(true);
            theEquipmentListPanel.forEnchantPanelCache = true;
            theEquipmentListPanel.forAlchemyPanelCache = false;
            theEquipmentListPanel.ApplyInfo(GameData.Instance.playerInfo);
        }
        else if (targetState == UIState.EquipmentListStateForAlchemyPanel)
        {
            theEquipmentListPanel = GetHelp(UIState.EquipmentListState, theEquipmentListPanel).GetComponent<EquipmentListPanel>();
            theEquipmentListPanel.gameObject.SetActive(true);
            theEquipmentListPanel.forEnchantPanelCache = false;
            theEquipmentListPanel.forAlchemyPanelCache = true;
            theEquipmentListPanel.ApplyInfo(GameData.Instance.playerInfo);
        }
        else if (targetState == UIState.LevelSelectState)
        {
            // The level select panel is only activated here; FadeToLevelSelectState sets its data
            // after the fade.
            theLevelSelectPanel = GetHelp(UIState.LevelSelectState, theLevelSelectPanel).GetComponent<LevelSelectPanel>();
            theLevelSelectPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.SmallStageLevelSelectState)
        {
            theSmallLevelSelectPanel = GetHelp(UIState.SmallStageLevelSelectState, theSmallLevelSelectPanel).GetComponent<LevelSelectPanel>();
            theSmallLevelSelectPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.EquipmentDetailState)
        {
            theEquipmentDetailPanel = GetHelp(UIState.EquipmentDetailState, theEquipmentDetailPanel).GetComponent<EquipmentDetailPanel>();
            theEquipmentDetailPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.EquipmentListChangeEquipmentState)
        {
            theEquipmentListPanelForChangingEquipment.gameObject.SetActive(true);
        }
        else if (targetState == UIState.EquipmentListStrengethenEquipmentState)
        {
            theEquipmentStrengthenPanel = GetHelp(UIState.EquipmentListStrengethenEquipmentState, theEquipmentStrengthenPanel).GetComponent<EquipmentStrengthen>();
            theEquipmentStrengthenPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.EquipmentListRaiseEquipmentState)
        {
            theEquipmentRaisePanel = GetHelp(UIState.EquipmentListRaiseEquipmentState, theEquipmentRaisePanel).GetComponent<EquipmentRaisePanel>();
            theEquipmentRaisePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RetinueDetailState)
        {
            theRetinueDetailPanel = GetHelp(UIState.RetinueDetailState, theRetinueDetailPanel).GetComponent<EntourageDetailPanel>();
            theRetinueDetailPanel.gameObject.SetActive(true);
            // Each entry, including a return through ReturnToLastUIState, reapplies the panel's
            // last enter type.
            theRetinueDetailPanel.ApplyLastEnterType();
        }
        else if (targetState == UIState.PackageState)
        {
            thePackagePanel = GetHelp(UIState.PackageState, thePackagePanel).GetComponent<PackagePanel>();
            thePackagePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.ShopState)
        {
            theShopPanel = GetHelp(UIState.ShopState, theShopPanel).GetComponent<ShopPanel>();
            theShopPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RetinueListState)
        {
            theRetinueListPanel.gameObject.SetActive(true);
            theRetinueListPanel.ApplyInfo(GameData.Instance.playerInfo.retinueList);
        }
        else if (targetState == UIState.RetinueListStateForChangingRetinue)
        {
            theRetinueListPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RetinueListStateForChangingArenaFormation)
        {
            theRetinueListPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RetinueStrengthenState)
        {
            theRetinueStrengthenPanel = GetHelp(UIState.RetinueStrengthenState, theRetinueStrengthenPanel).GetComponent<RetinueStrengthenPanel>();
            theRetinueStrengthenPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RetinueRaiseState)
        {
            theRetinueRaisePanel = GetHelp(UIState.RetinueRaiseState, theRetinueRaisePanel).GetComponent<RetinueRaisePanel>();
            theRetinueRaisePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.TalentState)
        {
            theTalentPanel = GetHelp(UIState.TalentState, theTalentPanel).GetComponent<TalentPanel>();
            theTalentPanel.gameObject.SetActive(true);
            // The talent panel is filled with the currently activated talent system; the second
            // argument is passed as true on every entry.
            theTalentPanel.ApplyInfo(GameData.Instance.playerInfo.GetRecentActivatedTalentSystem(), true);
        }
        else if (targetState == UIState.RebornState)
        {
            theRebornPanel = GetHelp(UIState.RebornState, theRebornPanel).GetComponent<RebornPanel>();
            theRebornPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.ChallengeState)
        {
            theChallengePanel.gameObject.SetActive(true);
            theChallengePanel.ApplyInfo(GameData.Instance.playerInfo);
        }
        else if (targetState == UIState.ArenaState)
        {
            theArenaPanel = GetHelp(UIState.ArenaState, theArenaPanel).GetComponent<ArenaPanel>();
            theArenaPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.MailBoxState)
        {
            theMailBoxPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.MailDetailState)
        {
            theMailDetailPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.DamageLadderState)
        {
            theDamageLadderPanel = GetHelp(UIState.DamageLadderState, theDamageLadderPanel).GetComponent<DamageLadderPanel>();
            theDamageLadderPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.SurvivorTrial)
        {
            theSurvivorTrialPanel = GetHelp(UIState.SurvivorTrial, theSurvivorTrialPanel).GetComponent<SurvivorTrialPanel>();
            theSurvivorTrialPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.SkillBattleState)
        {
            theSkillBattlePanel = GetHelp(UIState.SkillBattleState, theSkillBattlePanel).GetComponent<SkillBattlePanel>();
            theSkillBattlePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.GoblinsTreasuresState)
        {
            theGoblinsTreasuresPanel = GetHelp(UIState.GoblinsTreasuresState, theGoblinsTreasuresPanel).GetComponent<GoblinsTreasuresPanel>();
            theGoblinsTreasuresPanel.gameObject.SetActive(true);
            theGoblinsTreasuresPanel.ApplyInfo();
        }
        else if (targetState == UIState.SecretPlaceState)
        {
            theSecretPlacePanel = GetHelp(UIState.SecretPlaceState, theSecretPlacePanel).GetComponent<SecretPlacePanel>();
            theSecretPlacePanel.gameObject.SetActive(true);
            theSecretPlacePanel.ApplyInfo();
        }
        else if (targetState == UIState.GrandSecret)
        {
            theGrandSecretPanel = GetHelp(UIState.GrandSecret, theGrandSecretPanel).GetComponent<GrandSecretPanel>();
            theGrandSecretPanel.gameObject.SetActive(true);
            theGrandSecretPanel.ApplyInfo();
        }
        else if (targetState == UIState.SmeltState)
        {
            theSmeltPanel = GetHelp(UIState.SmeltState, theSmeltPanel).GetComponent<SmeltPanel>();
            theSmeltPanel.gameObject.SetActive(true);
            theSmeltPanel.ApplyInfo();
        }
        else if (targetState == UIState.MineState)
        {
            theMiningPanel = GetHelp(UIState.MineState, theMiningPanel).GetComponent<MiningPanel>();
            theMiningPanel.gameObject.SetActive(true);
            theMiningPanel.ApplyInfo();
        }
        else if (targetState == UIState.SecretShopState)
        {
            theSecretShopPanel = GetHelp(UIState.SecretShopState, theSecretShopPanel).GetComponent<SecretShopPanel>();
            theSecretShopPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.AchievementState)
        {
            theAchievementPanel = GetHelp(UIState.AchievementState, theAchievementPanel).GetComponent<AchievementPanel>();
            theAchievementPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.DailyTaskListState)
        {
            theDailyTaskListPanel = GetHelp(UIState.DailyTaskListState, theDailyTaskListPanel).GetComponent<DailyTaskListPanel>();
            theDailyTaskListPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.OnHookState)
        {
            theOnHookPanel.gameObject.SetActive(true);
            // The on-hook panel plays its pop-up animation before its data is applied.
            theOnHookPanel.PlayPopUpAnimation();
            theOnHookPanel.ApplyInfo();
        }
        else if (targetState == UIState.AcvitiyState)
        {
            theActivityPanel = GetHelp(UIState.AcvitiyState, theActivityPanel).GetComponent<ActivityPanel>();
            theActivityPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RankRaiseState)
        {
            theRankRaisePanel = GetHelp(UIState.RankRaiseState, theRankRaisePanel).GetComponent<RankRaisePanel>();
            theRankRaisePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RebornResultState)
        {
            theRebornResultPanel = GetHelp(UIState.RebornResultState, theRebornResultPanel).GetComponent<RebornResultPanel>();
            theRebornResultPanel.gameObject.SetActive(true);
            // RebornResult reads theRebornPanel.displayInfo, so the reborn panel must already have
            // been loaded, as it is when coming from RebornState.
            theRebornResultPanel.ApplyInfo(theRebornPanel.displayInfo);
        }
        else if (targetState == UIState.BlackMarketeerState)
        {
            theBlackMarketeerPanel = GetHelp(UIState.BlackMarketeerState, theBlackMarketeerPanel).GetComponent<BlackMarketeerPanel>();
            theBlackMarketeerPanel.gameObject.SetActive(true);
            theBlackMarketeerPanel.ApplyInfo();
        }
        else if (targetState == UIState.EnchantingRockCaveExplorationState)
        {
            theEnchantingRockCaveExplorationPanel = GetHelp(UIState.EnchantingRockCaveExplorationState, theEnchantingRockCaveExplorationPanel).GetComponent<EnchantingRockCaveExplorationPanel>();
            theEnchantingRockCaveExplorationPanel.gameObject.SetActive(true);
            theEnchantingRockCaveExplorationPanel.ApplyInfo(true);
        }
        else if (targetState == UIState.FixSoulState)
        {
            theFixSoulPanel = GetHelp(UIState.FixSoulState, theFixSoulPanel).GetComponent<FixSoulPanel>();
            theFixSoulPanel.gameObject.SetActive(true);
            theFixSoulPanel.ApplyInfo(true);
        }
        else if (targetState == UIState.RechargeState)
        {
            theRechargePanel.gameObject.SetActive(true);
            theRechargePanel.ApplyInfo();
        }
        else if (targetState == UIState.SevenDayTargetState)
        {
            theSevenDayTargetPanel = GetHelp(UIState.SevenDayTargetState, theSevenDayTargetPanel).GetComponent<SevenDayTargetPanel>();
            theSevenDayTargetPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.GambleStoneState)
        {
            theGambleStonePanel = GetHelp(UIState.GambleStoneState, theGambleStonePanel).GetComponent<GambleStonePanel>();
            theGambleStonePanel.gameObject.SetActive(true);
            theGambleStonePanel.ApplyInfo(false);
        }
        else if (targetState == UIState.MysteryStoneBagState)
        {
            theMysteryStoneBagPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.FirstChargeRewardState)
        {
            theFirstChargeRewardPanel.gameObject.SetActive(true);
            theFirstChargeRewardPanel.ApplyInfo();
        }
        else if (targetState == UIState.FriendState)
        {
            theFriendPanel = GetHelp(UIState.FriendState, theFriendPanel).GetComponent<FriendPanel>();
            theFriendPanel.gameObject.SetActive(true);
            theFriendPanel.Init();
        }
        else if (targetState == UIState.WantedBossState)
        {
            theWantedBossPanel.gameObject.SetActive(true);
            theWantedBossPanel.Init();
        }
        else if (targetState == UIState.WishState)
        {
            theWishPanel = GetHelp(UIState.WishState, theWishPanel).GetComponent<WishPanel>();
            theWishPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.CouponState)
        {
            theCouponPanel = GetHelp(UIState.CouponState, theCouponPanel).GetComponent<CouponPanel>();
            theCouponPanel.gameObject.SetActive(true);
            theCouponPanel.ApplyInfo();
        }
        else if (targetState == UIState.GuildState)
        {
            theGuildPanel = GetHelp(UIState.GuildState, theGuildPanel).GetComponent<GuildPanel>();
            theGuildPanel.gameObject.SetActive(true);
            theGuildPanel.ApplyInfo();
        }
        else if (targetState == UIState.OptionState)
        {
            theOptionPanel = GetHelp(UIState.OptionState, theOptionPanel).GetComponent<OptionPanel>();
            theOptionPanel.gameObject.SetActive(true);
            theOptionPanel.ApplyInfo();
        }
        else if (targetState == UIState.EnchantState)
        {
            theEnchantPanel = GetHelp(UIState.EnchantState, theEnchantPanel).GetComponent<EnchantPanel>();
            theEnchantPanel.gameObject.SetActive(true);
            theEnchantPanel.ApplyInfo();
        }
        else if (targetState == UIState.ChatState)
        {
            theChatPanel = GetHelp(UIState.ChatState, theChatPanel).GetComponent<ChatPanel>();
            theChatPanel.gameObject.SetActive(true);
            theChatPanel.ApplyInfo();
        }
        else if (targetState == UIState.AgeState)
        {
            theAgePanel = GetHelp(UIState.AgeState, theAgePanel).GetComponent<AgePanel>();
            theAgePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.RuleState)
        {
            theRulePanel = GetHelp(UIState.RuleState, theRulePanel).GetComponent<RulePanel>();
            theRulePanel.gameObject.SetActive(true);
            theRulePanel.ApplyInfo();
        }
        else if (targetState == UIState.GambleStoneRefineState)
        {
            theGambleStoneRefinePanel = GetHelp(UIState.GambleStoneRefineState, theGambleStoneRefinePanel).GetComponent<GambleStoneRefinePanel>();
            theGambleStoneRefinePanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.AlchemyState)
        {
            theAlchemyPanel = GetHelp(UIState.AlchemyState, theAlchemyPanel).GetComponent<AlchemyPanel>();
            theAlchemyPanel.gameObject.SetActive(true);
        }
        else if (targetState == UIState.PreachingState)
        {
            thePreachingPanel = GetHelp(UIState.PreachingState, thePreachingPanel).GetComponent<PreachingPanel>();
            thePreachingPanel.gameObject.SetActive(true);
            thePreachingPanel.ApplyInfo();
        }

        // The "other" FX flag is hidden for the on-hook, reborn result, rank raise and guild
        // states and shown again for any other state entered.
        if (targetState == UIState.OnHookState || targetState == UIState.RebornResultState ||
        targetState == UIState.RankRaiseState || targetState == UIState.GuildState)
        {
            theFxHideFlagManager.Hide(FxHideFlag.HideFlags.other);
        }
        else
        {
            theFxHideFlagManager.Show(FxHideFlag.HideFlags.other);
        }
    }

    /// <summary>
    /// Waits delayedTime seconds of scaled time, then calls theFunction; it must be started with
    /// StartCoroutine to run.
    /// </summary>
    private IEnumerator DelayedInvokeFunction(Action theFunction, float delayedTime)
    {
        yield return new WaitForSeconds(delayedTime);
        theFunction.Invoke();
    }

    /// <summary>
    /// Mirror of EnterUIState: hides the panel of the state being left. It expects that panel's
    /// field to be set, which entering through EnterUIState does for the lazily loaded ones.
    /// </summary>
    private void LeaveUIState(UIState targetState)
    {
        if (targetState == UIState.MainState)
        {
            theMiscInfoPanel.SetActive(false);
        }
        else if (targetState == UIState.LeadingState)
        {
            theLeadingPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentListState)
        {
            theEquipmentListPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentListStateForEnchantPanel)
        {
            theEquipmentListPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentListStateForAlchemyPanel)
        {
            theEquipmentListPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.LevelSelectState)
        {
            theLevelSelectPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SmallStageLevelSelectState)
        {
            theSmallLevelSelectPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentDetailState)
        {
            theEquipmentDetailPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentListChangeEquipmentState)
        {
            theEquipmentListPanelForChangingEquipment.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentListStrengethenEquipmentState)
        {
            theEquipmentStrengthenPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EquipmentListRaiseEquipmentState)
        {
            theEquipmentRaisePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RetinueDetailState)
        {
            // Leaving retinue detail, like leaving the arena formation retinue list, also
            // reactivates theAccountPanel.
            theAccountPanel.SetActive(true);
            theRetinueDetailPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.PackageState)
        {
            thePackagePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.ShopState)
        {
            theShopPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RetinueListState)
        {
            theRetinueListPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RetinueListStateForChangingRetinue)
        {
            theRetinueListPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RetinueListStateForChangingArenaFormation)
        {
            theRetinueListPanel.gameObject.SetActive(false);
            theAccountPanel.SetActive(true);
        }
        else if (targetState == UIState.RetinueStrengthenState)
        {
            theRetinueStrengthenPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RetinueRaiseState)
        {
            theRetinueRaisePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.TalentState)
        {
            theTalentPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RebornState)
        {
            theRebornPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.ChallengeState)
        {
            theChallengePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.ArenaState)
        {
            // Leaving the arena goes through GetHelp as well, so the arena panel is loaded first
            // if no instance is held.
            theArenaPanel = GetHelp(UIState.ArenaState, theArenaPanel).GetComponent<ArenaPanel>();
            theArenaPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.MailBoxState)
        {
            theMailBoxPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.MailDetailState)
        {
            theMailDetailPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.DamageLadderState)
        {
            theDamageLadderPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SurvivorTrial)
        {
            theSurvivorTrialPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SkillBattleState)
        {
            theSkillBattlePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.GoblinsTreasuresState)
        {
            theGoblinsTreasuresPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SecretPlaceState)
        {
            theSecretPlacePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.GrandSecret)
        {
            theGrandSecretPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SmeltState)
        {
            theSmeltPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.MineState)
        {
            theMiningPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SecretShopState)
        {
            theSecretShopPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.AchievementState)
        {
            theAchievementPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.DailyTaskListState)
        {
            theDailyTaskListPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.OnHookState)
        {
            theOnHookPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.AcvitiyState)
        {
            theActivityPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RankRaiseState)
        {
            theRankRaisePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RebornResultState)
        {
            theRebornResultPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.BlackMarketeerState)
        {
            theBlackMarketeerPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EnchantingRockCaveExplorationState)
        {
            theEnchantingRockCaveExplorationPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.FixSoulState)
        {
            theFixSoulPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RechargeState)
        {
            theRechargePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.SevenDayTargetState)
        {
            theSevenDayTargetPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.GambleStoneState)
        {
            theGambleStonePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.MysteryStoneBagState)
        {
            theMysteryStoneBagPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.FirstChargeRewardState)
        {
            theFirstChargeRewardPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.FriendState)
        {
            theFriendPanel.gameObject.SetActive(false);
            // Friend, wanted boss and wish panels also get Close after being hidden.
            theFriendPanel.Close();
        }
        else if (targetState == UIState.WantedBossState)
        {
            theWantedBossPanel.gameObject.SetActive(false);
            theWantedBossPanel.Close();
        }
        else if (targetState == UIState.WishState)
        {
            theWishPanel.gameObject.SetActive(false);
            theWishPanel.Close();
        }
        else if (targetState == UIState.CouponState)
        {
            theCouponPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.GuildState)
        {
            theGuildPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.OptionState)
        {
            theOptionPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.EnchantState)
        {
            theEnchantPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.ChatState)
        {
            theChatPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.AgeState)
        {
            theAgePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.RuleState)
        {
            theRulePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.GambleStoneRefineState)
        {
            theGambleStoneRefinePanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.AlchemyState)
        {
            theAlchemyPanel.gameObject.SetActive(false);
        }
        else if (targetState == UIState.PreachingState)
        {
            thePreachingPanel.gameObject.SetActive(false);
        }
    }
    #endregion

    #region GeneralPanel

    /// <summary>
    /// Single-button box; no callbacks are registered for it.
    /// </summary>
    public void PopUpSingelBtnMessageBox(string inputTitle, string inputContent)
    {
        thePopUpPanel.PopUpSingleBtnMessageBox(inputTitle, inputContent);
    }

    public void PopUpMessageBox(string inputTitle, string inputContent, Action inputOnConfirm)
    {
        PopUpMessageBox(inputTitle, inputContent, inputOnConfirm, null);
    }

    /// <summary>
    /// Fills in localized confirm and cancel labels; a null cancel action is passed through
    /// unchanged.
    /// </summary>
    public void PopUpMessageBox(string inputTitle, string inputContent, Action inputOnConfirm, Action inputOnCancel)
    {
        PopUpMessageBox(inputTitle, inputContent, LSCManager.GetLS(LSInfo.确定), LSCManager.GetLS(LSInfo.取消),
                        inputOnConfirm, inputOnCancel);
    }

    /// <summary>
    /// The callbacks are registered on the shared panel before it is shown with the given texts.
    /// </summary>
    public void PopUpMessageBox(string inputTitle, string inputContent, string confirmInfo, string cancelInfo,
                                Action inputOnConfirm, Action inputOnCancel)
    {
        thePopUpPanel.RegisterClickEvent(inputOnConfirm, inputOnCancel);
        thePopUpPanel.PopUpTwoBtnMessageBox(inputTitle, inputContent, confirmInfo, cancelInfo);
    }

    /// <summary>
    /// The three card-box pop-ups activate the same panel and hide its FX flag; they differ only in
    /// the ApplyInfo variant they call.
    /// </summary>
    public void PopUpgetEntireCardBoxForPreview(C_Item result)
    {
        theGetEntireEquipOrRetinuePanel.gameObject.SetActive(true);
        theGetEntireEquipOrRetinuePanel.ApplyInfoForPreview(result);
        theFxHideFlagManager.Hide(FxHideFlag.HideFlags.getEntirePanel);
    }

    public void PopUpGetEntireCardBox(C_Item result)
    {
        theGetEntireEquipOrRetinuePanel.gameObject.SetActive(true);
        theGetEntireEquipOrRetinuePanel.ApplyInfo(result);
        theFxHideFlagManager.Hide(FxHideFlag.HideFlags.getEntirePanel);
    }

    public void PopUpGetEntireCardBox(C_Item result, bool isFragMent)
    {
        theGetEntireEquipOrRetinuePanel.gameObject.SetActive(true);
        theGetEntireEquipOrRetinuePanel.ApplyInfo(result, isFragMent);
        theFxHideFlagManager.Hide(FxHideFlag.HideFlags.getEntirePanel);
    }

    /// <summary>
    /// W1A14中只用于商店Panel弹出获得物品
    /// </summary>
    /// <param name="reward"></param>
    public void PopUpGetItemPanel(C_Reward reward)
    {
        // Rewards are routed to the self-disappearing item pop-up, not to the get-item panels.
        // reward.Items must not be null, and an empty list only logs an error.
        if (reward.Items.Count >= 1)
        {
            Instance.PopUpSelfDisappearPopUpPanel(reward.Items);
        }
        else
        {
            UnityEngine.Debug.LogError("PopUpGetItemPanel called but reward do not contain any Item");
        }
    }

    /// <summary>
    /// Opens the single-item get panel and registers it with the pop-up manager under the
    /// GetItemPanel type, as the list version below also does.
    /// </summary>
    public void PopUpGetItemPanel(C_Item getItem)
    {
        theGetItemPanelSingleVersion.PopUp(getItem);
        thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.GetItemPanel);
    }

    public void PopUpGetItemPanel(List<C_Item> getItemList)
    {
        theGetItemPanelItemListVersion.PopUp(getItemList);
        thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.GetItemPanel);
    }

    /// <summary>
    /// Plays the level-up sound at volume 0.1 and spawns a particle effect at the origin of
    /// levelUpParent, which is destroyed after one second.
    /// </summary>
    public void PlayLevelUpEffect()
    {
        NGUITools.PlaySound(levelUpClip, 0.1f);
        GameObject effectGO = HelperTools.NewUIParticle("LevelUp_Big_Scale");
        effectGO.transform.parent = levelUpParent;
        effectGO.transform.localPosition = Vector3.zero;
        DestroyObject(effectGO, 1);
    }

    public void PopUpSelfDisappearPopUpPanel(string inputContent)
    {
        AttributeChangeManager.PopUpStringLabel(inputContent, null);
    }

    public void PopUpSelfDisappearPopUpPanel(List<C_Item> inputItemList)
    {
        AttributeChangeManager.PopUpItems(inputItemList);
    }

    /// <summary>
    /// Each reward item is converted with GetCItemVersion, in order, before the items are shown.
    /// </summary>
    public void PopUpSelfDisappearPopUpPanel(List<C_RewardItem> inputRewardItemList)
    {
        List<C_Item> itemList = new List<C_Item>();
        for (int i = 0; i < inputRewardItemList.Count; i++)
        {
            itemList.Add(inputRewardItemList[i].GetCItemVersion());
        }
        AttributeChangeManager.PopUpItems(itemList);
    }

    #endregion

    #region Handle_Function

    /// <summary>
    /// Each response handler refreshes the alerts first, so the marks reflect the changed data
    /// before any panel is shown.
    /// </summary>
    public void Handle_WEAPON_EQUIP(int weaponID)
    {
        Instance.UpdateAlerts();
        Instance.FadeToUIState(UIState.LeadingState);
    }

    public void Handle_WEAPON_UNEQUIP(int weaponID)
    {
        Instance.UpdateAlerts();
        // Unequipping moves to the leading panel only when it came from the change-equipment list;
        // otherwise the current screen stays.
        if (Instance.RecentUISTate == UIState.EquipmentListChangeEquipmentState)
        {
            //change state and reset back buttons
            Instance.FadeToUIState(UIState.LeadingState);
        }
    }

    public void Handle_WEAPON_STRENGTHEN(C_WeaponChange result)
    {
        Instance.UpdateAlerts();
        theEquipmentStrengthenPanel.OnStrengthenBtnNetResponse();
    }

    public void Handle_WEAPON_RANKUP(C_WeaponChange result)
    {
        // The detail panel is refreshed before fading to RankRaise, so it is current underneath
        // the rank-up screen. Backing out through ReturnToLastUIState refreshes it again.
        Instance.UpdateAlerts();
        //update equipmentDetailPanel ItemData, refresh lastState
        theEquipmentDetailPanel.RefreshScreen();

        //EquipmentEvolutionMessageBox
        FadeToUIState(UIState.RankRaiseState);
        theRankRaisePanel.ApplyInfo(result, EquipmentRetinueRankAndRaiseEnum.Rank);
    }

    public void Handle_WEAPON_RAISEUP(C_WeaponChange result)
    {
        Instance.UpdateAlerts();
        // The raise panel handles its response before the rank raise screen is entered, and the
        // tutorial is advanced last.
        theEquipmentRaisePanel.OnRaiseBtnNetResponse();

        FadeToUIState(UIState.RankRaiseState);
        theRankRaisePanel.ApplyInfo(result, EquipmentRetinueRankAndRaiseEnum.Raise);

        TutorialManager.Instance.OnTutorialStep();
    }

    public void Handle_RETINUE_RANKUP(C_RetinueChange result)
    {
        Instance.UpdateAlerts();
        // Rune inlays are cleared before the change is merged into GameData, and the detail panel
        // then redraws from the merged data.
        GameData.Instance.ClearRetinueRuneInLay(result);
        GameData.Instance.Handle_RetinueChange(result);
        //update equipmentDetailPanel ItemData, refresh Last State
        theRetinueDetailPanel.RefreshScreen();

        //EquipmentEvolutionMessageBox
        FadeToUIState(UIState.RankRaiseState);
        theRankRaisePanel.ApplyInfo(result, EquipmentRetinueRankAndRaiseEnum.Rank);
    }

    public void Handle_RETINUE_RAISEUP(C_RetinueChange result)
    {
        Instance.UpdateAlerts();
        GameData.Instance.Handle_RetinueChange(result);
        theRetinueRaisePanel.RefreshScreen();
        FadeToUIState(UIState.RankRaiseState);
        theRankRaisePanel.ApplyInfo(result, EquipmentRetinueRankAndRaiseEnum.Raise);

        TutorialManager.Instance.OnTutorialStep();
    }

    public void Handle_WEAPON_INLAY_CHANGE(C_WeaponInlayChange result)
    {
        theEquipmentDetailPanel.RefreshScreen();
    }

    public void Handle_Diamond_Compose(C_DiamondComposeResult result)
    {
        theEquipmentDetailPanel.OnGemComposeResult(result);
    }

    public void Handle_Rune_Compose(C_RuneComposeResult result)
    {
        theRetinueDetailPanel.OnRuneComposeResult(result);
    }

    public void Handle_HUMAN_REBORN()
    {
        // Account labels are redrawn first. The result screen is entered, reading
        // theRebornPanel.displayInfo, before ApplyInfo here updates the reborn panel; alerts are
        // refreshed last.
        SetAccountInfo();

        //EquipmentEvolutionMessageBox
        Instance.FadeToUIState(UIState.RebornResultState);
        Instance.theRebornPanel.ApplyInfo(GameData.Instance.playerInfo);
        Instance.UpdateAlerts();
    }

    public void Handle_SHOP_DRAWCARD(C_DrawCardResponse result)
    {
        // Logs the free recruit, last recruit and sure-times values from the reply before the shop
        // panel consumes it.
        Debug.Log("result.freeRecruitTimes: " + result.freeRecruitTimes + "  result.lastRecruitTime:" + result.lastRecruitTime + "  result.sureTimes: " + result.sureTimes);
        theShopPanel.RefreshScreen(result);
        theShopPanel.ReceiverReward(result);
    }

    #endregion

    #region Register For Update

    /// <summary>
    /// Only one callback is kept; registering again replaces any that has not fired yet.
    /// </summary>
    public void RegisterBuyTimesServerResponse(Action inputAction)
    {
        OnBuyTimesServerResponseAction = inputAction;
    }

    /// <summary>
    /// Invokes and clears the registered callback, so it runs once per registration. With none
    /// registered, only the log line is written.
    /// </summary>
    public void Handle_BuyTimes()
    {
        Debug.LogError("BuyTimes");
        //MessageBox梳理
        if (OnBuyTimesServerResponseAction != null)
        {
            OnBuyTimesServerResponseAction.Invoke();
            OnBuyTimesServerResponseAction = null;
        }
    }

    /// <summary>
    /// One-shot action with the same register, invoke and clear pattern as the buy-times callback.
    /// </summary>
    private Action ActionForServerConfirmToTrigger;

    public void RegisterGeneralActionForServerConfirm(Action inputAction)
    {
        ActionForServerConfirmToTrigger = inputAction;
    }

    public void TriggerActionWaitingForServerConfirm()
    {
        if (ActionForServerConfirmToTrigger != null)
        {
            ActionForServerConfirmToTrigger.Invoke();
            ActionForServerConfirmToTrigger = null;
        }
    }

    #endregion

    #region TipsPanel

    /// <summary>
    /// 侠萌 黑市 等地方不向背包添加物品时如何使用此Tips方法
    /// </summary>
    /// <param name="targetItem"></param>
    public void ShowTips(C_Item targetItem, TipsFromScreenType inputTipsFromScreenType)
    {
        // Picks a viewer by item type code and, for two of the codes, by whether the secret shop
        // is the current state. Every other case goes to the tips panel.
        if (targetItem.type == 6)
        {
            // When GetWeapon returns a weapon whose ItemID is -1, a new C_Weapon built from the
            // requested ID is shown instead.
            C_Weapon weapon = GameData.Instance.playerInfo.GetWeapon(targetItem.ItemID);
            if (weapon.ItemID == -1)
            { weapon = new C_Weapon(targetItem.ItemID); }

            Instance.theEquipmentInfoPopUp.ApplyInfo(weapon);
        }
        else if (targetItem.type == 7)
        {
            Instance.PopUpgetEntireCardBoxForPreview(targetItem);
        }
        else if (targetItem.type == 1 &&
        UIMain.Instance.RecentUISTate == UIState.SecretShopState)
        {
            //to get equiptype
            EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfigForTargetCrack(targetItem.ItemID);
            // The config lookup maps the shop item ID to an equipment config, and a temporary
            // weapon built from that config's ID is shown.
            C_Weapon tempWeapon = new C_Weapon(config.ID);
            Instance.theEquipmentInfoPopUp.ApplyInfo(tempWeapon);
        }
        else if (targetItem.type == 2 &&
        UIMain.Instance.RecentUISTate == UIState.SecretShopState)
        {
            // A temporary single item is built from the retinue config's ID with the same type
            // code as the card preview case above, then previewed.
            RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfigForTargetCrack(targetItem.ItemID);
            C_Item tempItem = new C_Item();
            tempItem.ItemID = config.ID;
            tempItem.type = 7;
            tempItem.Num = 1;
            Instance.PopUpgetEntireCardBoxForPreview(tempItem);
        }
        else
        {
            theTipsPanel.ShowTips(targetItem, inputTipsFromScreenType);
        }
    }

    /// <summary>
    /// Only the two mystery stone sources are handled; any other TipsFromScreenType does nothing.
    /// </summary>
    public void ShowTipsForMysteryStone(C_MysteryStoneInfo targetMysteryStoneInfo, C_Weapon targetWeapon, int targetMysteryStoneSlotID, TipsFromScreenType inputType)
    {
        if (inputType == TipsFromScreenType.MysteryStoneFromEquipmentDetail)
        {
            theMysteryInfoPopUp.ApplyInfoFromEquipmentDetail(targetMysteryStoneInfo, targetWeapon, targetMysteryStoneSlotID);
        }
        else if (inputType == TipsFromScreenType.MysteryStoneFromMysteryBag)
        {
            theMysteryInfoPopUp.ApplyInfoFromMysteryBag(targetMysteryStoneInfo, targetWeapon);
        }
    }

    /// <summary>
    /// Both ShowHowToGetIt overloads hand straight to the tips panel; the ShowRebornStone start
    /// case uses the item version.
    /// </summary>
    public void ShowHowToGetIt(C_Item inputItem)
    {
        theTipsPanel.ShowHowToGetIt(inputItem);
    }

    public void ShowHowToGetIt(int equipmentType)
    {
        theTipsPanel.ShowHowToGetIt(equipmentType);
    }
    #endregion

    #region LevelSelectSmallLevelDetailPanel

    /// <summary>
    /// Activates the detail pop-up and registers it with the pop-up manager before filling it; the
    /// two flags are fixed at false and true.
    /// </summary>
    public void PopUpSmallLevelDetailPanel(int inputDifficultyID, int inputSmallStageID)
    {
        Instance.theSmallLevelDetailPanel.gameObject.SetActive(true);
        Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.SmallLevelDetail);
        Instance.theSmallLevelDetailPanel.ApplyInfo(inputDifficultyID, inputSmallStageID, false, true);
    }

    #endregion

    #region QuickBuyStaminaPopUp
    /// <summary>
    /// The success action is handed to the quick-buy pop-up unchanged; OnBuyStaminaBtnClicked
    /// passes null instead.
    /// </summary>
    public void PopUpQuickBuyStaminaPopUp(Action inputOnSuccessAction)
    {
        theQuickBuyStaminaPopUpPanel.PopUp(inputOnSuccessAction);
    }
    #endregion

    #region FriendInfoPopUp
    /// <summary>
    /// Loads the retinue variant through its placeholder state, then applies the player detail with
    /// true before activating the panel; the equipment variant below passes false.
    /// </summary>
    public void PopUpFriendInfoForRetinue(C_PlayerDetail inputPlayerDetail)
    {
        theFriendInfoPanelForRetinue = GetHelp(UIState.FriendInfoForRetinueHelperPlaceHolder, theFriendInfoPanelForRetinue).GetComponent<FriendInfoPanel>();
        theFriendInfoPanelForRetinue.ApplyInfo(inputPlayerDetail, true);
        theFriendInfoPanelForRetinue.gameObject.SetActive(true);
    }

    public void PopUpFriendInfoForEquipment(C_PlayerDetail inputPlayerDetail)
    {
        theFriendInfoPanelForEquipment = GetHelp(UIState.FriendInfoForEquipmentHelperPlaceHolder, theFriendInfoPanelForEquipment).GetComponent<FriendInfoPanel>();
        theFriendInfoPanelForEquipment.ApplyInfo(inputPlayerDetail, false);
        theFriendInfoPanelForEquipment.gameObject.SetActive(true);
    }
    #endregion

    #region help
    /// <summary>
    /// Localized title for a state. Several states return an empty title, and any state without a
    /// branch, such as the placeholder states, returns its enum name.
    /// </summary>
    public string GetUIStateName(UIState inputUIState)
    {
        if (inputUIState == UIState.MainState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.LeadingState)
        {
            return LSCManager.GetLS(LSInfo.主角);
        }
        else if (inputUIState == UIState.EquipmentListState)
        {
            return LSCManager.GetLS(LSInfo.装备列表);
        }
        else if (inputUIState == UIState.EquipmentListStateForEnchantPanel)
        {
            return LSCManager.GetLS(LSInfo.选择附魔装备);
        }
        else if (inputUIState == UIState.EquipmentListStateForAlchemyPanel)
        {
            return LSCManager.GetLS(LSInfo.选择炼金装备);
        }
        else if (inputUIState == UIState.LevelSelectState)
        {
            return LSCManager.GetLS(LSInfo.选择难度);
        }
        else if (inputUIState == UIState.SmallStageLevelSelectState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.EquipmentDetailState)
        {
            return LSCManager.GetLS(LSInfo.装备详情);
        }
        else if (inputUIState == UIState.EquipmentListChangeEquipmentState)
        {
            return LSCManager.GetLS(LSInfo.装备列表);
        }
        else if (inputUIState == UIState.EquipmentListStrengethenEquipmentState)
        {
            return LSCManager.GetLS(LSInfo.装备列表);
        }
        else if (inputUIState == UIState.EquipmentListRaiseEquipmentState)
        {
            return LSCManager.GetLS(LSInfo.装备升星);
        }
        else if (inputUIState == UIState.RetinueDetailState)
        {
            return LSCManager.GetLS(LSInfo.随从详情);
        }
        else if (inputUIState == UIState.RetinueListState)
        {
            return LSCManager.GetLS(LSInfo.随从列表);
        }
        else if (inputUIState == UIState.RetinueListStateForChangingRetinue)
        {
            return LSCManager.GetLS(LSInfo.随从列表);
        }
        else if (inputUIState == UIState.RetinueListStateForChangingArenaFormation)
        {
            return LSCManager.GetLS(LSInfo.随从列表);
        }
        else if (inputUIState == UIState.RetinueStrengthenState)
        {
            return LSCManager.GetLS(LSInfo.随从培养);
        }
        else if (inputUIState == UIState.RetinueRaiseState)
        {
            return LSCManager.GetLS(LSInfo.随从升星);
        }
        else if (inputUIState == UIState.PackageState)
        {
            return LSCManager.GetLS(LSInfo.背包);
        }
        else if (inputUIState == UIState.ShopState)
        {
            return LSCManager.GetLS(LSInfo.商城);
        }
        else if (inputUIState == UIState.TalentState)
        {
            return LSCManager.GetLS(LSInfo.天赋);
        }
        else if (inputUIState == UIState.RebornState)
        {
            return LSCManager.GetLS(LSInfo.转生);
        }
        else if (inputUIState == UIState.ChallengeState)
        {
            return LSCManager.GetLS(LSInfo.挑战);
        }
        else if (inputUIState == UIState.ArenaState)
        {
            return LSCManager.GetLS(LSInfo.竞技场);
        }
        else if (inputUIState == UIState.MailBoxState)
        {
            return LSCManager.GetLS(LSInfo.邮箱);
        }
        else if (inputUIState == UIState.MailDetailState)
        {
            return LSCManager.GetLS(LSInfo.邮件详细);
        }
        else if (inputUIState == UIState.DamageLadderState)
        {
            return LSCManager.GetLS(LSInfo.伤害天梯);
        }
        else if (inputUIState == UIState.SkillBattleState)
        {
            return LSCManager.GetLS(LSInfo.技巧试炼);
        }
        else if (inputUIState == UIState.GoblinsTreasuresState)
        {
            return LSCManager.GetLS(LSInfo.哥布林秘宝);
        }
        else if (inputUIState == UIState.SecretPlaceState)
        {
            return LSCManager.GetLS(LSInfo.秘境);
        }
        else if (inputUIState == UIState.GrandSecret)
        {
            return LSCManager.GetLS(LSInfo.宏伟秘境);
        }
        else if (inputUIState == UIState.SmeltState)
        {
            return LSCManager.GetLS(LSInfo.熔炼);
        }
        else if (inputUIState == UIState.MineState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.SecretShopState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.AchievementState)
        {
            return LSCManager.GetLS(LSInfo.成就);
        }
        else if (inputUIState == UIState.DailyTaskListState)
        {
            return LSCManager.GetLS(LSInfo.日常任务);
        }
        else if (inputUIState == UIState.OnHookState)
        {
            return LSCManager.GetLS(LSInfo.挂机);
        }
        else if (inputUIState == UIState.AcvitiyState)
        {
            return LSCManager.GetLS(LSInfo.活动);
        }
        else if (inputUIState == UIState.RankRaiseState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.RebornResultState)
        {
            return LSCManager.GetLS(LSInfo.转生成功);
        }
        else if (inputUIState == UIState.BlackMarketeerState)
        {
            return LSCManager.GetLS(LSInfo.黑市商人);
        }
        else if (inputUIState == UIState.EnchantingRockCaveExplorationState)
        {
            return LSCManager.GetLS(LSInfo.迷窟探险);
        }
        else if (inputUIState == UIState.FixSoulState)
        {
            return LSCManager.GetLS(LSInfo.补魂);
        }
        else if (inputUIState == UIState.RechargeState)
        {
            return LSCManager.GetLS(LSInfo.充值);
        }
        else if (inputUIState == UIState.SevenDayTargetState)
        {
            return LSCManager.GetLS(LSInfo.七日目标);
        }
        else if (inputUIState == UIState.GambleStoneState)
        {
            return LSCManager.GetLS(LSInfo.赌石);
        }
        else if (inputUIState == UIState.MysteryStoneBagState)
        {
            return LSCManager.GetLS(LSInfo.秘石背包);
        }
        else if (inputUIState == UIState.FriendState)
        {
            return LSCManager.GetLS(LSInfo.好友);
        }
        else if (inputUIState == UIState.WantedBossState)
        {
            return LSCManager.GetLS(LSInfo.悬赏任务);
        }
        else if (inputUIState == UIState.WishState)
        {
            return LSCManager.GetLS(LSInfo.许愿);
        }
        else if (inputUIState == UIState.CouponState)
        {
            return LSCManager.GetLS(LSInfo.兑换码);
        }
        else if (inputUIState == UIState.GuildState)
        {
            return LSCManager.GetLS(LSInfo.公会);
        }
        else if (inputUIState == UIState.OptionState)
        {
            return LSCManager.GetLS(LSInfo.设置);
        }
        else if (inputUIState == UIState.EnchantState)
        {
            return LSCManager.GetLS(LSInfo.附魔);
        }
        else if (inputUIState == UIState.FirstChargeRewardState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.SurvivorTrial)
        {
            return LSCManager.GetLS(LSInfo.生存试炼);
        }
        else if (inputUIState == UIState.ChatState)
        {
            return LSCManager.GetLS(LSInfo.聊天);
        }
        else if (inputUIState == UIState.AgeState)
        {
            return LSCManager.GetLS(LSInfo.时代);
        }
        else if (inputUIState == UIState.RuleState)
        {
            return string.Empty;
        }
        else if (inputUIState == UIState.GambleStoneRefineState)
        {
            return LSCManager.GetLS(LSInfo.秘石精炼);
        }
        else if (inputUIState == UIState.AlchemyState)
        {
            return LSCManager.GetLS(LSInfo.炼金);
        }
        else if (inputUIState == UIState.PreachingState)
        {
            return LSCManager.GetLS(LSInfo.信仰);
        }
        else return inputUIState.ToString();
    }
    #endregion

    /// <summary>
    /// A wide bar also shows the account head; the thin bar hides both.
    /// </summary>
    private void ChangeTopBarState(bool isWide)
    {
        wideTopBar.SetActive(isWide);
        topAccountHeadGO.SetActive(isWide);
        thinTopBar.SetActive(!isWide);
    }
}
