/*
 * Runs one battle scene for every stage type the game has. It spawns and prepares the enemy, turns
 * cached DPS values into damage each frame, routes clicks, enemy skills and player skills into
 * damage, and reports results to the server through NetSender. InitBattleInfo and InitAccountInfo
 * branch on the stage type stored by SetBattleStageType, so that type must be set first; Clear
 * tears the scene down again. Update deals damage only while the pauseFlag bitmask is zero.
 * Popups, tutorials, deaths and server round trips each set one bit, and a later callback clears
 * it. An enemy's death goes through OnEnemyDead into a per-mode coroutine that plays drops and
 * sends the result; in normal and survivor stages a three-flag handshake then waits for both the
 * camera step and the server reply before the next enemy spawns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;

/// <summary>
/// Scene-wide singleton component. Awake stores the instance that woke last, and many methods reach
/// members through Instance or instance rather than this, so one loaded scene should hold only one
/// BattleManager.
/// </summary>
public class BattleManager : MonoBehaviour
{
    #region ComponentReference

    public AudioClip levelUpClip;
    public AudioClip strengthenClip;
    /// <summary>
    /// clickEffectClip plays at volume 0.3 each time a click pops up a damage number, in both the
    /// normal and the skill-battle click paths.
    /// </summary>
    public AudioClip clickEffectClip;


    /// <summary>
    /// Three anchor objects under the main camera. InitSceneSetting creates any of them that is
    /// null, and Clear destroys and nulls all three, so each battle starts with fresh ones. The mid
    /// anchor is the fallback parent for Fx particles when the enemy has no animation component.
    /// </summary>
    public GameObject mainCameraEffectTargetLow;
    public GameObject mainCameraEffectTargetMid;
    public GameObject mainCameraEffectTargetHigh;

    public AccountInfoHUD theAccountInfoHUD;
    public BossHUD theBossHUD;

    /// <summary>
    /// Each mode's panel or stopwatch is activated by InitBattleInfo only for its own stage type.
    /// When a stopwatch runs out it calls the On...CountToZero method it was initialised with.
    /// </summary>
    public GameObject goblinBattlePanelGO;
    public GoblinBattleStopWatch goblinBattleStopWatch;

    public GameObject ladderBattlePanelGO;
    public GoblinBattleStopWatch ladderBattleStopWatch;

    public GameObject survivorBattlePanelGO;
    public GoblinBattleStopWatch survivorBattleStopWatch;

    /// <summary>
    /// Holds the per-area enemies of the skill battle; OnSkillVersionClick reads skillEnemyInfos
    /// from it by area index and reports each click back to it.
    /// </summary>
    public SkillBattleManager skillBattleManager;
    public GoblinBattleStopWatch skillBattleStopWatch;

    public GoblinBattleStopWatch wantedBattleStopWatch;
    public GoblinBattleStopWatch guildBossBattleStopWatch;
    public WantedBossBattlePanel theWantedBossBattlePanel;

    /// <summary>
    /// Owns the enemy's visuals and state. chestOrAltarNoneAnimationGO holds an altar, a chest or
    /// an alternative prefab object, and every encounter-ending path destroys and nulls it so that
    /// the next spawn starts clean.
    /// </summary>
    public EnemyController theEnemyController;
    /// <summary>
    /// The current BattleAreaType decides whether clicks land, whether Update applies continuous
    /// damage (it does not during AvoidAttack and Interruption), and whether a floating shield
    /// blocks damage to the enemy.
    /// </summary>
    public BattleAreaManager theBattleAreaManager;
    public PlayerHUD thePlayerHUD;

    public FastImprovementHUD theFastImprovementHUD;
    /// <summary>
    /// Remembers whether the fast improvement HUD was open, so InitBattleInfo can reopen it for the
    /// next battle. ShowFastImprovement sets it and ShowPlayerHUD clears it.
    /// </summary>
    private bool shiftToFastImprovementAtNextInitBattleInfo = false;


    /// <summary>
    /// Pops up damage numbers and screen-space skill particles. It also holds the prefabs and the
    /// root used for the get-item, gold and EXP fly-in effects.
    /// </summary>
    public ClickDamageEffectManager theClickDamageEffectManager;

    /// <summary>
    /// Set only by the Obsolete route-based scene set-up. Clear stops the route and nulls this
    /// field when one is present.
    /// </summary>
    public CameraTrackRoute theCameraTrackRoute;
    public CharacterPrefabManager theCharacterPrefabManager;

    public TutorialManagerInSpecificScene theTutorialManager;

    /// <summary>
    /// Set by InitSceneSettingWithSingleCameraNode, used as the spawn parent by the Obsolete boss
    /// spawn, and nulled in Clear.
    /// </summary>
    public CameraTrackNode theCameraTrackNodeForBoss;

    public UILabel buffStateLabel;

    public GameObject waitingServerPanel;

    /// <summary>
    /// Two measuring points, each cloned once in Start by CalculateOperatingAreaSize.
    /// </summary>
    public GameObject messurePtUP;
    public GameObject messurePtDown;

    public GameObject goldDestinationForGetItemEffect;
    public GameObject bagDestinationForGetItemEffect;
    public GameObject recentGotDestinationForGetItemEffect;

    /// <summary>
    /// Activated by the arena win coroutine and deactivated in Clear.
    /// </summary>
    public GameObject winEffectRoot;

    public GameOverPanel theGameOverPanel;
    public GeneralPopUpPanel thePopUpPanel;
    public QuickBuyStaminaPopUp theQuickBuyStaminaPopUpPanel;
    public GeneralGetItemPanel theGetItemPanelSingleVersion;
    public GeneralGetItemPanel theGetItemPanelItemListVersion;
    public TipsPanel theTipsPanel;
    public BattleResultPanel theBattleResultPanel;

    /// <summary>
    /// UpdateSingleAlertMarks refreshes all of these after battle start and after every stat
    /// refresh.
    /// </summary>
    public SingleAlertMark equipmentAlertMark;
    public SingleAlertMark retinueAlertMark;
    public SingleAlertMark mainMenuSingleAlertMark;
    public SingleAlertMark mainMenuSingleAlertMark_Reward;
    public SingleAlertMark mainMenuSingleAlertMark_Strengthen;
    public SingleAlertMark mainMenuSingleAlertMark_Alert;
    public SingleAlertMark newlyGetItemAlertMark;

    /// <summary>
    /// Mark animations are enabled and played when their event fires; Clear switches all six off
    /// again.
    /// </summary>
    public Animation bossAppearMarkAnimation;
    public Animation bossChargeSkillAnimation;
    public Animation bossWeakPointAnimation;
    public Animation specialEncounterMarkAnimation;
    public Animation avoidSuccessMarkAnimation;
    public Animation avoidFailedMarkAnimation;

    /// <summary>
    /// Ticked every frame from Update. Its static PopUpStringLabel shows the floating red damage,
    /// green heal and dispel texts.
    /// </summary>
    public AttributeChangeManager theAttributeChangeManager;

    /// <summary>
    /// Shown when a boss challenge purchase is blocked by the VIP limit or by a lack of diamonds.
    /// </summary>
    public VIPHoneyTrapPanel theVIPHoneyTrapPanel;
    /// <summary>
    /// Shown by HandleStageBossResultWhenRebornTimesIsNotEnough; its choices lead to
    /// StayAtRecentLevel or GotoGetRebornStone.
    /// </summary>
    public RebornTimesIsNotEnoughPopUp theRebornTimesIsNotEnoughPopUp;

    public BuyCommodityPopUp theBuyCommodityPopUp;

    // 战场背景
    public BattleFadeBgController battleBgController;

    #endregion

    #region Variable

    /// <summary>
    /// Starts as a plain BaseBattleInfo. Every Prepare... method except the arena one replaces it
    /// with an EnemyBattleInfo, and many paths cast it with "as EnemyBattleInfo" and use the result
    /// directly, so those paths need a Prepare call to have run first.
    /// </summary>
    public BaseBattleInfo enemyBattleInfo = new BaseBattleInfo();
    /// <summary>
    /// Per-battle player stats, rebuilt in InitBattleInfo and refreshed with buff bonuses in
    /// SimplyRefreshThePlayerBattleInfo. Update calls into it every frame, paused or not.
    /// </summary>
    public PlayerBattleInfo playerBattleInfo;

    /// <summary>
    /// Damage-per-second rates from ReCalculatePlayerDPS, which Update multiplies by
    /// Time.deltaTime. They go stale when either side's stats change, until
    /// AfterEnemyBattleInfoPrepared or SimplyRefreshThePlayerBattleInfo recalculates them.
    /// </summary>
    private double playerDPSCache = 0;
    private double enemyDPSCache = 0;

    /// <summary>
    /// Three-flag handshake for moving on to the next enemy. CameraTrackRouteNextStep sets
    /// needToCheckInUpdate and waitingCameraAnimation, and a normal or survivor death sets
    /// waitingServerConfirm. The next enemy spawns only once the camera step and the server reply
    /// have both finished, whichever comes last.
    /// </summary>
    private bool needToCheckInUpdate = false;
    private bool waitingServerConfirm = false;
    private bool waitingCameraAnimation = false;

    /// <summary>
    /// Seconds of unpaused battle, advanced only in Update's unpaused branch. It is reset by
    /// InitBattleInfo and by a revive, and boss results send it as milliseconds.
    /// </summary>
    private float accumulatedBattleTime = 0;

    public float AccumulatedBattleTime
    {
        get
        {
            return accumulatedBattleTime;
        }
    }

    /// <summary>
    /// Local millisecond timestamps for the battle report. An endServerTime of 0 or below
    /// (InitBattleInfo sets -1) makes BuildBattleDetailInfo use the moment of building. Timer-end
    /// handlers freeze it, so a slow confirmation popup does not lengthen the reported battle.
    /// </summary>
    private long startServerTime = 0;
    private long endServerTime = 0;


    /// <summary>
    /// Pause reasons are distinct bits from 1 to 512, ORed into pauseFlag, so several can hold at
    /// once and each is cleared on its own. Pausing for PopUpPause and then Tutorial gives 8 | 16 =
    /// 24; Resume(PopUpPause) leaves 16, and the battle is still paused.
    /// </summary>
    public const int NoReasonPause = 1;
    public const int EnemyDeadPause = 2;
    public const int FightBossBtnClickedPause = 4;
    public const int PopUpPause = 8;
    /// <summary>
    /// Besides being a pause bit, this value (16) is also passed as a guide ID by the drop tutorial
    /// in OnEnemyDeadImpl, so changing it also changes which guide that code checks and reports.
    /// </summary>
    public const int Tutorial = 16;
    public const int WaitForStageCompleteEffect = 32;
    public const int WaitForLoadingScreenFadeOut = 64;
    public const int QuickBuyStaminaPopUpPause = 128;
    public const int WaitForSeedPause = 256;
    public const int BuyExpBook = 512;
    /// <summary>
    /// Starts at NoReasonPause, so Update deals no damage until InitBattleInfo resets the whole
    /// mask to 0.
    /// </summary>
    private int pauseFlag = NoReasonPause;

    // 记录点击信息 用于反外挂检查
    public List<long> clickTimeList = new List<long>();
    public List<Vector2> clickPosList = new List<Vector2>();

    /// <summary>
    /// Filled once per click by both click handlers. BuildBattleDetailInfo reports its count as the
    /// click total. All three click lists are cleared by InitBattleInfo and by a revive.
    /// </summary>
    public List<double> clickDamageList = new List<double>();

    // 记录使用技能的时间

    public class SkillUseInfo
    {
        /// <summary>
        /// One manual skill use, recorded by TriggerSkill and sent by SendEndBattleSkillInfo;
        /// useTime is a local millisecond timestamp.
        /// </summary>
        public int skillID;
        public long useTime;

        public int skillRank;

        /// <summary>
        /// skillRank becomes 2 for an advanced cast and 1 otherwise.
        /// </summary>
        public SkillUseInfo(int inputSkillID, long inputUseTime, bool isAdvance)
        {
            skillID = inputSkillID;
            useTime = inputUseTime;
            if (isAdvance == false)
            {
                skillRank = 1;
            }
            else
            {
                skillRank = 2;
            }
        }
    }

    /// <summary>
    /// Start of the current skill-use reporting window. SendEndBattleSkillInfo reports from here to
    /// now and then moves the start to now.
    /// </summary>
    private long battleStartTimeForSkillUse = 0;
    /// <summary>
    /// Survivor trial state. monsterSpawned flips on every survivor prepare call, so spawns
    /// alternate boss, altar, boss. monsterKilled marks that the current wave's boss lasted its
    /// full timer. survivorBattleFailed stops a late death coroutine from asking the server for
    /// another wave.
    /// </summary>
    private bool monsterKilled = false;
    private bool monsterSpawned = false;
    private bool survivorBattleFailed = false;

    /// <summary>
    /// Manual skill uses since the window start. It is cleared when it is sent, and also by wanted,
    /// guild boss, preaching and survivor endings.
    /// </summary>
    private List<SkillUseInfo> skillUseInfoList = new List<SkillUseInfo>();

    /// <summary>
    /// Boss rage state. Update advances it only in boss and D-mode boss stages, its damage
    /// multiplier scales every enemy skill hit, and its Init is called for each new boss and on
    /// revive.
    /// </summary>
    private BattleManagerBossRageManager theBattleManagerBossRageManager = new BattleManagerBossRageManager();

    private static BattleManager instance;
    public static BattleManager Instance
    {
        get
        {
            return instance;
        }
    }

    public SealManager theSealManager;

    #endregion

    #region UnityMethod

    private void Awake()
    {
        // The static reference points at whichever BattleManager woke last, so a second one in the
        // scene would take over Instance.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Clones the two measuring points once, when the scene starts.
        CalculateOperatingAreaSize();
    }

    private void OnGUI()
    {

    }

    /// <summary>
    /// Debug helper: loads a prefab from Resources under jsonTemp, places it at the world origin
    /// with unit scale on layer 11 (children included), and puts the enemy into its skill-hit
    /// state.
    /// </summary>
    private void Play3d(string sp)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("jsonTemp/" + sp));
        obj.transform.position = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        SetLayer(obj, 11);
        theEnemyController.SetEnemyState(EnemyState.SkillHit);
    }

    /// <summary>
    /// Debug helper like Play3d, but the effect is parented under the click damage effect manager
    /// at its local origin and put on layer 8.
    /// </summary>
    private void Play2d(string sp)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("jsonTemp/" + sp));
        obj.transform.parent = theClickDamageEffectManager.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        SetLayer(obj, 8);
        theEnemyController.SetEnemyState(EnemyState.SkillHit);
    }

    /// <summary>
    /// Recurses depth-first through the whole hierarchy, so every descendant gets the layer, not
    /// just the root.
    /// </summary>
    private void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            SetLayer(go.transform.GetChild(i).gameObject, layer);
        }
    }


    /// <summary>
    /// Skill ID that the C debug key plays particles for.
    /// </summary>
    public int testSkillID = 1;


    /// <summary>
    /// The four timing values form one chain: 1 + 0.5 + 0.6 + 0.3 = 2.4 s. That sum is the chest
    /// lifetime and the base wait before the win screen, the secret place drop list and the next
    /// camera step.
    /// </summary>
    float waitOpenChest = 1f; // openChest 播放全程长度 （当前0.4秒到达最终状态）
    float openChestWaitGetItem = 0.5f; // getItemEffect draw出来的时间 （check Variance:0）
    float getItemWaitFlying = 0.6f; // destroyAfterTime 的时间 (check Destroy After Time : 0.1)
    float magicNumInSelfUpdating2dEffect = 0.3f; // 飞出收集孔的时间(check effect Start At Zero Local Position Screen Width / 2 Screen Height / 2)

    // Update is called once per frame
    void Update()
    {

        // Debug keys, active only under GameDefine.DEBUG_MODE: C plays testSkillID's particles, A
        // and Z spawn test effects, Space makes the enemy immortal, and K kills it at once.
        if (GameDefine.DEBUG_MODE)
        {
            if (Input.GetKeyDown(KeyCode.C))
            {
                PlaySkillParticle(testSkillID);
            }
            if (Input.GetKeyDown(KeyCode.A))
            {
                Play3d("Skill_036");
            }
            if (Input.GetKeyDown(KeyCode.Z))
            {
                Play2d("Hit_FireLarge_Max");
            }
            if (Input.GetKeyDown(KeyCode.Space))
            {
                enemyBattleInfo.isImmortal = true;
            }
            if (Input.GetKeyDown(KeyCode.K))
            {
                OnEnemyDead();
            }
        }




        // Skill charge timers, the skill HUD, buffs and trigger skills advance every frame even
        // while paused; only battle time, DOT ticks and continuous damage stop on pause.
        playerBattleInfo.UpdatePlayerSkillInfo(Time.deltaTime);
        thePlayerHUD.ApplyPlayerSkillInfo(playerBattleInfo);

        BuffManager.Instance.Update();
        BattleManagerTriggerSkillManager.Instance.ExternalUpdate(Time.deltaTime);

        buffStateLabel.text = string.Empty;

        thePlayerHUD.theBuffDebuffDisplayPanel.ApplyInfo();

        // Everything in this block needs pauseFlag to be exactly 0.
        if (IsPause() == false)
        {
            accumulatedBattleTime += Time.deltaTime;
            DOTManager.Instance.ExternalUpdate(Time.deltaTime);

            // Skill battles deal no continuous damage, since clicks in OnSkillVersionClick are
            // their only damage. The early return also skips player damage and the next-enemy
            // check at the end, which is why the bonus check and attribute tick run here first.
            if (recentBattleStageTypeCache == BattleStageType.SkillBattle)
            {
                CheckSpecialBonusTriggered();

                theAttributeChangeManager.ExternalUpdate();

                theBossHUD.ApplyInfo(enemyBattleInfo);
                return;
            }
            else if (enemyBattleInfo.isImmortal == false
            && enemyBattleInfo.isGoblin == false
            && enemyBattleInfo.type < 4)
            {
                // This branch covers mortal, non-goblin enemies with a type below 4; types 4 and 5
                // are altars and chests with 1 HP. During an avoid or interruption phase the rest
                // of Update is skipped, so neither side takes continuous damage and the next-enemy
                // check also waits.
                if (theBattleAreaManager.recentBattleAreaType == BattleAreaType.AvoidAttack ||
                    theBattleAreaManager.recentBattleAreaType == BattleAreaType.Interruption)
                {
                    return;
                }

                // Rage grows only against stage bosses and D-mode bosses; the HUD mirrors it every
                // frame.
                if (RecentBattleStageTypeCache == BattleStageType.BossStage
                    || RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
                {
                    theBattleManagerBossRageManager.Update(Time.deltaTime);
                    theBossHUD.SetBossRageInfo(theBattleManagerBossRageManager);
                }

                // Checked before this frame's damage, so an enemy already at or below 0 HP (from a
                // click or skill since the last frame) dies without taking more. The
                // EnemyState.Dead check stops OnEnemyDead from running twice for one kill.
                if (enemyBattleInfo.recentHP <= 0)
                {
                    enemyBattleInfo.recentHP = 0;
                    theBossHUD.ApplyInfo(enemyBattleInfo);

                    if (theEnemyController.RecentEnemyState != EnemyState.Dead)
                    {
                        OnEnemyDead();
                    }
                    else
                    {
                        Debug.LogError("确切地防止了怪物在死掉的时候又死掉~☆");
                    }
                    return;
                }

                // The per-frame share of player DPS is capped at a third of the enemy's max HP, so
                // an enemy at full HP takes at least three frames to die. DPS 900 at deltaTime
                // 0.02 gives 18, but an enemy with HP 30 caps that at 10.
                double plainDamage = playerDPSCache * Time.deltaTime;

                plainDamage = System.Math.Min(plainDamage, enemyBattleInfo.HP / 3);

                DealDMGToEnemy(plainDamage);

                // Clamped to max HP in case anything raised current HP above it this frame.
                if (enemyBattleInfo.recentHP > enemyBattleInfo.HP)
                {
                    enemyBattleInfo.recentHP = enemyBattleInfo.HP;
                }

                // Second death check, for the damage just dealt; it uses the same guard against a
                // double death.
                if (enemyBattleInfo.recentHP <= 0)
                {
                    enemyBattleInfo.recentHP = 0;
                    if (theEnemyController.RecentEnemyState != EnemyState.Dead)
                    {
                        OnEnemyDead();
                    }
                    else
                    {
                        Debug.LogError("确切地防止了怪物在死掉的时候又死掉~☆");
                    }
                }

                theBossHUD.ApplyInfo(enemyBattleInfo);
            }
            else if (enemyBattleInfo.isImmortal == true
            || enemyBattleInfo.isGoblin == true)
            {
                // Immortal enemies (ladder, guild boss, survivor boss) absorb the DPS stream but
                // are never checked for death here. Goblins take no DPS damage at all, only click
                // damage.
                if (enemyBattleInfo.isImmortal == true)
                {
                    DealDMGToEnemy(playerDPSCache * Time.deltaTime);
                }

                theBossHUD.ApplyInfo(enemyBattleInfo);
            }
            else
            {
                theBossHUD.ApplyInfo(enemyBattleInfo);
            }

            // The player takes continuous damage only outside avoid and interruption phases: first
            // extra damage from buffs, then enemy DPS, then hpps regeneration, and the result is
            // clamped to max HP.
            if (theBattleAreaManager.recentBattleAreaType != BattleAreaType.AvoidAttack &&
            theBattleAreaManager.recentBattleAreaType != BattleAreaType.Interruption)
            {
                // skipHitTrigger is true so that this per-frame tick neither pops up numbers nor
                // fires the on-hit trigger every frame.
                double buffCount = BuffManager.Instance.CheckBuffReceiveExtraDMG();
                DealDMGToPlayer(buffCount * Time.deltaTime, true);

                // Enemy DPS is subtracted directly, not through DealDMGToPlayer, so it bypasses
                // shields, receive multipliers and hit triggers.
                playerBattleInfo.recentHP += -enemyDPSCache * Time.deltaTime;
                playerBattleInfo.recentHP += playerBattleInfo.hpps * Time.deltaTime;

                if (playerBattleInfo.recentHP > playerBattleInfo.HP)
                {
                    playerBattleInfo.recentHP = playerBattleInfo.HP;
                }

                // Checked again because DealDMGToPlayer above may already have run CheckPlayerDead
                // and set PopUpPause; without this check the game over flow would start a second
                // time.
                if (IsPause() == false)
                {
                    CheckPlayerDead();
                }
            }
            thePlayerHUD.ApplyInfo(playerBattleInfo.recentHP);



            // The goblin HUD shows total loot, elapsed time, clicks in the last second, drops and
            // critical clicks.
            if (RecentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
            {
                thePlayerHUD.ApplyInfo(
                enemyBattleInfo.accumulatedDamage,
                goblinBattleStopWatch.AccumulatedTime,
                goblinBattleStopWatch.GetClickTimesInPastOneSecond(),
                goblinBattleStopWatch.GetDropNum(),
                goblinBattleStopWatch.GetCriticalClickTimes()
                );
            }

        }
        else
        {
            // While paused, the boss HUD is still redrawn so that changes made by clicks or skills
            // stay visible.
            theBossHUD.ApplyInfo(enemyBattleInfo);
        }

        // Second half of the next-enemy handshake. It runs when the camera step finished before
        // the server replied and the reply has since cleared waitingServerConfirm.
        if (needToCheckInUpdate == true &&
        waitingServerConfirm == false &&
        waitingCameraAnimation == false)
        {
            OnTrackRouteToNextNodeAndServerAlreadyConfirmed();
            needToCheckInUpdate = false;
        }

        // Runs after every HP change of the frame, so the conditional bonuses follow the HP the
        // player actually ended the frame with.
        CheckSpecialBonusTriggered();

        theAttributeChangeManager.ExternalUpdate();
    }

    #endregion

    #region CallbackForBuffManager

    /// <summary>
    /// Compares three live conditions (full HP, any debuff, HP at or below half) with the flags
    /// that SimplyRefreshThePlayerBattleInfo stored last time, and refreshes only when one of them
    /// differs. Each bonus is therefore rebuilt once per change instead of every frame. At full HP
    /// the full flag is true; the first hit leaves recentHP below HP, the mismatch triggers a
    /// refresh, and the refresh stores false.
    /// </summary>
    void CheckSpecialBonusTriggered()
    {
        bool needToRefreshThePlayerBattleInfo = false;
        if (playerBattleInfo.recentHP == playerBattleInfo.HP)
        {
            if (playerBattleInfo.HPFullIsTriggered == false)
            {
                needToRefreshThePlayerBattleInfo = true;
            }
        }
        else
        {
            if (playerBattleInfo.HPFullIsTriggered == true)
            {
                needToRefreshThePlayerBattleInfo = true;
            }
        }

        if (BuffManager.Instance.GetTotalDebuffNum() > 0)
        {
            if (playerBattleInfo.HasDebuffIsTriggered == false)
            {
                needToRefreshThePlayerBattleInfo = true;
            }
        }
        else
        {
            if (playerBattleInfo.HasDebuffIsTriggered == true)
            {
                needToRefreshThePlayerBattleInfo = true;
            }
        }

        // A ratio of exactly 0.5 counts as half or below, so 500 of 1000 HP already enables the
        // under-half bonus.
        if (playerBattleInfo.recentHP / playerBattleInfo.HP <= 0.5)
        {
            if (playerBattleInfo.HPUnder50PercentIsTriggered == false)
            {
                needToRefreshThePlayerBattleInfo = true;
            }
        }
        else
        {
            if (playerBattleInfo.HPUnder50PercentIsTriggered == true)
            {
                needToRefreshThePlayerBattleInfo = true;
            }
        }

        if (needToRefreshThePlayerBattleInfo == true)
        {
            SimplyRefreshThePlayerBattleInfo();
        }
    }

    #endregion

    #region Init

    /// <summary>
    /// Creates each missing effect anchor under Camera.main at local z -6, at heights -1.5, -0.6
    /// and -0.3 for low, mid and high, then lets the background controller set up the named scene.
    /// Anchors that already exist keep their positions.
    /// </summary>
    public void InitSceneSetting(string sceneName)
    {
        if (mainCameraEffectTargetLow == null)
        {
            mainCameraEffectTargetLow = new GameObject("EffectTargetLow");
            mainCameraEffectTargetLow.transform.parent = Camera.main.transform;
            mainCameraEffectTargetLow.transform.localPosition = new Vector3(0f, -1.5f, -6f);
            mainCameraEffectTargetLow.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetLow.transform.localScale = Vector3.one;
        }
        if (mainCameraEffectTargetMid == null)
        {
            mainCameraEffectTargetMid = new GameObject("EffectTargetMid");
            mainCameraEffectTargetMid.transform.parent = Camera.main.transform;
            mainCameraEffectTargetMid.transform.localPosition = new Vector3(0f, -0.6f, -6f);
            mainCameraEffectTargetMid.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetMid.transform.localScale = Vector3.one;
        }
        if (mainCameraEffectTargetHigh == null)
        {
            mainCameraEffectTargetHigh = new GameObject("EffectTargetHigh");
            mainCameraEffectTargetHigh.transform.parent = Camera.main.transform;
            mainCameraEffectTargetHigh.transform.localPosition = new Vector3(0f, -0.3f, -6f);
            mainCameraEffectTargetHigh.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetHigh.transform.localScale = Vector3.one;
        }
        battleBgController.Init(sceneName);
    }

    /// <summary>
    /// Marked Obsolete. It also binds a single boss camera node and preloads character prefabs, and
    /// its anchors sit at heights -0.8, -0.25 and 0.
    /// </summary>
    [System.Obsolete("该方法已经过时,请使用InitSceneSetting代替")]
    public void InitSceneSettingWithSingleCameraNode(GameObject levelConfigGOForBoss)
    {
        if (mainCameraEffectTargetLow == null)
        {
            mainCameraEffectTargetLow = new GameObject("EffectTargetLow");
            mainCameraEffectTargetLow.transform.parent = Camera.main.transform;
            mainCameraEffectTargetLow.transform.localPosition = new Vector3(0f, -0.8f, -6f);
            mainCameraEffectTargetLow.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetLow.transform.localScale = Vector3.one;
        }
        if (mainCameraEffectTargetMid == null)
        {
            mainCameraEffectTargetMid = new GameObject("EffectTargetMid");
            mainCameraEffectTargetMid.transform.parent = Camera.main.transform;
            mainCameraEffectTargetMid.transform.localPosition = new Vector3(0f, -0.25f, -6f);
            mainCameraEffectTargetMid.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetMid.transform.localScale = Vector3.one;
        }
        if (mainCameraEffectTargetHigh == null)
        {
            mainCameraEffectTargetHigh = new GameObject("EffectTargetHigh");
            mainCameraEffectTargetHigh.transform.parent = Camera.main.transform;
            mainCameraEffectTargetHigh.transform.localPosition = new Vector3(0f, 0f, -6f);
            mainCameraEffectTargetHigh.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetHigh.transform.localScale = Vector3.one;
        }

        theCameraTrackNodeForBoss = levelConfigGOForBoss.GetComponent<LevelConfigForBoss>().theCameraTrackNode;
        theCameraTrackNodeForBoss.SetToCamera();
        PrepareCharacterPrefab();
    }

    /// <summary>
    /// Marked Obsolete. It also initialises the level's camera track route and preloads character
    /// prefabs, with the same anchor heights as the single-node variant.
    /// </summary>
    [System.Obsolete("该方法已经过时,请使用InitSceneSetting代替")]
    public void InitSceneSettingWithCameraTrack(GameObject levelConfigGO)
    {
        if (mainCameraEffectTargetLow == null)
        {
            mainCameraEffectTargetLow = new GameObject("EffectTargetLow");
            mainCameraEffectTargetLow.transform.parent = Camera.main.transform;
            mainCameraEffectTargetLow.transform.localPosition = new Vector3(0f, -0.8f, -6f);
            mainCameraEffectTargetLow.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetLow.transform.localScale = Vector3.one;
        }
        if (mainCameraEffectTargetMid == null)
        {
            mainCameraEffectTargetMid = new GameObject("EffectTargetMid");
            mainCameraEffectTargetMid.transform.parent = Camera.main.transform;
            mainCameraEffectTargetMid.transform.localPosition = new Vector3(0f, -0.25f, -6f);
            mainCameraEffectTargetMid.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetMid.transform.localScale = Vector3.one;
        }
        if (mainCameraEffectTargetHigh == null)
        {
            mainCameraEffectTargetHigh = new GameObject("EffectTargetHigh");
            mainCameraEffectTargetHigh.transform.parent = Camera.main.transform;
            mainCameraEffectTargetHigh.transform.localPosition = new Vector3(0f, 0f, -6f);
            mainCameraEffectTargetHigh.transform.localRotation = Quaternion.identity;
            mainCameraEffectTargetHigh.transform.localScale = Vector3.one;
        }

        theCameraTrackRoute = levelConfigGO.GetComponent<LevelConfig>().theCameraTrackRoute;
        theCameraTrackRoute.Init();
        PrepareCharacterPrefab();
    }

    /// <summary>
    /// Re-initialises the prefab manager and hands it lists of character and weapon prefab names
    /// for the current stage type. Normal stages list every enemy the small stage can field;
    /// boss-type modes list their one boss.
    /// </summary>
    [System.Obsolete("该方法已经过时")]
    public void PrepareCharacterPrefab()
    {
        theCharacterPrefabManager.Init();
        if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            List<string> normalRelatedCharacterPrefabNameList = new List<string>();
            List<string> normalRelatedLeftWeaponPrefabNameList = new List<string>();
            List<string> normalRelatedRightWeaponPrefabNameList = new List<string>();

            //先加载所有普通怪
            StageConfigManager.SmallStageConfig smallStageConfig
                = StageConfigManager.GetSmallStageConfig(GameData.Instance.recentNormalStageBrief.stageID);
            for (int i = 0; i < smallStageConfig.availableEnemyIDList.Count; i++)
            {
                MonsterConfigManager.MonsterConfig monsterConfig
                    = MonsterConfigManager.GetMonsterConfig(smallStageConfig.availableEnemyIDList[i]);
                normalRelatedCharacterPrefabNameList.Add(monsterConfig.relatedPrefabName);
                normalRelatedLeftWeaponPrefabNameList.Add(monsterConfig.leftWeaponPrefabName);
                normalRelatedRightWeaponPrefabNameList.Add(monsterConfig.rightWeaponPrefabName);
            }
            theCharacterPrefabManager.PrepareCharacterPrefab(
            normalRelatedCharacterPrefabNameList,
            normalRelatedLeftWeaponPrefabNameList,
            normalRelatedRightWeaponPrefabNameList);

        }
        else if (recentBattleStageTypeCache == BattleStageType.BossStage
            || recentBattleStageTypeCache == BattleStageType.DModeBossStage
        )
        {
            List<string> bossRelatedCharacterPrefabNameList = new List<string>();
            List<string> bossRelatedLeftWeaponPrefabNameList = new List<string>();
            List<string> bossRelatedRightWeaponPrefabNameList = new List<string>();

            //加载当前关卡boss
            BossConfigManager.BossConfig bossBossConfig = BossConfigManager.GetBossConfig(GameData.Instance.recentBossStageBrief.enemyID);
            bossRelatedCharacterPrefabNameList.Add(bossBossConfig.relatedPrefab);
            bossRelatedLeftWeaponPrefabNameList.Add(bossBossConfig.leftWeaponPrefabName);
            bossRelatedRightWeaponPrefabNameList.Add(bossBossConfig.rightWeaponPrefabName);

            theCharacterPrefabManager.PrepareCharacterPrefab(
            bossRelatedCharacterPrefabNameList,
            bossRelatedLeftWeaponPrefabNameList,
            bossRelatedRightWeaponPrefabNameList);

        }
        else if (recentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
        {
            List<string> goblinBattleCharacterPrefabNameList = new List<string>();
            goblinBattleCharacterPrefabNameList.Add("Goblin_B");

            theCharacterPrefabManager.PrepareCharacterPrefab(
            goblinBattleCharacterPrefabNameList);

        }
        else if (recentBattleStageTypeCache == BattleStageType.LadderStage)
        {
            Debug.LogWarning("LadderState PrepareCharacter Prefab NotImplemented");

            List<string> LadderBossRelatedCharacterPrefabNameList = new List<string>();
            BossConfigManager.BossConfig bossConfig
                   = BossConfigManager.GetBossConfig(GameData.Instance.damageLadderEnemyID);
            LadderBossRelatedCharacterPrefabNameList.Add(bossConfig.relatedPrefab);
            theCharacterPrefabManager.PrepareCharacterPrefab(
            LadderBossRelatedCharacterPrefabNameList);
        }
        else if (recentBattleStageTypeCache == BattleStageType.SecretPlace)
        {
            List<string> secretPlaceRelatedCharacterPrefabNameList = new List<string>();
            SecretPlaceInfoConfigManager.SecretPlaceInfoConfig secretPlaceInfoConfig
            = SecretPlaceInfoConfigManager.GetSecretPlaceInfo(GameData.Instance.recentFightingSecretPlaceFloorID);

            // A secret place floor names either a monster (enemyID above 0) or, failing that, a
            // boss.
            if (secretPlaceInfoConfig.enemyID > 0)
            {
                MonsterConfigManager.MonsterConfig monsterConfig
                = MonsterConfigManager.GetMonsterConfig(secretPlaceInfoConfig.enemyID);

                secretPlaceRelatedCharacterPrefabNameList.Add(monsterConfig.relatedPrefabName);
            }
            else
            {
                BossConfigManager.BossConfig bossConfig
                = BossConfigManager.GetBossConfig(secretPlaceInfoConfig.bossID);

                secretPlaceRelatedCharacterPrefabNameList.Add(bossConfig.relatedPrefab);
            }

            theCharacterPrefabManager.PrepareCharacterPrefab(
            secretPlaceRelatedCharacterPrefabNameList);
        }
        else if (recentBattleStageTypeCache == BattleStageType.WantedStage)
        {
            List<string> WantedBossRelatedCharacterPrefabNameList = new List<string>();
            C_WantedBossInfo wantedBossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
            BossConfigManager.BossConfig bossConfig
                   = BossConfigManager.GetBossConfig(wantedBossInfo.bossID);
            WantedBossRelatedCharacterPrefabNameList.Add(bossConfig.relatedPrefab);
            theCharacterPrefabManager.PrepareCharacterPrefab(
            WantedBossRelatedCharacterPrefabNameList);
        }
        else if (recentBattleStageTypeCache == BattleStageType.GuildBoss)
        {
            List<string> GuildBossRelatedCharacterPrefabNameList = new List<string>();
            C_UnionSingleBossInfo guildBossInfo = GameData.Instance.unionBossInfo;
            BossConfigManager.BossConfig bossConfig
                   = BossConfigManager.GetBossConfig(guildBossInfo.bossID);
            GuildBossRelatedCharacterPrefabNameList.Add(bossConfig.relatedPrefab);
            theCharacterPrefabManager.PrepareCharacterPrefab(
            GuildBossRelatedCharacterPrefabNameList);
        }
        else if (recentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            List<string> PreachingBossRelatedCharacterPrefabNameList = new List<string>();
            BossConfigManager.BossConfig bossConfig
                   = BossConfigManager.GetBossConfig(GameData.Instance.preachingBossID);
            PreachingBossRelatedCharacterPrefabNameList.Add(bossConfig.relatedPrefab);
            theCharacterPrefabManager.PrepareCharacterPrefab(
            PreachingBossRelatedCharacterPrefabNameList);
        }
        else if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
        {
            List<string> normalRelatedCharacterPrefabNameList = new List<string>();
            List<string> normalRelatedLeftWeaponPrefabNameList = new List<string>();
            List<string> normalRelatedRightWeaponPrefabNameList = new List<string>();

            // The prefab manager is called once per survivor boss with the lists accumulated so
            // far, so the final call carries every boss.
            foreach (var bossID in SurvivorConfigManager.GetAllBossID())
            {
                BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(bossID);

                normalRelatedCharacterPrefabNameList.Add(bossConfig.relatedPrefab);
                normalRelatedLeftWeaponPrefabNameList.Add(bossConfig.leftWeaponPrefabName);
                normalRelatedRightWeaponPrefabNameList.Add(bossConfig.rightWeaponPrefabName);

                theCharacterPrefabManager.PrepareCharacterPrefab(
                normalRelatedCharacterPrefabNameList,
                normalRelatedLeftWeaponPrefabNameList,
                normalRelatedRightWeaponPrefabNameList);
            }

        }
        else if (recentBattleStageTypeCache == BattleStageType.TestStage)
        {
            List<string> normalRelatedCharacterPrefabNameList = new List<string>();
            normalRelatedCharacterPrefabNameList.Add("FallenShaman_F");
            theCharacterPrefabManager.PrepareCharacterPrefab(
            normalRelatedCharacterPrefabNameList);
        }
        else
        {
            Debug.LogError("EpicFail");
        }
    }

    #endregion



    /// <summary>
    /// The current stage type. Battle set-up, the account header, damage bonuses, death handling
    /// and the home button all branch on it, and it defaults to NormalStage.
    /// </summary>
    BattleStageType recentBattleStageTypeCache = BattleStageType.NormalStage;
    public BattleStageType RecentBattleStageTypeCache
    {
        get
        {
            return recentBattleStageTypeCache;
        }
    }

    public void SetBattleStageType(BattleStageType targetBattleStageType)
    {
        recentBattleStageTypeCache = targetBattleStageType;
    }

    /// <summary>
    /// Resets per-battle state, copies the player's stats, rebuilds triggers and the HUD, clears
    /// every pause reason, then spawns and prepares the enemy for the current stage type and shows
    /// only that mode's panels.
    /// </summary>
    public void InitBattleInfo()
    {
        accumulatedBattleTime = 0;
        // Both the report window and the skill-use window start now, and -1 marks the end time as
        // not yet fixed.
        startServerTime = GameTimeManager.instance.Local_MS;
        endServerTime = -1;
        battleStartTimeForSkillUse = GameTimeManager.instance.Local_MS;
        clickTimeList.Clear();
        clickPosList.Clear();
        clickDamageList.Clear();
        // A new object is filled by CopyFrom from the account's battle info and then started at
        // full HP.
        playerBattleInfo = new PlayerBattleInfo();
        playerBattleInfo.CopyFrom(GameData.Instance.playerInfo.playerBattleInfo);
        playerBattleInfo.recentHP = playerBattleInfo.HP;

        if (GameData.Instance.playerInfo != null)
        {
            playerBattleInfo.InitSkillIDList(GameData.Instance.playerInfo.retinueList, GameData.Instance.playerInfo.playerSkillInfoList, GameData.Instance.playerInfo.lastTimeStoreIntoPlayerSkillInfoListForLongServerTime);
        }

        // Triggers are rebuilt from scratch: the player's activated trigger skills plus those
        // granted by buffs that are active right now.
        BattleManagerTriggerSkillManager.Instance.Clear();
        BattleManagerTriggerSkillManager.Instance.AddTrigger(playerBattleInfo.activatedTriggerRelatedRetinueIDList, playerBattleInfo.activatedTriggerSkillIDList);
        BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(BuffManager.Instance.activatedBuffList);

        // Ladder, wanted, guild boss, survivor and preaching battles start with every skill on
        // cooldown and no buffs, so nothing carries over from earlier fights.
        if (recentBattleStageTypeCache == BattleStageType.LadderStage
        || recentBattleStageTypeCache == BattleStageType.WantedStage
        || recentBattleStageTypeCache == BattleStageType.GuildBoss
        || RecentBattleStageTypeCache == BattleStageType.SurvivorTrial
        )
        {
            playerBattleInfo.CooldownAllPlayerSkillInfo();
            BuffManager.Instance.ClearAllBuffAndDebuff();
        }

        if (recentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            playerBattleInfo.CooldownAllPlayerSkillInfo();
            BuffManager.Instance.ClearAllBuffAndDebuff();
        }

        thePlayerHUD.Init(playerBattleInfo, true);
        // Fast improvement stays open across battles unless the new one is a goblin, ladder or
        // skill battle; its contents are cleared and it reopens on the tab it was last showing.
        if (shiftToFastImprovementAtNextInitBattleInfo == true &&
         recentBattleStageTypeCache != BattleStageType.GoblinBattleStage &&
         recentBattleStageTypeCache != BattleStageType.LadderStage &&
         recentBattleStageTypeCache != BattleStageType.SkillBattle)
        {
            theFastImprovementHUD.ClearProp();
            ShowFastImprovement();
            if (theFastImprovementHUD.RecentImprovementState == FastImprovementHUD.FastImprovementState.Equipment)
            {
                theFastImprovementHUD.ShowFastImprovementEquipment();
            }
            else if (theFastImprovementHUD.RecentImprovementState == FastImprovementHUD.FastImprovementState.Retinue)
            {
                theFastImprovementHUD.ShowFastImprovementRetinue();
            }
            else if (theFastImprovementHUD.RecentImprovementState == FastImprovementHUD.FastImprovementState.RecentGot)
            {
                theFastImprovementHUD.ShowFastImprovementRecentGot();
            }
        }
        else
        {
            ShowPlayerHUD();
        }

        // Clears every pause reason at once, including the initial NoReasonPause and any bit left
        // from the previous battle. Tutorials started during the spawn below set their own bit
        // afterwards.
        pauseFlag = 0;

        // SpawnEnemy
        if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            SpawnEnemyNormal();
            PrepareEnemyBattleInfoForNormal();
            GameData.Instance.recentNormalStageBrief.recentFightingEnemyID = 0;
        }
        else if (recentBattleStageTypeCache == BattleStageType.BossStage)
        {
            BossConfigManager.BossConfig bossBossConfig = BossConfigManager.GetBossConfig(GameData.Instance.recentBossStageBrief.enemyID);
            SpawnEnemyForBoss(bossBossConfig.relatedPrefab, bossBossConfig.smallEnemyType);
            PrepareEnemyBattleInfoForBoss();
        }
        else if (recentBattleStageTypeCache == BattleStageType.DModeBossStage)
        {
            BossConfigManager.BossConfig bossBossConfig = BossConfigManager.GetBossConfig(GameData.Instance.recentBossStageBrief.enemyID);
            SpawnEnemyForBoss(bossBossConfig.relatedPrefab, bossBossConfig.smallEnemyType);
            PrepareEnemyBattleInfoForDModeBoss();
        }
        else if (recentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
        {
            RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(211);

            // The goblin's model type comes from retinue config 211, and the spawn is flagged as a
            // goblin.
            SpawnEnemyForBoss("goblin", config.smallHeroType, true);
            PrepareEnemyBattleInfoForGoblin();

            // Goblin and ladder battles last 30 s, skill and guild boss battles 60 s, and wanted
            // battles 15 s. Each stopwatch calls its own On...CountToZero when it runs out.
            goblinBattleStopWatch.InitStopWatch(30f, OnGoblinBattleCountToZero);
            // Drop objects from the previous goblin run are forgotten here; Handle_End_Goblin
            // opens the ones collected in this run.
            goblinBattleDropGOList.Clear();
        }
        else if (recentBattleStageTypeCache == BattleStageType.LadderStage)
        {
            BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(GameData.Instance.damageLadderEnemyID);
            SpawnEnemyForBoss(bossConfig.relatedPrefab, bossConfig.smallEnemyType);
            PrepareEnemyBattleInfoForLadder();
            ladderBattleStopWatch.InitStopWatch(30f, OnLadderBattleCountToZero);
        }
        else if (recentBattleStageTypeCache == BattleStageType.SkillBattle)
        {
            // The skill battle hides the main enemy's parent object and fights the skill battle
            // manager's area enemies instead.
            theEnemyController.enemyCharacher.transform.parent.gameObject.SetActive(false);
            skillBattleManager.Init(GameData.Instance.skillBattleBossInfo, playerBattleInfo.criticalRate);
            PrepareEnemyBattleInfoForSkill();
            skillBattleStopWatch.InitStopWatch(60f, OnSkillBattleCountToZero);
        }
        else if (recentBattleStageTypeCache == BattleStageType.SecretPlace)
        {
            SecretPlaceInfoConfigManager.SecretPlaceInfoConfig secretPlaceInfoConfig
                = SecretPlaceInfoConfigManager.GetSecretPlaceInfo(GameData.Instance.recentFightingSecretPlaceFloorID);

            if (secretPlaceInfoConfig.enemyID > 0)
            {
                MonsterConfigManager.MonsterConfig monsterConfig
                   = MonsterConfigManager.GetMonsterConfig(secretPlaceInfoConfig.enemyID);

                SpawnEnemyForBoss(monsterConfig.relatedPrefabName, monsterConfig.smallEnemyType);
            }
            else
            {
                BossConfigManager.BossConfig bossConfig
                = BossConfigManager.GetBossConfig(secretPlaceInfoConfig.bossID);

                SpawnEnemyForBoss(bossConfig.relatedPrefab, bossConfig.smallEnemyType);
            }

            PrepareEnemyBattleInfoForRecretPlace();
        }
        else if (recentBattleStageTypeCache == BattleStageType.WantedStage)
        {
            C_WantedBossInfo wantedBossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
            BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(wantedBossInfo.bossID);
            SpawnEnemyForBoss(bossConfig.relatedPrefab, bossConfig.smallEnemyType);
            PrepareEnemyBattleInfoForWantedBoss();
            wantedBattleStopWatch.InitStopWatch(15f, OnWantedBossBattleCountToZero);
        }
        else if (recentBattleStageTypeCache == BattleStageType.GuildBoss)
        {
            C_UnionSingleBossInfo guildBossInfo = GameData.Instance.unionBossInfo;
            BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(guildBossInfo.bossID);
            SpawnEnemyForBoss(bossConfig.relatedPrefab, bossConfig.smallEnemyType);
            PrepareEnemyBattleInfoForGuildBoss();
            guildBossBattleStopWatch.InitStopWatch(60f, OnGuildBossBattleCountToZero);
        }
        else if (recentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(GameData.Instance.preachingBossID);
            SpawnEnemyForBoss(bossConfig.relatedPrefab, bossConfig.smallEnemyType);
            PrepareEnemyBattleInfoForPreaching();
        }
        else if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
        {
            // A new survivor run starts with the boss half of the alternation, with no boss lasted
            // yet and no failure recorded.
            monsterKilled = false;
            monsterSpawned = false;
            survivorBattleFailed = false;
            SpawnEnemyAtRecentCameraTrackNodeForSurvivor();
            // The survivor stopwatch pauses during avoid and interruption phases and resumes
            // afterwards, so those phases do not count toward the 15 s.
            theBattleAreaManager.changedToAvoidOrInter += survivorBattleStopWatch.Pause;
            theBattleAreaManager.changedToOther += survivorBattleStopWatch.Resume;
        }
        else
        {
            Debug.LogError("EpicFail");
        }

        // Skill battles start in SkillReady and every other mode starts in Normal;
        // ChangeBattleAreaType also hides the boss HUD for avoid and interruption types.
        ChangeBattleAreaType(recentBattleStageTypeCache == BattleStageType.SkillBattle ? BattleAreaType.SkillReady : BattleAreaType.Normal);

        goblinBattlePanelGO.SetActive(recentBattleStageTypeCache == BattleStageType.GoblinBattleStage);
        ladderBattlePanelGO.SetActive(recentBattleStageTypeCache == BattleStageType.LadderStage);
        survivorBattlePanelGO.SetActive(RecentBattleStageTypeCache == BattleStageType.SurvivorTrial);

        wantedBattleStopWatch.gameObject.SetActive(recentBattleStageTypeCache == BattleStageType.WantedStage);
        guildBossBattleStopWatch.gameObject.SetActive(recentBattleStageTypeCache == BattleStageType.GuildBoss);
        skillBattleManager.gameObject.SetActive(recentBattleStageTypeCache == BattleStageType.SkillBattle);

        UpdateSingleAlertMarks();

        // DOT and battle area state are cleared last, after the spawn and the area change above.
        DOTManager.Instance.Clear();
        theBattleAreaManager.Clear();
    }

    /// <summary>
    /// Fills the account HUD with player info and a mode-specific header. The test stage reuses the
    /// normal header, and the survivor header is the prefix name followed by the boss name.
    /// </summary>
    public void InitAccountInfo()
    {
        theAccountInfoHUD.ApplyPlayerInfo(GameData.Instance.playerInfo, false);
        if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            theAccountInfoHUD.ApplyNormalStageBrief();
        }
        else if (recentBattleStageTypeCache == BattleStageType.BossStage)
        {
            theAccountInfoHUD.ApplyBossStageBrief();
        }
        else if (recentBattleStageTypeCache == BattleStageType.DModeBossStage)
        {
            theAccountInfoHUD.ApplyDModeBossStageBrief();
        }
        else if (recentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
        {
            theAccountInfoHUD.ApplyGoblinStageInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.LadderStage)
        {
            theAccountInfoHUD.ApplyLadderStageInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.SkillBattle)
        {
            theAccountInfoHUD.ApplySkillStageInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.SecretPlace)
        {
            theAccountInfoHUD.ApplySecretPlaceInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.WantedStage)
        {
            theAccountInfoHUD.ApplyWantedStageInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.GuildBoss)
        {
            theAccountInfoHUD.ApplyGuildBossStageInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            theAccountInfoHUD.ApplyPreachingStageInfo();
        }
        else if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
        {
            string title = ProfixConfigManager.GetProfixConfig(GameData.Instance.survivorWave.prefixID).name
                 + BossConfigManager.GetBossConfig(GameData.Instance.survivorWave.bossID).name;
            theAccountInfoHUD.ApplySurvivorTrialStageInfo(GameData.Instance.survivorWave.waveID, title);
        }
        else if (recentBattleStageTypeCache == BattleStageType.TestStage)
        {
            theAccountInfoHUD.ApplyNormalStageBrief();
        }
        else
        {
            Debug.LogError("InitAccountInfo EpicFail");
        }
    }

    /// <summary>
    /// Tears the battle down. It returns and clears pooled prefabs, destroys the camera anchors,
    /// stops the route and hides panels and marks. StopAllCoroutines cancels any pending delayed
    /// damage, particles and drop animations on this object. Only buffs that outlast a battle are
    /// kept, and triggers are rebuilt from them.
    /// </summary>
    public void Clear()
    {
        theClickDamageEffectManager.ClearClickDamageEffectPool();
        theCharacterPrefabManager.ReturnCharacterPrefab();
        theCharacterPrefabManager.ClearCharacterPrefab();
        Destroy(mainCameraEffectTargetLow);
        Destroy(mainCameraEffectTargetMid);
        Destroy(mainCameraEffectTargetHigh);
        // Nulled after Destroy so the next InitSceneSetting sees them as missing and builds new
        // ones; Unity carries out Destroy only at the end of the frame.
        mainCameraEffectTargetLow = null;
        mainCameraEffectTargetMid = null;
        mainCameraEffectTargetHigh = null;
        theCameraTrackNodeForBoss = null;
        if (theCameraTrackRoute != null)
        {
            theCameraTrackRoute.Stop();
            theCameraTrackRoute = null;
        }
        if (theEnemyController.chestOrAltarNoneAnimationGO != null)
        {
            Destroy(theEnemyController.chestOrAltarNoneAnimationGO);
            theEnemyController.chestOrAltarNoneAnimationGO = null;
        }
        winEffectRoot.SetActive(false);

        theGameOverPanel.gameObject.SetActive(false);
        theBattleResultPanel.Hide();
        theBattleResultPanel.getRewardPanel.alpha = 0f;
        HideTips();
        StopAllCoroutines();
        theAccountInfoHUD.StopAllCoroutines();

        BuffManager.Instance.ClearAllLastTillBattleBuff();
        BattleManagerTriggerSkillManager.Instance.Clear();
        BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(BuffManager.Instance.activatedBuffList);

        bossAppearMarkAnimation.gameObject.SetActive(false);
        bossChargeSkillAnimation.gameObject.SetActive(false);
        bossWeakPointAnimation.gameObject.SetActive(false);
        specialEncounterMarkAnimation.gameObject.SetActive(false);

        avoidSuccessMarkAnimation.gameObject.SetActive(false);
        avoidFailedMarkAnimation.gameObject.SetActive(false);

        DOTManager.Instance.Clear();
        theBattleAreaManager.Clear();
        thePlayerHUD.theBuffDebuffDisplayPanel.Clear();
        theClickDamageEffectManager.Clear();
    }

    #region PlayerInput

    /// <summary>
    /// Click on one area of the skill battle. Damage is computed against that area's enemy with
    /// only the enemy-type bonus as a multiplier, and it is added straight to
    /// enemyBattleInfo.accumulatedDamage instead of to any HP pool. A click on an empty area is
    /// ignored.
    /// </summary>
    public void OnSkillVersionClick(int skillAreaNum)
    {
        if (IsPause() == false)
        {
            BaseBattleInfo target = skillBattleManager.skillEnemyInfos[skillAreaNum];
            if (target == null)
            {
                return;
            }

            float extraDMGMultiplier = 1;

            float typeBasedBonus = GetEnemyTypeBasedDMGBonus();


            // Turns the percentage into a factor: a bonus of 25 gives 1 + 25 / 100 = 1.25.
            extraDMGMultiplier *= 1 + typeBasedBonus / 100;

            bool isCritic = false;
            bool isParry = false;
            double plainDamage = BattleLogic.CalculateClickDamage(playerBattleInfo, target, out isCritic, out isParry, extraDMGMultiplier);

            RegisterClickExtraInfo();

            clickDamageList.Add(plainDamage);

            enemyBattleInfo.accumulatedDamage += plainDamage;

            skillBattleStopWatch.RegisterAClick();
            if (isCritic == true)
            {
                skillBattleStopWatch.RegisterACriticalClick();
                // Trigger type 2 fires on every critical click, here and in the normal click path.
                BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(2);
            }

            skillBattleManager.PlayerClick(skillAreaNum, isCritic);

            bool popUpEffect = true;

            if (popUpEffect == true)
            {
                if (isCritic == false)
                {
                    if (isParry)
                    {
                        theClickDamageEffectManager.PopUpAParryClickeDamage(plainDamage);
                    }
                    else
                    {
                        theClickDamageEffectManager.PopUpAClickDamage(plainDamage);
                    }
                }
                else
                {
                    theClickDamageEffectManager.PopUpACriticalClickDamage(plainDamage);
                }
                NGUITools.PlaySound(instance.clickEffectClip, 0.3f);
            }
        }
    }

    public void OnConfusingVersionClick()
    {
        if (IsPause() == false)
        {
            if (theBattleAreaManager.GetFloatingShieldIsActivated() == true)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Dispatches a click by encounter type. Types below 4 take click damage, type 4 (altar) grants
    /// its buff and ends the encounter, and type 5 (chest) ends it at once. An active floating
    /// shield swallows the click entirely.
    /// </summary>
    public void OnNormalVersionClick()
    {
        if (IsPause() == false)
        {
            if (theBattleAreaManager.GetFloatingShieldIsActivated() == true)
            {
                return;
            }
            if (enemyBattleInfo.type < 4)
            {
                OnNormalVersionClick(1, true, 1);
            }
            else if (enemyBattleInfo.type == 4)
            {
                int statusID;
                int buffLevel;
                int buffDuration;
                // Survivor altars and stage altars come from different config tables, but both
                // supply a status ID, a buff level and a duration.
                if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
                {
                    SurvivorConfigManager.SurvivorAltarConfig config
                    = SurvivorConfigManager.GetSurvivorTrialAltarConfig(enemyBattleInfo.enemyID);
                    statusID = config.statusID;
                    buffLevel = config.buffLevel;
                    buffDuration = config.buffDuration;
                }
                else
                {
                    MonsterConfigManager.AltarConfig config
                    = MonsterConfigManager.GetAltarConfig(enemyBattleInfo.enemyID);
                    statusID = config.statusID;
                    buffLevel = config.buffLevel;
                    buffDuration = config.buffDuration;
                }

                MonsterConfigManager.BuffConfig buffConfig
                = MonsterConfigManager.GetBuffConfig(statusID);

                // The config's bonus info is copied first, so the copy rather than the config's
                // own object goes to Multiply; a buff level of 3 scales the copy by 3.
                BonusBattleInfo buffBonusInfo = new BonusBattleInfo();
                buffBonusInfo.CopyFrom(buffConfig.buffBonusBattleInfo);
                buffBonusInfo = BonusBattleInfo.Multiply(buffBonusInfo, buffLevel);

                BuffManager.Instance.AddBuff(statusID,
                buffConfig.buffName,
                (float)buffDuration,
                buffBonusInfo);
                // The altar leaves through the normal death path, which plays the chest-style
                // death for type 4.
                OnEnemyDead();
            }
            else if (enemyBattleInfo.type == 5)
            {
                OnEnemyDead();
            }
        }
    }

    /// <summary>
    /// Computes one click's damage with buff and enemy-type multipliers, records it, and fires the
    /// critical trigger. It then runs either the goblin effects (stopwatch counts, gold popup,
    /// random chest drops) or the plain, parry or critical popup, and always plays the enemy's hit
    /// state.
    /// </summary>
    public void OnNormalVersionClick(int clickTimes, bool popUpEffect, float extraDMGMultiplier)
    {

        // The factors multiply together: a critical-area click's 2, a buff factor of 1.5 and a
        // type bonus of 20 give 2 × 1.5 × 1.2 = 3.6.
        extraDMGMultiplier *= (float)BuffManager.Instance.CheckBuffDealDMGMultiple();

        float typeBasedBonus = GetEnemyTypeBasedDMGBonus();

        extraDMGMultiplier *= 1 + typeBasedBonus / 100;

        bool isCritic = false;
        bool isParry = false;
        double plainDamage = BattleLogic.CalculateClickDamage(playerBattleInfo, enemyBattleInfo, out isCritic, out isParry, extraDMGMultiplier);
        // Recorded for every click, including those without a popup, so the reported timing and
        // position spreads cover all of them.
        RegisterClickExtraInfo();


        clickDamageList.Add(plainDamage);

        if (isCritic == true)
        {
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(2);
        }

        if (popUpEffect == true)
        {
            if (recentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
            {
                goblinBattleStopWatch.RegisterAClick();
                if (isCritic == true)
                {
                    goblinBattleStopWatch.RegisterACriticalClick();
                }
                theClickDamageEffectManager.PopUpAGoldClickDamage(plainDamage, isCritic);

                // A critical goblin click spawns a Gold_C figure within ±0.5 of the enemy at a
                // random yaw. The figure is then unparented so it stays where it landed, and it is
                // destroyed after 3 s.
                string heroName;
                GameObject heroGO;
                if (isCritic == true)
                {
                    heroName = "Gold_C";
                    heroGO = HelperTools.NewHero(heroName);

                    heroGO.transform.parent = theEnemyController.transform;

                    heroGO.transform.localPosition = new Vector3(0.5f - UnityEngine.Random.Range(0f, 1f), 0f, 0.5f - UnityEngine.Random.Range(0f, 1f));
                    heroGO.transform.localRotation = Quaternion.Euler(new Vector3(0f, UnityEngine.Random.Range(0f, 1f) * 360f, 0f));
                    heroGO.transform.parent = null;

                    heroGO.GetComponent<Animation>().Play("Move");
                    Destroy(heroGO, 3f);
                }

                // One goblin click in ten drops a chest (dropRandom below 0.1), and half of those
                // (below 0.05) are Chest_B. The drop lands 1 to 2.5 units to the left or right and
                // -1 to 2 units in depth, and stays in goblinBattleDropGOList until
                // Handle_End_Goblin opens it.
                float dropRandom = UnityEngine.Random.Range(0f, 1f);

                if (dropRandom < 0.1f)
                {
                    goblinBattleStopWatch.AddDropNum();

                    float magicX = UnityEngine.Random.Range(1f, 2.5f);
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        magicX = -magicX;
                    }

                    Vector3 dropPosition = new Vector3(magicX,
                        0f,
                    UnityEngine.Random.Range(-1f, 2f));

                    heroName = "Chest_A";
                    if (dropRandom < 0.05f)
                    {
                        heroName = "Chest_B";
                    }
                    heroGO = HelperTools.NewHero(heroName);

                    heroGO.transform.parent = null;
                    heroGO.transform.localPosition = dropPosition;

                    heroGO.transform.localRotation = Quaternion.Euler
                    (new Vector3(0f, UnityEngine.Random.Range(-0.2f, 0.2f) * 360f, 0f));

                    heroGO.GetComponent<Animation>().Play("Move");

                    goblinBattleDropGOList.Add(heroGO);
                }
            }
            else
            {
                if (recentBattleStageTypeCache == BattleStageType.LadderStage)
                {
                    ladderBattleStopWatch.RegisterAClick();
                }

                if (isCritic == false)
                {
                    if (isParry)
                    {
                        theClickDamageEffectManager.PopUpAParryClickeDamage(plainDamage);
                    }
                    else
                    {
                        theClickDamageEffectManager.PopUpAClickDamage(plainDamage);
                    }
                }
                else
                {
                    theClickDamageEffectManager.PopUpACriticalClickDamage(plainDamage);
                }
            }
            NGUITools.PlaySound(instance.clickEffectClip, 0.3f);
        }
        theEnemyController.SetEnemyState(EnemyState.Hit);
    }

    /// <summary>
    /// A click in the critical-hit area: a normal click with an extra multiplier of 2.
    /// </summary>
    public void OnCriticalHitVersionClick()
    {
        Debug.LogError("OnCriticalHitVersionClick");
        OnNormalVersionClick(1, true, 2);
    }

    /// <summary>
    /// Only the call that clears the last break point (restTimes reaching 0) switches the area to
    /// critical hit; earlier calls change nothing.
    /// </summary>
    public void OnInterruptionVersionClick(int restTimes)
    {
        if (restTimes == 0)
        {
            ChangeBattleAreaType(BattleAreaType.CriticalHit);
        }
    }

    #endregion


    #region RecordClickTimeAndPosInfo

    /// <summary>
    /// Appends the click's local time and the current UICamera touch position together, which keeps
    /// the two lists the same length.
    /// </summary>
    public void RegisterClickExtraInfo()
    {
        clickTimeList.Add(GameTimeManager.instance.Local_MS);
        clickPosList.Add(UICamera.currentTouch.pos);
    }

    /// <summary>
    /// Reduces the click records to two numbers kept for BuildBattleDetailInfo: the variance of the
    /// intervals between clicks in milliseconds, and the variance of click positions in squared
    /// pixels. With no clicks it returns early and the last computed values stay.
    /// </summary>
    public void ProcessClickExtraInfo()
    {
        if (clickTimeList.Count == 0 || clickPosList.Count == 0)
        {
            return;
        }

        string output = string.Empty;

        List<long> differenceList = new List<long>();
        for (int i = 0; i < clickTimeList.Count - 1; i++)
        {
            differenceList.Add(
            clickTimeList[i + 1] - clickTimeList[i]
            );
        }



        for (int i = 0; i < differenceList.Count; i++)
        {
            output += differenceList[i].ToString() + " ";
        }


        long sum = 0;
        for (int i = 0; i < differenceList.Count; i++)
        {
            sum += differenceList[i];
        }

        // Equal to the loop's total, because consecutive intervals add up to the last time minus
        // the first.
        sum = clickTimeList[clickTimeList.Count - 1] - clickTimeList[0];

        // Integer mean interval. Clicks at 0, 100 and 300 ms give intervals of 100 and 200, a span
        // of 300 and a mean of 150; the variance below is (50² + 50²) / 2 = 2500.
        long avg = sum / Mathf.Max(differenceList.Count, 1);

        long sqrSum = 0;
        for (int i = 0; i < differenceList.Count; i++)
        {
            sqrSum += (differenceList[i] - avg) * (differenceList[i] - avg);
        }

        long avgSqrSum = sqrSum / Mathf.Max(differenceList.Count, 1);

        avgSqrSumToShow = avgSqrSum;





        string clickX = string.Empty;
        string clickY = string.Empty;

        Vector2 clickPosAvg = Vector2.zero;

        for (int i = 0; i < clickPosList.Count; i++)
        {
            clickPosAvg += clickPosList[i];

            clickX += clickPosList[i].x + " ";
            clickY += clickPosList[i].y + " ";
        }



        // Mean squared distance from the centroid: clicks at (0,0) and (2,0) have centroid (1,0),
        // each lies 1 away, and the result is 1.
        Vector2 avgV2 = new Vector2(clickPosAvg.x / clickPosList.Count, clickPosAvg.y / clickPosList.Count);

        float sqrSumV2 = 0;
        for (int i = 0; i < clickPosList.Count; i++)
        {
            sqrSumV2 += (clickPosList[i] - avgV2).sqrMagnitude;
        }

        float avgSqrSumV2 = sqrSumV2 / clickPosList.Count;

        avgSqrSumV2ToShow = avgSqrSumV2;
    }

    /// <summary>
    /// Last computed click variances; BuildBattleDetailInfo copies them into the report.
    /// </summary>
    long avgSqrSumToShow = 0;
    float avgSqrSumV2ToShow = 0;

    #endregion

    #region SpecialAreaRelated

    /// <summary>
    /// Both overloads hide the boss HUD for avoid and interruption phases and show it for every
    /// other area type.
    /// </summary>
    public void ChangeBattleAreaType(BattleAreaType inputBattleAreaType, float duration, int avoidDifficulty)
    {
        theBossHUD.gameObject.SetActive(inputBattleAreaType != BattleAreaType.AvoidAttack && inputBattleAreaType != BattleAreaType.Interruption);
        theBattleAreaManager.SetBattleAreaType(inputBattleAreaType, duration, avoidDifficulty);
    }

    public void ChangeBattleAreaType(BattleAreaType inputBattleAreaType)
    {
        theBossHUD.gameObject.SetActive(inputBattleAreaType != BattleAreaType.AvoidAttack && inputBattleAreaType != BattleAreaType.Interruption);
        theBattleAreaManager.SetBattleAreaType(inputBattleAreaType);
    }

    /// <summary>
    /// Both callbacks are stored before the area switches, so whichever outcome the area manager
    /// reports through InterruptionSuccess or InterruptionFailed finds its handler.
    /// </summary>
    public void ChangeBattleAreaTypeToInterruption(float duration, int breakPointNum, int breakPointDifficulty,
    System.Action inputOnInterruptionSuccess, System.Action inputOnInterruptionFailed)
    {
        theBossHUD.gameObject.SetActive(false);
        OnInterruptionSuccess = inputOnInterruptionSuccess;
        OnInterruptionFailed = inputOnInterruptionFailed;
        theBattleAreaManager.SetBattleAreaTypeToInterruption(duration, breakPointNum, breakPointDifficulty);
    }

    public void ChangeBattleAreaTypeToCritical(float duration)
    {
        theBossHUD.gameObject.SetActive(true);
        theBattleAreaManager.SetBattleAreaTypeToCriticalHit(duration);
    }

    #endregion

    #region Pause
    /// <summary>
    /// True while any reason bit is set.
    /// </summary>
    public bool IsPause()
    {
        return pauseFlag > 0;
    }

    /// <summary>
    /// True only if this particular reason is among those set: after Pause(8), IsPause(8) is true
    /// and IsPause(16) is false.
    /// </summary>
    public bool IsPause(int pauseReason)
    {
        return (pauseFlag & pauseReason) != 0;
    }

    /// <summary>
    /// Setting a bit that is already set changes nothing, and Resume clears only the bits it is
    /// given.
    /// </summary>
    public void Pause(int pauseReason)
    {
        pauseFlag = pauseFlag | pauseReason;
    }

    public void Resume(int pauseReason)
    {
        pauseFlag = pauseFlag & (~pauseReason);
    }

    public void PauseForTutorial()
    {
        Pause(Tutorial);
    }

    public void ResumeFromTutorial()
    {
        Resume(Tutorial);
    }
    #endregion

    #region TriggerSkill

    private int GetBossRageLevelMultiple()
    {
        return 1;
    }

    /// <summary>
    /// Applies one enemy skill to the player. Skill 9999 first makes the enemy escape, and
    /// shield-break and dispel take effect at once. A skill with a charge time starts an avoidable
    /// attack, one with a continuous time starts an interruption phase with a DOT, and any other
    /// deals damage, adds debuffs and plays particles after the enemy's attack delay.
    /// </summary>
    public void TriggerEnemySkill(int skillId)
    {
        bool doCrit = false;
        bool doParry = false;

        MosASkillConfigManager.MonsterActiveSkillConfig targetSkill =
                                                    MosASkillConfigManager.GetMonsterActiveSkill(skillId);
        if (skillId == 9999)
        {
            Debug.LogError("TriggerEnemySkill SkillID = 9999");
            OnEnemyEscapedImpl();
        }

        if (targetSkill.breakShield)
        {
            BuffManager.Instance.ClearPlayerShield();
        }
        if (targetSkill.dispel)
        {
            AttributeChangeManager.PopUpStringLabel(LSCManager.GetLS(LSInfo.红驱散), instance.thePlayerHUD.theBuffDebuffDisplayPanel.buffDispelStringDisplayParentRoot);
            BuffManager.Instance.ClearAllBuff();
        }
        if (targetSkill.chargeTimeInMilliSeconds > 0)
        {
            TriggerEnemyAvoidableSkill(skillId);
        }
        else if (targetSkill.continuousTimeInMilliSecond > 0)
        {
            TriggerEnemyContinuousSkill(skillId);
        }
        else
        {
            float damageDelayTime = (enemyBattleInfo as EnemyBattleInfo).attackDamageDelayInSecond;
            // recentHP minus 10 is the cap used in the tutorial branches, so a tutorial hit never
            // kills: at 250 HP no tutorial hit deals more than 240.
            double dealAbleMaxHP = playerBattleInfo.recentHP - 10;



            double plainDamage = 0;

            if (skillId == 2001)
            {
                if (GameData.Instance.recentBossStageBrief.enemyID == 1)
                {
                    // Boss 1 with tutorial 5 available: the battle pauses for the tutorial and the
                    // hit is capped. ResumeFromTutorial is handed over as the callback that clears
                    // the Tutorial bit.
                    if (TutorialManager.Instance.CheckTutorial(5, true, ResumeFromTutorial))
                    {
                        PauseForTutorial();
                        plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);

                        DealDMGToPlayer(System.Math.Min(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), dealAbleMaxHP), damageDelayTime);
                        TutorialManager.Instance.DelayedTutorialStep(1.4f);
                    }
                    else
                    {
                        plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);
                        DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
                    }
                }
                else
                {
                    plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);
                    DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
                }
            }
            else if (skillId == 2011)
            {
                if (GameData.Instance.recentBossStageBrief.enemyID == 2)
                {
                    // Tutorial 9 runs only if the guide is not done, the player owns at least one
                    // weapon, none of them is above level 1, and a weapon of equipmentType 1 is
                    // equipped. Otherwise the guide is reported done and the hit is normal.
                    bool hasEquippedPrimaryWeapon = false;
                    bool isTutorialPreCheckOK = true;

                    {
                        if (GameData.Instance.playerInfo.Weapons.Weapons.Count == 0)
                        {
                            isTutorialPreCheckOK = false;
                        }

                        for (int i = 0; i < GameData.Instance.playerInfo.Weapons.Weapons.Count; i++)
                        {
                            if (GameData.Instance.playerInfo.Weapons.Weapons[i].LV > 1)
                            {
                                isTutorialPreCheckOK = false;
                            }
                        }


                        for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
                        {
                            if (GameData.Instance.playerInfo.equippedWeaponList[i].equipmentType == 1)
                            {
                                hasEquippedPrimaryWeapon = true;
                            }
                        }
                    }


                    if (!GameData.Instance.playerInfo.GuideList.Contains(9) && isTutorialPreCheckOK != false && hasEquippedPrimaryWeapon != false)
                    {
                        Debug.LogError("Tutorial9 正常触发");
                        TutorialManager.Instance.CheckTutorial(9, true, ResumeFromTutorial);
                        PauseForTutorial();
                        plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);

                        DealDMGToPlayer(System.Math.Min(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), dealAbleMaxHP), damageDelayTime);
                        TutorialManager.Instance.DelayedTutorialStep(2.1f);
                    }
                    else
                    {
                        Debug.LogError("Tutorial9 已触发 或者身上装备已升级 所以略过教程9");
                        NetSender.instance.SEND_GUIDE_DONE(9);

                        plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);
                        DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
                    }
                }
                else
                {
                    plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);
                    DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
                }
            }
            else if (skillId == 2021)
            {
                // Unless a weapon of equipmentType 6 is equipped, this skill's damage is set to
                // the player's whole current HP before the rage multiplier. At a multiplier of 1
                // or more that is lethal, unless a shield or receive multiplier reduces it.
                bool havePrimaryWeapon = false;
                for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
                {
                    if (GameData.Instance.playerInfo.equippedWeaponList[i].equipmentType == 6)
                    {
                        havePrimaryWeapon = true;
                    }
                }

                if (havePrimaryWeapon == false)
                {
                    plainDamage = playerBattleInfo.recentHP;
                    DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
                }
                else
                {
                    plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);
                    DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
                }
            }
            else
            {
                plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry);
                DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), damageDelayTime);
            }

            // A parried enemy hit fires trigger type 3.
            if (doParry == true)
            {
                BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(3);
            }

            // The attack animation plays only for skills whose damage multiplier is above 0.
            if (targetSkill.damageMultiplier > 0)
            {
                theEnemyController.SetEnemyState(EnemyState.Attack);
            }

            // Some skills also raise floating shields, which block the player's clicks and
            // DealDMGToEnemy while they are active.
            if (targetSkill.floatingShieldNum > 0)
            {
                theBattleAreaManager.CreateShieldOnNormalBattleArea(targetSkill.floatingShieldNum, targetSkill.floatingShieldCapacity);
            }

            // Debuffs and particles wait for the same attack delay as the damage, so all three
            // land together.
            StartCoroutine(DelayedAddLastTillBattleEndDebuffOnPlayer(targetSkill.ID, damageDelayTime));

            StartCoroutine(DelayedPlaySkillParticle(skillId, damageDelayTime));
        }
    }

    /// <summary>
    /// One DOT tick: skill damage with the final true argument passed to CalculateSkillDamage, rage
    /// scaling, then debuffs and particles with no attack delay; the damage coroutine still yields
    /// once before it applies.
    /// </summary>
    public void DOTTriggerEnemySkill(int skillID)
    {
        MosASkillConfigManager.MonsterActiveSkillConfig targetSkill =
                                                    MosASkillConfigManager.GetMonsterActiveSkill(skillID);

        bool doCrit = false;
        bool doParry = false;
        double plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry, true);

        DealDMGToPlayer(plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage(), 0f);

        StartCoroutine(DelayedAddLastTillBattleEndDebuffOnPlayer(targetSkill.ID, 0));
        StartCoroutine(DelayedPlaySkillParticle(skillID, 0));
    }

    /// <summary>
    /// Opens the avoid window. It shows the charge mark, computes the damage once now and caches
    /// both outcomes: a base of 1000 with avoidDamageReduction 0.8 and rage 1.5 gives 300 on
    /// success and 1500 on failure. The window lasts chargeTimeInMilliSeconds / 1000 s at the
    /// skill's avoid difficulty plus any extra from buffs.
    /// </summary>
    private void TriggerEnemyAvoidableSkill(int skillId)
    {
        bossChargeSkillAnimation.gameObject.SetActive(true);
        bossChargeSkillAnimation.Play();

        MosASkillConfigManager.MonsterActiveSkillConfig targetSkill =
                                                    MosASkillConfigManager.GetMonsterActiveSkill(skillId);

        bool doCrit = false;
        bool doParry = false;
        double plainDamage = BattleLogic.Instance.CalculateSkillDamage(enemyBattleInfo, playerBattleInfo, targetSkill, out doCrit, out doParry, true);

        avoidAttackSuccessDamageCache = plainDamage * (1 - targetSkill.avoidDamageReduction) * theBattleManagerBossRageManager.GetRageMultiplierForDamage();



        avoidAttackFailedDamageCache = plainDamage * theBattleManagerBossRageManager.GetRageMultiplierForDamage();
        // Kept so the outcome handlers can add this skill's debuffs and play its particles later.
        avoidAttackSkillIDCache = skillId;

        int typeBasedBonus = BuffManager.Instance.GetExtraAvoidDifficulty();

        theEnemyController.SetEnemyState(EnemyState.Charge);
        EnterAvoidAttackBattleType(targetSkill.chargeTimeInMilliSeconds / 1000.0f,
        typeBasedBonus + targetSkill.avoidDifficulty,
         OnAvoidAttackSuccessImpl,
        OnAvoidAttackFailedImpl);
    }


    /// <summary>
    /// Puts the enemy in its skill state, starts the skill's DOT and opens an interruption phase.
    /// The weak point time stored here becomes the length of the critical window if the
    /// interruption succeeds.
    /// </summary>
    private void TriggerEnemyContinuousSkill(int skillID)
    {
        MosASkillConfigManager.MonsterActiveSkillConfig targetSkill =
                                                    MosASkillConfigManager.GetMonsterActiveSkill(skillID);
        theEnemyController.SetEnemyState(EnemyState.Skill);
        criticalVersionTime = targetSkill.weakPointTimeInMilliSecond;
        DOTManager.Instance.AddDOT(skillID);
        ChangeBattleAreaTypeToInterruption(targetSkill.continuousTimeInMilliSecond,
        targetSkill.breakPointNum, targetSkill.breakDifficulty,
        OnInterruptionSuccessImpl, OnInterruptionFailedImpl);
    }

    private void PlaySkillParticle(int skillId)
    {
        StartCoroutine(DelayedPlaySkillParticle(skillId, 0));
    }

    /// <summary>
    /// After the delay, plays a skill's configured particles; a skillID below 0 in the loaded
    /// config means nothing was found. Action particles always play. If Orbs.particle is not the
    /// text "null", an orb projectile starts at the enemy and receives the whole config; otherwise
    /// the hit particles play at once.
    /// </summary>
    private IEnumerator DelayedPlaySkillParticle(int skillId, float inputTime)
    {
        yield return new WaitForSeconds(inputTime);
        SkillParticleConfigManager.SKILL_PARTICLE skillParticle = SkillParticleConfigManager.LoadSkillParticle(skillId);

        if (skillParticle.skillID >= 0)
        {
            for (int i = 0; i < skillParticle.ActionParticleList.Count; i++)
            {
                PlaySingleParticle(skillParticle.ActionParticleList[i]);
            }

            if (skillParticle.Orbs.particle != "null")
            {
                GameObject orb = HelperTools.NewSkillParticle(skillParticle.Orbs.particle);
                SetLayer(orb, 11);
                orb.transform.position = TranslateUIPositionToWorld(theEnemyController.enemyCharacher.transform.position);
                SkillProjectile skillProjectile = orb.AddComponent<SkillProjectile>();
                skillProjectile.Init(skillId, skillParticle, theEnemyController.bossCharacterController.transform);
            }
            else
            {
                for (int k = 0; k < skillParticle.HitParticleList.Count; k++)
                {
                    PlaySingleParticle(skillParticle.HitParticleList[k]);
                }
            }
        }
        else
        {
            Debug.LogWarning("NotFind Related SkillConfig skillId = " + skillId);
        }
    }

    /// <summary>
    /// Routes one particle by its socket name. Names starting with Fx are delayed and attached to a
    /// socket on the enemy, or on the mid camera anchor when the enemy has no animation component.
    /// Camera and MainCamera... names go to the click effect manager as screen effects, and all
    /// others are logged and skipped.
    /// </summary>
    public void PlaySingleParticle(SkillParticleConfigManager.PARTICLE_DATA data)
    {
        if (data.socketName.StartsWith("Fx"))
        {
            PlayParticleInfo tempPPI = new PlayParticleInfo();
            tempPPI.pd = data;

            if (theEnemyController.bossCharacterController != null)
                tempPPI.selfTransform = theEnemyController.bossCharacterController.transform.parent.transform;
            else
                tempPPI.selfTransform = mainCameraEffectTargetMid.transform;
            // Started by name. Clear's StopAllCoroutines still cancels particles that have not
            // started yet.
            StartCoroutine("WaitStartParticle", tempPPI);

        }
        else if (data.socketName == "Camera"
        || data.socketName.StartsWith("MainCamera")
        )
        {
            Instance.theClickDamageEffectManager.CreateSkillParticle(data.particle, data.duration);
        }
        else
        {
            Debug.LogError("skillParticle.HitParticleList[i].socketName = " + data.socketName);
            Debug.LogWarning("HitParticleList not Start With Fx will be skipped");
        }
    }

    /// <summary>
    /// Waits for the particle's start time, then spawns it at the named child socket. An attached
    /// particle takes the configured offset and rotation under the socket, is detached, moved from
    /// the UI camera's space into the main camera's, and put on layer 11. An unattached one goes to
    /// the socket plus the offset turned by the owner's rotation. Both are destroyed after their
    /// duration.
    /// </summary>
    IEnumerator WaitStartParticle(PlayParticleInfo ppi)
    {
        yield return new WaitForSeconds(ppi.pd.time);


        Transform tf = HelperTools.FindChildTransform(ppi.selfTransform, ppi.pd.socketName);
        ppi.go = HelperTools.NewSkillParticle(ppi.pd.particle);

        if (ppi.pd.attach)
        {
            ppi.go.transform.parent = tf;
            ppi.go.transform.localPosition = ppi.pd.offset;
            ppi.go.transform.localEulerAngles = ppi.pd.rotation;
            ppi.go.transform.parent = null;
            ppi.go.transform.position = TranslateUIPositionToWorld(ppi.go.transform.position);
            SetLayer(ppi.go, 11);
        }
        else
        {
            ppi.go.transform.position = tf.position + ppi.selfTransform.rotation * ppi.pd.offset;
        }
        StartCoroutine("WaitStopParticle", ppi);
    }

    IEnumerator WaitStopParticle(PlayParticleInfo pi)
    {
        yield return new WaitForSeconds(pi.pd.duration);
        Destroy(pi.go);
    }

    /// <summary>
    /// Finds the screen spot where the UI camera sees this point, then returns the point 10 units
    /// along the main camera's ray through that same spot.
    /// </summary>
    Vector3 TranslateUIPositionToWorld(Vector3 UIPos)
    {
        Vector3 ttp = UICamera.mainCamera.WorldToScreenPoint(UIPos);
        Ray miniRay = Camera.main.ScreenPointToRay(ttp);
        return miniRay.origin + miniRay.direction * 10;
    }

    /// <summary>
    /// Holds one particle's config, the transform its socket is searched under, and the spawned
    /// object, so the stop coroutine can destroy it.
    /// </summary>
    public class PlayParticleInfo
    {
        public SkillParticleConfigManager.PARTICLE_DATA pd;
        public Transform selfTransform;
        public GameObject go;
    }

    /// <summary>
    /// Manual skill use, which counts as not triggered by another trigger.
    /// </summary>
    public void TriggerSkill(int retinueID, int skillId, bool isAdvance)
    {
        TriggerSkill(retinueID, skillId, isAdvance, false);
    }

    /// <summary>
    /// For manual casts only, fires trigger type 7 and records the use; a skill fired by a trigger
    /// does neither, so it cannot set off type 7 again. Every cast plays particles, applies the
    /// skill, and spends one charge from each skill info entry with the same ID.
    /// </summary>
    public void TriggerSkill(int retinueID, int skillId, bool isAdvance, bool triggerByTrigger)
    {
        PlaySkillParticle(skillId);

        if (triggerByTrigger == false)
        {
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(7);
        }

        if (triggerByTrigger == false)
        {
            skillUseInfoList.Add(new SkillUseInfo(skillId, GameTimeManager.instance.Local_MS, isAdvance));
        }

        BattleManagerPlayerSkillProcessor.ProcessPVESkill(retinueID, skillId, isAdvance);

        for (int i = 0; i < playerBattleInfo.playerSkillInfoList.Count; i++)
        {
            if (playerBattleInfo.playerSkillInfoList[i].skillID == skillId)
            {
                playerBattleInfo.playerSkillInfoList[i].chargeTimes--;
            }
        }
    }
    #endregion

    #region ForServerCallback
    /// <summary>
    /// The server acknowledged a finished normal-stage encounter. Clearing waitingServerConfirm
    /// lets the next enemy spawn, either from Update or from OnTrackRouteToNextNode. A first-time
    /// stage completion sets WaitForStageCompleteEffect for the completion effect and boss-appear
    /// mark; otherwise a special-encounter mark plays when the next enemy's type is above 1.
    /// </summary>
    public void OnServerStageStepResponse(bool isFirstTimeToCompleteStage)
    {
        waitingServerConfirm = false;
        if (isFirstTimeToCompleteStage == true)
        {
            Debug.LogError("Pause(WaitForStageCompleteEffect");
            Pause(WaitForStageCompleteEffect);
        }

        theAccountInfoHUD.ApplyPlayerInfo(GameData.Instance.playerInfo, true);
        theAccountInfoHUD.UpdateProgressBar(false);
        if (isFirstTimeToCompleteStage == true)
        {
            theAccountInfoHUD.PlayStageCompleteEffect();
            bossAppearMarkAnimation.gameObject.SetActive(true);
            bossAppearMarkAnimation.Play();
        }
        else
        {
            // The death path has already advanced and wrapped recentFightingEnemyID, so this reads
            // the upcoming encounter.
            int nextEnemyType = GameData.Instance.recentNormalStageBrief.normalStageDetailList[
GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].type;
            if (nextEnemyType > 1)
            {
                Debug.LogError("nextEnemyType = " + nextEnemyType);
                specialEncounterMarkAnimation.gameObject.SetActive(true);
                specialEncounterMarkAnimation.GetComponent<Animation>().Play();
            }
        }





    }
    #endregion



    #region DealDMG

    /// <summary>
    /// Applies damage such as the per-frame DPS share to the enemy. Nothing gets through while a
    /// floating shield is up. An enemy carrying skill 10002 takes 30% less, and then the buff deal
    /// multiplier and enemy-type bonus apply: 1000 with skill 10002, buff 1.2 and bonus 50 becomes
    /// 1000 × 0.7 × 1.2 × 1.5 = 1260. Returns the amount BattleLogic reports as dealt.
    /// </summary>
    public double DealDMGToEnemy(double plainDamage)
    {
        if (theBattleAreaManager.GetFloatingShieldIsActivated() == true)
        {
            return 0;
        }

        bool hasProtectRelic = (Instance.enemyBattleInfo as EnemyBattleInfo).skillIDList.Contains(10002);
        if (hasProtectRelic == true)
        {
            plainDamage *= 0.7;
        }

        plainDamage *= BuffManager.Instance.CheckBuffDealDMGMultiple();

        float typeBasedBonus = GetEnemyTypeBasedDMGBonus();

        plainDamage *= 1 + typeBasedBonus / 100;

        double dealDamage = BattleLogic.DealDamageToTarget(enemyBattleInfo, plainDamage);

        return dealDamage;
    }

    /// <summary>
    ///根据怪物的种类和boss战类型 计算玩家输出的倍率
    /// </summary>
    /// <returns>0-100,后面会换算成倍率的</returns>
    public float GetEnemyTypeBasedDMGBonus()
    {
        // Ladder, secret place, boss and D-mode stages use the plain against-boss bonus.
        // Preaching, wanted and guild boss stages combine it multiplicatively with a mode bonus
        // and convert back to a percentage: boss 20 and preaching 50 give 1.2 × 1.5 = 1.8,
        // returned as 80.
        if (RecentBattleStageTypeCache == BattleStageType.LadderStage
        || RecentBattleStageTypeCache == BattleStageType.SecretPlace
        || RecentBattleStageTypeCache == BattleStageType.BossStage
        || RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
        {
            return playerBattleInfo.damagePercentageUpAgainstBoss;
        }
        else if (RecentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            float temp = (1 + playerBattleInfo.damagePercentageUpAgainstBoss / 100) * (1 + GameData.Instance.preachingBattleExtraBuffValue / 100f);
            return (temp - 1) * 100;
        }
        else if (RecentBattleStageTypeCache == BattleStageType.WantedStage)
        {
            float temp_wanted = (1 + playerBattleInfo.damagePercentageUpAgainstBoss / 100) * (1 + playerBattleInfo.damagePercentageUpAgainstWantedBoss / 100);
            // Wanted battles of battleType 3 multiply the combined factor by 100. With both
            // bonuses at 0 the factor 1 becomes 100 and the method returns 9900, which callers
            // turn into 1 + 9900 / 100 = 100 times damage.
            if (GameData.Instance.wantedBattleBegin != null && GameData.Instance.wantedBattleBegin.battleType == 3)
            {
                temp_wanted *= 100;
            }
            return (temp_wanted - 1) * 100;
        }
        else if (RecentBattleStageTypeCache == BattleStageType.GuildBoss)
        {
            float temp = (1 + playerBattleInfo.damagePercentageUpAgainstBoss / 100) * (1 + playerBattleInfo.damagePercentageUpAgainstGuildBoss / 100);
            return (temp - 1) * 100;
        }
        else if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            // Normal stages: type 0 uses the zako bonus and types 1 to 3 the elite bonus, while
            // altars and chests fall through to 0.
            if (enemyBattleInfo.type == 0)
            {
                return playerBattleInfo.damagePercentageUpAgainstZako;
            }
            else if (enemyBattleInfo.type >= 1 && enemyBattleInfo.type <= 3)
            {
                return playerBattleInfo.damagePercentageUpAgainstElite;
            }
        }
        else if (recentBattleStageTypeCache == BattleStageType.SkillBattle)
        {
            // Skill battle area enemies count as zako for the bonus.
            return playerBattleInfo.damagePercentageUpAgainstZako;
        }

        return 0;
    }

    /// <summary>
    ///根据怪物的种类和boss战类型 计算玩家承受伤害减少
    /// </summary>
    /// <returns>0-100,后面会换算成倍率的</returns>
    public float GetEnemyTypeBasedDMGReductionBonus()
    {
        // A percentage on the same scale as the damage bonus. All seven boss-type modes get the
        // against-boss value, normal-stage elites of types 1 to 3 get the elite value, and
        // everything else gets 0.
        if (RecentBattleStageTypeCache == BattleStageType.LadderStage
        || RecentBattleStageTypeCache == BattleStageType.SecretPlace
        || RecentBattleStageTypeCache == BattleStageType.BossStage
        || RecentBattleStageTypeCache == BattleStageType.DModeBossStage
        || RecentBattleStageTypeCache == BattleStageType.WantedStage
        || RecentBattleStageTypeCache == BattleStageType.GuildBoss
        || RecentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            return playerBattleInfo.damageReductionAndParryDamagePercentageUpAgainstBoss;
        }
        else if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            if (enemyBattleInfo.type >= 1 && enemyBattleInfo.type <= 3)
            {
                return playerBattleInfo.damageReductionAndParryDamagePercentageUpAgainstElite;
            }
        }

        return 0;
    }

    /// <summary>
    /// Lets debuffs land together with a delayed hit.
    /// </summary>
    private IEnumerator DelayedAddLastTillBattleEndDebuffOnPlayer(int skillID, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        AddLastTillBattleEndDebuffOnPlayer(skillID);
    }

    /// <summary>
    /// Adds every debuff the skill lists. Buffs with attributeType below 100 get their bonus info
    /// scaled by debuffMult; higher types receive debuffMult itself as their value. Buff 21001 also
    /// applies seal power for the skill.
    /// </summary>
    private void AddLastTillBattleEndDebuffOnPlayer(int skillID)
    {
        MosASkillConfigManager.MonsterActiveSkillConfig targetSkillConfig = MosASkillConfigManager.GetMonsterActiveSkill(skillID);
        for (int i = 0; i < targetSkillConfig.debuffList.Count; i++)
        {
            MonsterConfigManager.BuffConfig buffConfig =
            MonsterConfigManager.GetBuffConfig(targetSkillConfig.debuffList[i].debuffID);
            if (buffConfig.attributeType < 100)
            {
                BuffManager.Instance.AddBuff(buffConfig.buffID,
                buffConfig.buffName,
                (float)targetSkillConfig.debuffList[i].debuffDuration,
                BonusBattleInfo.Multiply(buffConfig.buffBonusBattleInfo,
                targetSkillConfig.debuffList[i].debuffMult));
            }
            else
            {
                BuffManager.Instance.AddBuff(buffConfig.buffID,
                buffConfig.buffName,
                (float)targetSkillConfig.debuffList[i].debuffDuration,
                (double)targetSkillConfig.debuffList[i].debuffMult);
                if (buffConfig.buffID == 21001)
                {
                    Instance.theSealManager.ApplySealPower(skillID, 500);
                }
            }
        }
    }

    /// <summary>
    /// Delayed form used for enemy attacks. The coroutine applies the damage only if the enemy
    /// still exists and is not dead when the delay ends, so a hit in flight when the boss dies is
    /// dropped.
    /// </summary>
    public void DealDMGToPlayer(double plainDamage, float waitTime)
    {
        StartCoroutine(DelayedDealDMGToPlayer(plainDamage, waitTime));
    }

    /// <summary>
    /// Immediate form, with the popup and on-hit trigger enabled.
    /// </summary>
    public void DealDMGToPlayer(double plainDamage)
    {
        DealDMGToPlayer(plainDamage, false);
    }

    /// <summary>
    /// Immediate damage. Values at or below 0 are ignored; the rest get the receive multiplier, the
    /// player shield absorbs what it can, and the remainder is dealt. The red popup shows only for
    /// hits above 1 when not skipped. Trigger type 4 fires when HP ends below a quarter, and type 5
    /// fires unless skipped. Death is checked last, then the HUD updates.
    /// </summary>
    public void DealDMGToPlayer(double plainDamage, bool skipHitTrigger)
    {
        if (plainDamage <= 0)
        {
            return;
        }

        double buffReceiveDMGMultiplier = BuffManager.Instance.CheckBuffReceiveDMGMultiple();
        plainDamage *= buffReceiveDMGMultiplier;

        plainDamage = BuffManager.Instance.DealDMGToPlayerShield(plainDamage);

        BattleLogic.DealDamageToTarget(playerBattleInfo, plainDamage);

        if (skipHitTrigger == false && plainDamage > 1)
        {
            AttributeChangeManager.PopUpStringLabel("[FF0000]-" +
            HelperTools.TranslateDoubleToGString(plainDamage), thePlayerHUD.playerHPLabel.gameObject);
        }

        // Fires on every hit while HP is under 25%, not only when crossing that line: at a max HP
        // of 1000, 240 left fires it.
        if (playerBattleInfo.recentHP < playerBattleInfo.HP * 0.25)
        {
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(4);
        }

        if (skipHitTrigger == false)
        {
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(5);
        }

        CheckPlayerDead();

        thePlayerHUD.ApplyInfo(playerBattleInfo.recentHP);
    }

    /// <summary>
    /// A self-inflicted cost that never kills. HP drops only when it is strictly larger than the
    /// damage, and it is floored at 1: at 50 HP, 80 damage changes nothing, and 49.5 damage leaves
    /// 0.5, which is raised to 1. No shield, multiplier, popup or on-hit trigger applies.
    /// </summary>
    public void DealSarcrificeDMGToPlayer(double plainDamage)
    {
        if (plainDamage <= 0)
        {
            return;
        }

        if (playerBattleInfo.recentHP > 0)
        {
            if (playerBattleInfo.recentHP > plainDamage)
            {
                playerBattleInfo.recentHP -= plainDamage;
            }
            if (playerBattleInfo.recentHP < 1)
            {
                playerBattleInfo.recentHP = 1;
            }
        }

        if (playerBattleInfo.recentHP < playerBattleInfo.HP * 0.25)
        {
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(4);
        }

        CheckPlayerDead();

        thePlayerHUD.ApplyInfo(playerBattleInfo.recentHP);
    }

    /// <summary>
    /// Unlike the immediate form, the shield absorbs the raw amount and the receive multiplier
    /// scales only what passes through; the popup and on-hit trigger always run here.
    /// </summary>
    private IEnumerator DelayedDealDMGToPlayer(double plainDamage, float inputDelayedTime)
    {
        yield return new WaitForSeconds(inputDelayedTime);

        if (theEnemyController != null && theEnemyController.bossCharacterController != null &&
        theEnemyController.RecentEnemyState != EnemyState.Dead)
        {
            double buffReceiveDMGMultiplier = BuffManager.Instance.CheckBuffReceiveDMGMultiple();
            plainDamage = BuffManager.Instance.DealDMGToPlayerShield(plainDamage);

            BattleLogic.DealDamageToTarget(playerBattleInfo, plainDamage * buffReceiveDMGMultiplier);

            AttributeChangeManager.PopUpStringLabel("[FF0000]-" +
            HelperTools.TranslateDoubleToGString(plainDamage * buffReceiveDMGMultiplier), thePlayerHUD.playerHPLabel.gameObject);

            if (playerBattleInfo.recentHP < playerBattleInfo.HP * 0.25)
            {
                BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(4);
            }

            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(5);

            CheckPlayerDead();

            thePlayerHUD.ApplyInfo(playerBattleInfo.recentHP);
        }
    }
    #endregion

    #region HealPlayer

    /// <summary>
    /// Ignores values at or below 0. The green popup shows the requested amount, and BattleLogic
    /// performs the heal itself.
    /// </summary>
    public void HealPlayer(double plainValue)
    {
        if (plainValue <= 0)
        {
            return;
        }

        AttributeChangeManager.PopUpStringLabel("[00FF00]+" +
        HelperTools.TranslateDoubleToGString(plainValue), thePlayerHUD.playerHPLabel.gameObject);

        BattleLogic.HealTarget(playerBattleInfo, plainValue);

        thePlayerHUD.ApplyInfo(playerBattleInfo.recentHP);
    }
    #endregion


    #region ForBossBattle

    #region AvoidAttackRelated
    /// <summary>
    /// Switches the area to AvoidAttack for the charge time, then stores the two outcome handlers
    /// that AvoidAttackSuccess and AvoidAttackFailed invoke.
    /// </summary>
    private void EnterAvoidAttackBattleType(float duration, int avoidDifficulty,
    System.Action inputOnAvoidAttackSuccess, System.Action inputOnAvoidAttackFailed)
    {
        ChangeBattleAreaType(BattleAreaType.AvoidAttack, duration, avoidDifficulty);
        OnAvoidAttackSuccess = inputOnAvoidAttackSuccess;
        OnAvoidAttackFailed = inputOnAvoidAttackFailed;
    }

    /// <summary>
    /// Each handler is invoked at most once per avoid window, because its public entry point nulls
    /// it after calling it.
    /// </summary>
    System.Action OnAvoidAttackSuccess;
    System.Action OnAvoidAttackFailed;

    int avoidAttackSkillIDCache = 0;
    double avoidAttackSuccessDamageCache = 0;
    double avoidAttackFailedDamageCache = 0;

    /// <summary>
    /// The player dodged. The enemy plays Trick with its trick damage delay if it has that clip,
    /// otherwise Attack with the attack delay. The area returns to Normal, the camera shakes, and
    /// the reduced cached damage and the particles land after the delay. Success adds no debuffs.
    /// </summary>
    private void OnAvoidAttackSuccessImpl()
    {
        avoidSuccessMarkAnimation.gameObject.SetActive(true);
        avoidSuccessMarkAnimation.Play();

        AnimationClip clip = theEnemyController.bossCharacterController.GetClip("Trick");
        float playerAttackDelayTime = 0;
        if (clip != null)
        {
            playerAttackDelayTime = (enemyBattleInfo as EnemyBattleInfo).trickDamageDelayInSecond;
            theEnemyController.SetEnemyState(EnemyState.Trick);
        }
        else
        {
            playerAttackDelayTime = (enemyBattleInfo as EnemyBattleInfo).attackDamageDelayInSecond;
            theEnemyController.SetEnemyState(EnemyState.Attack);
        }

        ChangeBattleAreaType(BattleAreaType.Normal);

        ShakeCamera.AttachShakeCamera(0.5f, 5);

        // A skill that avoiding reduces to 0 damage skips both the damage and the particles.
        if (avoidAttackSuccessDamageCache > 0)
        {
            DealDMGToPlayer(avoidAttackSuccessDamageCache, playerAttackDelayTime);

            StartCoroutine(DelayedPlaySkillParticle(avoidAttackSkillIDCache, playerAttackDelayTime));
        }
    }

    /// <summary>
    /// The player failed to dodge. Same sequence with a different camera shake, the full cached
    /// damage, and the skill's debuffs after the delay.
    /// </summary>
    private void OnAvoidAttackFailedImpl()
    {
        avoidFailedMarkAnimation.gameObject.SetActive(true);
        avoidFailedMarkAnimation.Play();

        Debug.LogWarning("OnAvoidAttackFailedImpl");
        AnimationClip clip = theEnemyController.bossCharacterController.GetClip("Trick");
        float playerAttackDelayTime = 0;
        if (clip != null)
        {
            playerAttackDelayTime = (enemyBattleInfo as EnemyBattleInfo).trickDamageDelayInSecond;
            theEnemyController.SetEnemyState(EnemyState.Trick);
        }
        else
        {
            playerAttackDelayTime = (enemyBattleInfo as EnemyBattleInfo).attackDamageDelayInSecond;
            theEnemyController.SetEnemyState(EnemyState.Attack);
        }
        ChangeBattleAreaType(BattleAreaType.Normal);

        ShakeCamera.AttachShakeCamera(1, 50);

        DealDMGToPlayer(avoidAttackFailedDamageCache, playerAttackDelayTime);

        StartCoroutine(DelayedAddLastTillBattleEndDebuffOnPlayer(avoidAttackSkillIDCache, playerAttackDelayTime));

        StartCoroutine(DelayedPlaySkillParticle(avoidAttackSkillIDCache, playerAttackDelayTime));
    }

    public void AvoidAttackSuccess()
    {
        if (OnAvoidAttackSuccess != null)
        {
            Debug.Log("OnAvoidAttackSuccess != null");
            OnAvoidAttackSuccess();
            OnAvoidAttackSuccess = null;
        }
    }

    public void AvoidAttackFailed()
    {
        if (OnAvoidAttackFailed != null)
        {
            Debug.Log("OnAvoidAttackFailed != null");
            OnAvoidAttackFailed();
            OnAvoidAttackFailed = null;
        }
    }
    #endregion

    #region InterruptionRelated
    /// <summary>
    /// The critical window length taken from the last continuous skill's weak point time.
    /// </summary>
    float criticalVersionTime = 0;

    /// <summary>
    /// The interruption succeeded: the weak point mark plays, the enemy idles, the critical window
    /// opens, and the skill's DOT stops.
    /// </summary>
    private void OnInterruptionSuccessImpl()
    {
        Debug.LogError("OnInterruptionSuccessImpl called");
        bossWeakPointAnimation.gameObject.SetActive(true);
        bossWeakPointAnimation.Play();

        theEnemyController.SetEnemyState(EnemyState.Idle);
        ChangeBattleAreaTypeToCritical(criticalVersionTime);
        DOTManager.Instance.Clear();
    }

    /// <summary>
    /// The interruption failed: the enemy idles and the area returns to Normal; the DOT also stops
    /// on this path.
    /// </summary>
    private void OnInterruptionFailedImpl()
    {
        theEnemyController.SetEnemyState(EnemyState.Idle);
        ChangeBattleAreaType(BattleAreaType.Normal);
        DOTManager.Instance.Clear();
    }

    System.Action OnInterruptionSuccess;
    System.Action OnInterruptionFailed;
    public void InterruptionSuccess()
    {
        if (OnInterruptionSuccess != null)
        {
            OnInterruptionSuccess();
            OnInterruptionSuccess = null;
        }
    }

    public void InterruptionFailed()
    {
        if (OnInterruptionFailed != null)
        {
            OnInterruptionFailed();
            OnInterruptionFailed = null;
        }
    }

    /// <summary>
    /// The critical window ran out without further effect, so the enemy idles and the area returns
    /// to Normal.
    /// </summary>
    public void CriticalClickTimeOut()
    {
        theEnemyController.SetEnemyState(EnemyState.Idle);
        ChangeBattleAreaType(BattleAreaType.Normal);
    }
    #endregion

    #region OnCountToZero
    /// <summary>
    /// End of the goblin timer. The end time is frozen and a result box pauses the battle;
    /// confirming the box sends the result.
    /// </summary>
    public void OnGoblinBattleCountToZero()
    {
        Debug.LogWarning("OnGoblinBattleCountToZero called");
        Pause(PopUpPause);
        endServerTime = GameTimeManager.instance.Local_MS;
        PopUpSingelBtnMessageBox(
        LSCManager.GetLS(LSInfo.战斗结果),
         string.Format(LSCManager.GetLS(LSInfo.恭喜您在石川五右卫门宝库获得了_的小判), HelperTools.TranslateDoubleToGString(enemyBattleInfo.accumulatedDamage)),
        OnGoblinBattleSendEndGoblinPopUpConfirmed
        );
    }

    /// <summary>
    /// Swaps PopUpPause for NoReasonPause, which nothing in this class clears before
    /// InitBattleInfo, so the battle stays frozen while the server handles the end message.
    /// </summary>
    private void OnGoblinBattleSendEndGoblinPopUpConfirmed()
    {
        Debug.LogWarning("OnGoblinBattleSendEndGoblinPopUpConfirmed called");
        Resume(PopUpPause);
        Pause(NoReasonPause);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndGoblin(enemyBattleInfo.accumulatedDamage,
        goblinBattleStopWatch.GetClickTimes(), goblinBattleStopWatch.GetDropNum(),
        BuildBattleDetailInfo(4, 1));

        SendEndBattleSkillInfo(4);
    }

    /// <summary>
    /// Reached when the ladder timer runs out, on death through the game over panel, or from the
    /// home button; all three end with the same result box.
    /// </summary>
    public void OnLadderBattleCountToZero()
    {
        Debug.LogWarning("OnLadderBattleCountToZero called");
        Pause(PopUpPause);
        endServerTime = GameTimeManager.instance.Local_MS;
        PopUpSingelBtnMessageBox(
        LSCManager.GetLS(LSInfo.战斗结果),
         string.Format(LSCManager.GetLS(LSInfo.恭喜您在此次伤害天梯战斗中打出了_的伤害), HelperTools.TranslateDoubleToGString(enemyBattleInfo.accumulatedDamage)),
        OnLadderBattleSendEndLadderPopUpConfirmed
        );
    }

    /// <summary>
    /// Shows the game over panel with OnSurvivorBattleFailPopUp as its final callback.
    /// </summary>
    public void OnSurvivorTrialFail()
    {
        theGameOverPanel.Show
        (false,
         false, false, true, null, null, null, OnSurvivorBattleFailPopUp);
    }

    /// <summary>
    /// The click count shown and sent is normal plus critical clicks.
    /// </summary>
    public void OnSkillBattleCountToZero()
    {
        Debug.LogWarning("OnSkillBattleCountToZero called");
        Pause(PopUpPause);
        int clickNum = skillBattleStopWatch.GetClickTimes() + skillBattleStopWatch.GetCriticalClickTimes();

        endServerTime = GameTimeManager.instance.Local_MS;
        PopUpSingelBtnMessageBox(
        LSCManager.GetLS(LSInfo.战斗结果),
         string.Format(LSCManager.GetLS(LSInfo.恭喜您在此次技巧试炼中点击_0_次_打出了_1_的伤害), clickNum, HelperTools.TranslateDoubleToGString(enemyBattleInfo.accumulatedDamage)),
        OnSkillBattleSendEndSkillPopUpConfirmed
        );
    }

    /// <summary>
    /// No confirmation box here: buffs are cleared, and the boss's remaining HP, its starting HP
    /// and the player's HP go straight to the server with result 0.
    /// </summary>
    public void OnWantedBossBattleCountToZero()
    {
        Debug.LogWarning("OnWantedBossBattleCountToZero called");
        Pause(PopUpPause);
        BuffManager.Instance.ClearAllBuffAndDebuff();
        C_WantedBossInfo wantedBossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
        int bossInstanceID = wantedBossInfo.instanceID;
        double curHp = enemyBattleInfo.recentHP;
        double startHp = wantedBossInfo.curHp;
        double playerHp = playerBattleInfo.recentHP;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndWantedBoss(bossInstanceID,
                                             curHp,
                                             startHp,
                                             playerHp,
                                             BuildBattleDetailInfo(5, 0));
        skillUseInfoList.Clear();
    }

    /// <summary>
    /// Reports the damage dealt to the guild boss with result 0 as soon as the timer ends.
    /// </summary>
    private void OnGuildBossBattleCountToZero()
    {
        Debug.LogWarning("OnGuildBossBattleCountToZero called");
        Pause(PopUpPause);
        BuffManager.Instance.ClearAllBuffAndDebuff();
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_GUILDBOSS_END(GameData.Instance.unionBossInfo.instID,
        enemyBattleInfo.accumulatedDamage,
        BuildBattleDetailInfo(7, 0));
        skillUseInfoList.Clear();
    }

    /// <summary>
    /// Decides what the failure report says. If the current wave's boss had already lasted its full
    /// timer, the player fell between that and the next boss spawn: the last survived wave is one
    /// below the current wave, and 15 s is shown. Otherwise the current wave and the stopwatch time
    /// are shown. monsterKilled is snapshotted because the confirmation runs later.
    /// </summary>
    private void OnSurvivorBattleFailPopUp()
    {
        monsterKilledAtThatMoment = monsterKilled;
        survivorBattleFailed = true;
        Debug.LogWarning("OnSurvivorBattleFail called");
        Pause(PopUpPause);
        int FinalWave;
        float FinalTime;
        if (monsterKilled)
        {
            FinalWave = GameData.Instance.survivorWave.waveID - 1;
            FinalTime = 15;
        }
        else
        {
            FinalWave = GameData.Instance.survivorWave.waveID;
            FinalTime = survivorBattleStopWatch.AccumulatedTime;
        }

        PopUpSingelBtnMessageBox(
        LSCManager.GetLS(LSInfo.战斗结果),
         string.Format(LSCManager.GetLS(LSInfo.最终_您在第_波Boss的猛攻下顶住了_秒), FinalWave, FinalTime.ToString("f2")),
            OnSurvivorBattleSendEndLadderPopUpConfirmed
        );
    }

    bool monsterKilledAtThatMoment = false;

    /// <summary>
    /// The survivor boss is immortal, so it never dies from damage; it ends here when its 15 s
    /// stopwatch runs out, through the normal death path.
    /// </summary>
    private void OnSurvivorBattleCountToZero()
    {
        Debug.LogWarning("OnSurvivorBattleCountToZero called");
        OnEnemyDead();
    }

    /// <summary>
    /// Sends -1 s when the failure came after the boss lasted its full timer, otherwise the
    /// stopwatch time. The time goes in milliseconds, so 7.25 s is sent as 7250.
    /// </summary>
    private void OnSurvivorBattleSendEndLadderPopUpConfirmed()
    {
        Debug.LogWarning("OnSurvivorBattleSendEndLadderPopUpConfirmed called");
        Resume(PopUpPause);
        Pause(NoReasonPause);
        GameMain.instance.EnterWaitServerPanel();

        float totalSeconds;
        if (monsterKilledAtThatMoment)
        {
            totalSeconds = -1;
        }
        else
        {
            totalSeconds = survivorBattleStopWatch.AccumulatedTime;
        }

        NetSender.instance.SendSurvivorTrialFail(
        playerBattleInfo.accumulatedDamage,
        (long)(totalSeconds * 1000),
        BuildBattleDetailInfo(9, 0));

        SendEndBattleSkillInfo(6);
        skillUseInfoList.Clear();
        BuffManager.Instance.ClearAllBuffAndDebuff();
    }

    /// <summary>
    /// Sends the ladder damage and click count with result 1, then clears skill uses and buffs.
    /// </summary>
    private void OnLadderBattleSendEndLadderPopUpConfirmed()
    {
        Debug.LogWarning("OnLadderBattleSendEndLadderPopUpConfirmed called");
        Resume(PopUpPause);
        Pause(NoReasonPause);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndDamageLadder(enemyBattleInfo.accumulatedDamage, ladderBattleStopWatch.GetClickTimes(),
        BuildBattleDetailInfo(3, 1));
        skillUseInfoList.Clear();
        BuffManager.Instance.ClearAllBuffAndDebuff();
    }

    /// <summary>
    /// Same pause swap as the goblin confirmation, then the skill battle result goes out with the
    /// click total.
    /// </summary>
    private void OnSkillBattleSendEndSkillPopUpConfirmed()
    {
        Debug.LogWarning("OnSkillBattleSendEndSkillPopUpConfirmed called");
        Resume(PopUpPause);
        Pause(NoReasonPause);
        GameMain.instance.EnterWaitServerPanel();

        int clickNum = skillBattleStopWatch.GetClickTimes() + skillBattleStopWatch.GetCriticalClickTimes();
        NetSender.instance.SendEndSkillBattle(enemyBattleInfo.accumulatedDamage, clickNum,
        BuildBattleDetailInfo(6, 1));

        SendEndBattleSkillInfo(5);
    }
    #endregion
    #region CheckMethod
    /// <summary>
    /// Runs the mode-specific death flow once HP is 0 or below; buffs, their display and DOTs are
    /// cleared and PopUpPause is set first. Secret place, preaching, ladder and survivor show a
    /// game over panel leading to their own exit. Wanted and guild boss report to the server at
    /// once. D-mode records the time and reports after its panel, and the remaining cases offer
    /// revive, home and, for boss stages, going back.
    /// </summary>
    private void CheckPlayerDead()
    {
        if (playerBattleInfo.recentHP <= 0)
        {
            BuffManager.Instance.ClearAllBuffAndDebuff();
            thePlayerHUD.theBuffDebuffDisplayPanel.Clear();
            DOTManager.Instance.Clear();
            Pause(PopUpPause);
            if (RecentBattleStageTypeCache == BattleStageType.SecretPlace)
            {
                theGameOverPanel.Show
                (false,
                false, false, true, null, null, null, OnPlayerDeadInSecret);
            }
            else if (RecentBattleStageTypeCache == BattleStageType.WantedStage)
            {
                BuffManager.Instance.ClearAllBuffAndDebuff();
                C_WantedBossInfo wantedBossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
                int bossInstanceID = wantedBossInfo.instanceID;
                double curHp = enemyBattleInfo.recentHP;
                double startHp = wantedBossInfo.curHp;
                double playerHp = playerBattleInfo.recentHP;
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SendEndWantedBoss(bossInstanceID,
                                                     curHp,
                                                     startHp,
                                                     playerHp,
                                                     BuildBattleDetailInfo(5, 0));

                skillUseInfoList.Clear();
            }
            else if (RecentBattleStageTypeCache == BattleStageType.GuildBoss)
            {
                BuffManager.Instance.ClearAllBuffAndDebuff();

                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SEND_GUILDBOSS_END(GameData.Instance.unionBossInfo.instID,
                enemyBattleInfo.accumulatedDamage,
                BuildBattleDetailInfo(7, 0));
                skillUseInfoList.Clear();
            }
            else if (RecentBattleStageTypeCache == BattleStageType.PreachingBattle)
            {
                BuffManager.Instance.ClearAllBuffAndDebuff();
                theGameOverPanel.Show
                 (false,
                  false, false, true, null, null, null, OnPlayerDeadInPreaching);
                skillUseInfoList.Clear();
            }
            else if (RecentBattleStageTypeCache == BattleStageType.LadderStage)
            {
                theGameOverPanel.Show
                    (false,
                     false, false, true, null, null, null, OnLadderBattleCountToZero);
            }
            else if (RecentBattleStageTypeCache == BattleStageType.SurvivorTrial)
            {
                OnSurvivorTrialFail();
            }
            else if (RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
            {
                // Despite the field's name, this stores the time of the player's death, which
                // OnPlayerDeadInDMode reports.
                accumulatedBattleTimeWhenBossIsKilled = accumulatedBattleTime;
                theGameOverPanel.Show
                (false,
                false, false, true, null, null, null, OnPlayerDeadInDMode);
            }
            else if (GameData.Instance.recentBossStageBrief != null
            && GameData.Instance.recentBossStageBrief.enemyID == 10
            && GameData.Instance.recentBossStageBrief.difficulty == 1)
            {
                // The time is truncated to whole seconds: 12.9 s is sent as 12.
                NetSender.instance.SendPlayerDead((long)(accumulatedBattleTime));

                if (!GameData.Instance.playerInfo.GuideList.Contains(24))
                {
                    TutorialManager.Instance.CheckTutorial(24, true);
                    theGameOverPanel.Show
                    (true, true, RecentBattleStageTypeCache == BattleStageType.BossStage
                    || RecentBattleStageTypeCache == BattleStageType.DModeBossStage, false, OnPlayerDeadRevive, OnHomeBtnClicked, OnBackToNormalStageBtnClicked, null);

                    // During tutorial 24 the panel's countdown is stopped.
                    theGameOverPanel.StopCountDown();
                }
                else
                {
                    theGameOverPanel.Show
                  (true, true, RecentBattleStageTypeCache == BattleStageType.BossStage
                  || RecentBattleStageTypeCache == BattleStageType.DModeBossStage, false, OnPlayerDeadRevive, OnHomeBtnClicked, OnBackToNormalStageBtnClicked, null);
                }
            }
            else
            {
                theGameOverPanel.Show
                (true, true, RecentBattleStageTypeCache == BattleStageType.BossStage
                || RecentBattleStageTypeCache == BattleStageType.DModeBossStage, false, OnPlayerDeadRevive, OnHomeBtnClicked, OnBackToNormalStageBtnClicked, null);
            }
        }
    }
    #endregion

    #endregion



    /// <summary>
    /// Restarts the same fight. The enemy returns to full HP, boss cooldowns and rage reset, the
    /// area goes back to Normal, and the player returns to full HP with an instant HUD update. Only
    /// PopUpPause is lifted, so any other reason stays; battle time and click records restart, so
    /// the report covers only the fight after the revive.
    /// </summary>
    public void OnPlayerDeadRevive()
    {
        enemyBattleInfo.recentHP = enemyBattleInfo.HP;
        theBossHUD.ResetCoolDown();
        theBattleManagerBossRageManager.Init();
        ChangeBattleAreaType(BattleAreaType.Normal);
        theEnemyController.SetEnemyState(EnemyState.Idle);

        playerBattleInfo.recentHP = playerBattleInfo.HP;
        thePlayerHUD.ApplyInfoInstant(playerBattleInfo.recentHP);
        thePlayerHUD.theBuffDebuffDisplayPanel.Clear();

        Resume(PopUpPause);
        accumulatedBattleTime = 0;
        clickTimeList.Clear();
        clickPosList.Clear();
        clickDamageList.Clear();

        BattleManagerTriggerSkillManager.Instance.ResetTriggerTimes();
        theBattleAreaManager.Clear();
    }

    private void OnPlayerDeadInSecret()
    {
        LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.SecretPlace);
    }

    private void OnPlayerDeadInPreaching()
    {
        Pause(EnemyDeadPause);
        LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.PreachingState);
    }

    /// <summary>
    /// Reports a lost D-mode fight. The end time is the start time plus the recorded battle time,
    /// so 42.5 s gives start + 42500 ms. The description is hashed again because the end time
    /// changed after BuildBattleDetailInfo hashed it.
    /// </summary>
    private void OnPlayerDeadInDMode()
    {
        Pause(EnemyDeadPause);
        GameMain.instance.EnterWaitServerPanel();

        C_BattleDetailInfo beforeBattleDetail = BuildBattleDetailInfo(1, 0);
        beforeBattleDetail.battleEndTime = beforeBattleDetail.battleBeginTime + (long)(accumulatedBattleTimeWhenBossIsKilled * 1000);
        beforeBattleDetail.description = RaldaLin.hashToString(beforeBattleDetail);

        NetSender.instance.SEND_HARDMODE_STAGE_BATTLEEND(
        GameData.Instance.recentBossStageBrief.rankID,
        GameData.Instance.recentBossStageBrief.stageID,
        1,
        (long)(accumulatedBattleTimeWhenBossIsKilled * 1000f),
        beforeBattleDetail);

        SendEndBattleSkillInfo(1);
    }



    /// <summary>
    /// Single entry for ending an encounter, whether by HP, altar use, chest click, survivor timer
    /// or debug key. It pauses with EnemyDeadPause, hides the boss HUD, disables the battle area
    /// and drops buffs that last only one battle. It then starts a delayed death handler chosen by
    /// encounter type and stage type; the delay is the enemy's die animation length, or a fixed 1.2
    /// s for altars and 0.8 s for chests.
    /// </summary>
    public void OnEnemyDead()
    {
        Pause(EnemyDeadPause);

        theBossHUD.HideHUD();
        theBossHUD.HideSkillDetail();
        theBattleAreaManager.SetBattleAreaType(BattleAreaType.None);

        BuffManager.Instance.ClearAllLastTillBattleBuff();

        if (enemyBattleInfo.type < 4)
        {
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(1);
            theEnemyController.SetEnemyState(EnemyState.Dead);

            if (recentBattleStageTypeCache == BattleStageType.NormalStage)
            {
                StartCoroutine(OnEnemyDeadImpl(theEnemyController.GetEnemyDieAnimationLength()));

                // Tutorial 19 after a kill in normal stage 6. It is skipped and reported done if
                // the player already has retinue item 2 or at least 10 of item 30002.
                if (GameData.Instance.recentNormalStageBrief.stageID == 6 &&
                !GameData.Instance.playerInfo.GuideList.Contains(19))
                {
                    bool preCheckOK = false;
                    for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
                    {
                        if (GameData.Instance.playerInfo.retinueList[i].ItemID == 2)
                        {
                            preCheckOK = true;
                        }
                    }

                    for (int i = 0; i < GameData.Instance.playerInfo.Items.Items.Count; i++)
                    {
                        if (GameData.Instance.playerInfo.Items.Items[i].ItemID == 30002
                        && GameData.Instance.playerInfo.Items.Items[i].Num >= 10)
                        {
                            preCheckOK = true;
                        }
                    }

                    if (preCheckOK == false)
                    {
                        Debug.LogError("Tutorial19 正常触发");
                        if (TutorialManager.Instance.CheckTutorial(19, true, ResumeFromTutorial))
                        {
                            PauseForTutorial();
                        }
                    }
                    else
                    {
                        NetSender.instance.SEND_GUIDE_DONE(19);
                        Debug.LogError("Tutorial19 已拥有艾莉娜或者已拥有足够的艾莉娜碎片 所以略过教程19");
                    }
                }
            }
            else if (recentBattleStageTypeCache == BattleStageType.BossStage)
            {
                // Killing these specific boss stages at difficulty 1 reports guides 24 and 5 done
                // if they are still open.
                if (GameData.Instance.recentBossStageBrief != null
                && GameData.Instance.recentBossStageBrief.stageID == 10
                && GameData.Instance.recentBossStageBrief.difficulty == 1
                && !GameData.Instance.playerInfo.GuideList.Contains(24))
                {
                    NetSender.instance.SEND_GUIDE_DONE(24);
                }
                
                if (GameData.Instance.recentBossStageBrief != null  
                && GameData.Instance.recentBossStageBrief.stageID == 1
                && GameData.Instance.recentBossStageBrief.difficulty == 1
                && !GameData.Instance.playerInfo.GuideList.Contains(5))
                {
                    NetSender.instance.SEND_GUIDE_DONE(5);
                }

                StartCoroutine(OnEnemyDeadImplForBossBattle(theEnemyController.GetEnemyDieAnimationLength()));
            }
            else if (RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
            {
                StartCoroutine(OnEnemyDeadImplForDModeBossBattle(theEnemyController.GetEnemyDieAnimationLength()));
            }
            else if (recentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
            {
                Debug.LogError("EpicFail GoblinBattle OnEnemyDead NotSupposed situation");
            }
            else if (recentBattleStageTypeCache == BattleStageType.LadderStage)
            {
                Debug.LogError("EpicFail LadderStage OnEnemyDead NotSupposed situation");
            }
            else if (recentBattleStageTypeCache == BattleStageType.SecretPlace)
            {
                StartCoroutine(OnEnemyDeadImplForSecretPlace(theEnemyController.GetEnemyDieAnimationLength()));
            }
            else if (recentBattleStageTypeCache == BattleStageType.WantedStage)
            {
                StartCoroutine(OnEnemyDeadImplForWantedBoss(theEnemyController.GetEnemyDieAnimationLength()));
            }
            else if (recentBattleStageTypeCache == BattleStageType.GuildBoss)
            {
                StartCoroutine(OnEnemyDeadImplForGuildBoss(theEnemyController.GetEnemyDieAnimationLength()));
            }
            else if (recentBattleStageTypeCache == BattleStageType.PreachingBattle)
            {
                StartCoroutine(OnEnemyDeadImplForPreaching(theEnemyController.GetEnemyDieAnimationLength()));
            }
            else if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
            {
                endServerTime = GameTimeManager.instance.Local_MS;
                StartCoroutine(OnEnemyDeadImplForSurvivor(theEnemyController.GetEnemyDieAnimationLength(), true));
            }
            else
            {
                Debug.LogError("EpicFail");
            }
        }
        else if (enemyBattleInfo.type == 4)
        {
            theEnemyController.SetChestDie();
            if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
            {
                StartCoroutine(OnEnemyDeadImplForSurvivor(1.2f, false));
            }
            else
            {
                StartCoroutine(OnEnemyDeadImpl(1.2f));
            }
        }
        else if (enemyBattleInfo.type == 5)
        {
            theEnemyController.SetChestDie();
            StartCoroutine(OnEnemyDeadImpl(0.8f));
        }
        else
        {
            // Any other type has no death animation, so its object is removed at once and the end
            // handler runs with no wait.
            Destroy(theEnemyController.chestOrAltarNoneAnimationGO);
            theEnemyController.chestOrAltarNoneAnimationGO = null;
            StartCoroutine(OnEnemyDeadImpl(0f));
        }
    }

    #region ShowDrop

    /// <summary>
    /// Returns the enemy prefab and lays out one chest per drop using the five-slot queue. After
    /// the 2.4 s drop sequence the drop list is shown, and closing it asks about the next floor.
    /// </summary>
    private IEnumerator OnEnemyDeadImplForSecretPlace(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        theCharacterPrefabManager.ReturnCharacterPrefab();

        int dropBoxNum = GameData.Instance.recentFightingSecretPlaceDropItemList.Count;
        Debug.LogWarning("dropBoxNum = " + dropBoxNum);

        chestLocalPositionQueue.Clear();
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(0, 0, 0), new Vector3(0f, 0f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-1.3f, 0, 0.2f), new Vector3(0f, 20f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(1.3f, 0, 0.2f), new Vector3(0f, -20f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(2.5f, 0, 1f), new Vector3(0f, -40f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-2.5f, 0, 1f), new Vector3(0f, 40f, 0f)));

        for (int i = 0; i < dropBoxNum; i++)
        {
            StartCoroutine(PlayChestAnimation(GameData.Instance.recentFightingSecretPlaceDropItemList[i]));
        }
        StartCoroutine(DelayedShowSecretPlaceDropItemList());
    }

    /// <summary>
    /// Reports the wanted boss kill with result 1 and the boss's final HP.
    /// </summary>
    private IEnumerator OnEnemyDeadImplForWantedBoss(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        theCharacterPrefabManager.ReturnCharacterPrefab();
        BuffManager.Instance.ClearAllBuffAndDebuff();

        C_WantedBossInfo wantedBossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
        int bossInstanceID = wantedBossInfo.instanceID;
        double curHp = enemyBattleInfo.recentHP;
        double startHp = wantedBossInfo.curHp;
        double playerHp = playerBattleInfo.recentHP;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndWantedBoss(bossInstanceID,
                                             curHp,
                                             startHp,
                                             playerHp,
                                             BuildBattleDetailInfo(5, 1));
        skillUseInfoList.Clear();
    }

    /// <summary>
    /// Reports guild boss damage with result 1 after the die animation.
    /// </summary>
    private IEnumerator OnEnemyDeadImplForGuildBoss(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        theCharacterPrefabManager.ReturnCharacterPrefab();
        BuffManager.Instance.ClearAllBuffAndDebuff();
        NetSender.instance.SEND_GUILDBOSS_END(GameData.Instance.unionBossInfo.instID,
        enemyBattleInfo.accumulatedDamage,
        BuildBattleDetailInfo(7, 1));
        skillUseInfoList.Clear();
    }

    private IEnumerator OnEnemyDeadImplForPreaching(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        theCharacterPrefabManager.ReturnCharacterPrefab();

        BuffManager.Instance.ClearAllBuffAndDebuff();

        NetSender.instance.SendBeliefFightEnd(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex,
        BuildBattleDetailInfo(8, 1)
        , false);
        skillUseInfoList.Clear();
    }
    /// <summary>
    /// Boss stage win: the chests and gold or EXP play, then the result screen decides stars and
    /// tutorials.
    /// </summary>
    private IEnumerator OnEnemyDeadImplForBossBattle(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        theCharacterPrefabManager.ReturnCharacterPrefab();

        C_BossStageBrief bossStageBrief = GameData.Instance.recentBossStageBrief;
        int dropBoxNum = bossStageBrief.itemList.Count;
        Debug.LogWarning("dropBoxNum = " + dropBoxNum);

        chestLocalPositionQueue.Clear();
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(0, 0, 0), new Vector3(0f, 0f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-1.3f, 0, 0.2f), new Vector3(0f, 20f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(1.3f, 0, 0.2f), new Vector3(0f, -20f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(2.5f, 0, 1f), new Vector3(0f, -40f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-2.5f, 0, 1f), new Vector3(0f, 40f, 0f)));

        for (int i = 0; i < dropBoxNum; i++)
        {
            StartCoroutine(PlayChestAnimation(bossStageBrief.itemList[i]));
        }

        if (bossStageBrief.gold > 0)
        {
            StartCoroutine(PlayGoldAndEXPAnimation(bossStageBrief.gold, bossStageBrief.exp));
        }
        else
        {
            Debug.LogError("bossStageBrief.gold <= 0");
        }

        StartCoroutine(DelayedShowWinEffect());
    }

    /// <summary>
    /// Same drop sequence as the boss stage, but the result is rated by remaining HP.
    /// </summary>
    private IEnumerator OnEnemyDeadImplForDModeBossBattle(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);

        theCharacterPrefabManager.ReturnCharacterPrefab();

        C_BossStageBrief bossStageBrief = GameData.Instance.recentBossStageBrief;
        int dropBoxNum = bossStageBrief.itemList.Count;
        Debug.LogWarning("dropBoxNum = " + dropBoxNum);

        chestLocalPositionQueue.Clear();
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(0, 0, 0), new Vector3(0f, 0f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-1.3f, 0, 0.2f), new Vector3(0f, 20f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(1.3f, 0, 0.2f), new Vector3(0f, -20f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(2.5f, 0, 1f), new Vector3(0f, -40f, 0f)));
        chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-2.5f, 0, 1f), new Vector3(0f, 40f, 0f)));

        for (int i = 0; i < dropBoxNum; i++)
        {
            StartCoroutine(PlayChestAnimation(bossStageBrief.itemList[i]));
        }

        if (bossStageBrief.gold > 0)
        {
            StartCoroutine(PlayGoldAndEXPAnimation(bossStageBrief.gold, bossStageBrief.exp));
        }
        else
        {
            Debug.LogError("bossStageBrief.gold <= 0");
        }

        StartCoroutine(DelayedShowWinEffectForDMode());
    }

    /// <summary>
    /// The enemy left without dying (skill 9999). Altars and chests (type 4 and up) are resolved as
    /// a click instead, which applies their effect and ends them. Otherwise the enemy is removed,
    /// the encounter index advances and is reported with 1 as the fourth argument and result 0,
    /// where a kill sends 0 and 1, and the camera moves on without drops.
    /// </summary>
    private void OnEnemyEscapedImpl()
    {
        C_NormalStageDetail stageDetail =
        GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID];

        int encounterType = enemyBattleInfo.type;
        if (encounterType < 4)
        {
            if (ProfixConfigManager.GetProfixConfig(stageDetail.enemyPrefixID).alternativePrefabName == string.Empty)
            {
                theCharacterPrefabManager.ReturnCharacterPrefab();
            }
        }
        else
        {
            OnNormalVersionClick();
            return;
        }



        if (theEnemyController.chestOrAltarNoneAnimationGO != null)
        {
            Destroy(theEnemyController.chestOrAltarNoneAnimationGO);
            theEnemyController.chestOrAltarNoneAnimationGO = null;
        }
        // The server receives the advanced index before it wraps back to 0.
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID++;
        waitingServerConfirm = true;
        NetSender.instance.SEND_STAGE_CONTINUE(
        GameData.Instance.recentNormalStageBrief.stageID,
        GameData.Instance.recentNormalStageBrief.rankID,
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID,
        1,
        BuildBattleDetailInfo(1, 0));
        SendEndBattleSkillInfo(1);

        if (GameData.Instance.recentNormalStageBrief.recentFightingEnemyID ==
        GameData.Instance.recentNormalStageBrief.normalStageDetailList.Count)
        {
            GameData.Instance.recentNormalStageBrief.recentFightingEnemyID = 0;
        }

        // Uses doContainItem as the previous kill left it; without drops the wait is 2.4 - 1.8 =
        // 0.6 s.
        StartCoroutine(DelayedWaitForCameraTrackRouteNextStep());
    }

    /// <summary>
    /// Ends a normal-stage encounter after the die delay. It clears the enemy object, plays drops,
    /// gold and EXP, runs two drop-related tutorials, reports the kill, and moves the camera on.
    /// </summary>
    private IEnumerator OnEnemyDeadImpl(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        C_NormalStageDetail stageDetail =
        GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID];

        int encounterType = enemyBattleInfo.type;
        if (encounterType < 4)
        {
            if (ProfixConfigManager.GetProfixConfig(stageDetail.enemyPrefixID).alternativePrefabName == string.Empty)
            {
                theCharacterPrefabManager.ReturnCharacterPrefab();
            }
            else
            {
                Destroy(theEnemyController.chestOrAltarNoneAnimationGO);
                theEnemyController.chestOrAltarNoneAnimationGO = null;
            }
        }
        else if (encounterType == 4 || encounterType == 5)
        {
            Destroy(theEnemyController.chestOrAltarNoneAnimationGO);
            theEnemyController.chestOrAltarNoneAnimationGO = null;
        }

        int dropBoxNum = stageDetail.itemlist.Count;
        // DelayedWaitForCameraTrackRouteNextStep reads this to shorten its wait when nothing
        // dropped.
        doContainItem = dropBoxNum > 0;
        // Only five chest slots exist, so any further chests share the centre slot.
        if (dropBoxNum > 5)
        {
            Debug.LogError("掉落过多 dropBoxNum = " + dropBoxNum);
        }

        if (encounterType < 4)
        {
            chestLocalPositionQueue.Clear();
            chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(0, 0, 0), new Vector3(0f, 0f, 0f)));
            chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-1.3f, 0, 0.2f), new Vector3(0f, 20f, 0f)));
            chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(1.3f, 0, 0.2f), new Vector3(0f, -20f, 0f)));
            chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(2.5f, 0, 1f), new Vector3(0f, -40f, 0f)));
            chestLocalPositionQueue.Enqueue(new TwoVector3(new Vector3(-2.5f, 0, 1f), new Vector3(0f, 40f, 0f)));


            for (int i = 0; i < dropBoxNum; i++)
            {
                // Tutorial 12 after item 50005 drops: it is skipped and reported done if the
                // player owns weapon 1002 or at least 10 of item 41002.
                if (stageDetail.itemlist[i].ItemID == 50005 &&
                !GameData.Instance.playerInfo.GuideList.Contains(12))
                {
                    bool hasEquipmentOrHasEnoughEquipmentCrack = false;
                    for (int j = 0; j < GameData.Instance.playerInfo.Weapons.Weapons.Count; j++)
                    {
                        if (GameData.Instance.playerInfo.Weapons.Weapons[j].ItemID == 1002)
                        {
                            hasEquipmentOrHasEnoughEquipmentCrack = true;
                        }
                    }

                    for (int j = 0; j < GameData.Instance.playerInfo.Items.Items.Count; j++)
                    {
                        if (GameData.Instance.playerInfo.Items.Items[j].ItemID == 41002
                         && GameData.Instance.playerInfo.Items.Items[j].Num >= 10)
                        {
                            hasEquipmentOrHasEnoughEquipmentCrack = true;
                        }
                    }

                    if (hasEquipmentOrHasEnoughEquipmentCrack == false)
                    {
                        Debug.LogError("Tutorial12 正常触发");
                        if (TutorialManager.Instance.CheckTutorial(12, true, ResumeFromTutorial))
                        {
                            PauseForTutorial();
                        }
                    }
                    else
                    {
                        NetSender.instance.SEND_GUIDE_DONE(12);
                        Debug.LogError("Tutorial12 已拥有镜光魔珠或者已拥有足够的镜光魔珠碎片 所以略过教程12");
                    }
                }
                else if (stageDetail.itemlist[i].ItemID == 58201
                    && !GameData.Instance.playerInfo.GuideList.Contains(Tutorial))
                {
                    // The guide for item 58201 uses the Tutorial constant (16) as its ID. It runs
                    // when no weapon has a gem slotted and a weapon of equipmentType 1 is
                    // equipped; otherwise that guide is reported done.
                    bool hasInsertGem = false;
                    for (int j = 0; j < GameData.Instance.playerInfo.Weapons.Weapons.Count; j++)
                    {
                        for (int k = 0; k < GameData.Instance.playerInfo.Weapons.Weapons[j].gemSlotList.Count; k++)
                        {
                            if (GameData.Instance.playerInfo.Weapons.Weapons[j].gemSlotList[k] > 0)
                            {
                                hasInsertGem = true;
                            }
                        }
                    }

                    bool alreadyHaveWeapon = false;
                    for (int j = 0; j < GameData.Instance.playerInfo.equippedWeaponList.Count; j++)
                    {
                        if (GameData.Instance.playerInfo.equippedWeaponList[j].equipmentType == 1)
                        {
                            alreadyHaveWeapon = true;
                        }
                    }

                    if (hasInsertGem == false && alreadyHaveWeapon != false)
                    {
                        Debug.LogError("Tutorial16 正常触发");
                        if (TutorialManager.Instance.CheckTutorial(Tutorial, true, ResumeFromTutorial))
                        {
                            PauseForTutorial();
                        }
                    }
                    else
                    {
                        NetSender.instance.SEND_GUIDE_DONE(Tutorial);
                        Debug.LogError("Tutorial16 身上装备中已镶嵌宝石 或 身上没装主手 所以略过教程16");
                    }
                }

                StartCoroutine(PlayChestAnimation(stageDetail.itemlist[i]));
            }
        }
        else
        {
            // Altars and chests show their items without chests, spaced 100 px apart around the
            // centre: three items sit at -100, 0 and 100, two at -50 and 50.
            for (int i = 0; i < dropBoxNum; i++)
            {
                Vector2 offset = new Vector2((i - (dropBoxNum - 1) / 2f) * 100.0f, 0);
                Debug.LogError("offset x = " + offset.x.ToString() + " y = " + offset.y.ToString());
                PlayNoChestDropItemAnimation(stageDetail.itemlist[i], offset);
            }
        }

        StartCoroutine(PlayGoldAndEXPAnimation(stageDetail.gold, stageDetail.exp));




        // With 5 encounters, finishing index 4 sends 5 to the server, and the local index then
        // wraps back to 0 below.
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID++;
        waitingServerConfirm = true;
        NetSender.instance.SEND_STAGE_CONTINUE(
        GameData.Instance.recentNormalStageBrief.stageID,
        GameData.Instance.recentNormalStageBrief.rankID,
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID,
        0,
        BuildBattleDetailInfo(1, 1));
        SendEndBattleSkillInfo(1);

        if (GameData.Instance.recentNormalStageBrief.recentFightingEnemyID ==
        GameData.Instance.recentNormalStageBrief.normalStageDetailList.Count)
        {
            GameData.Instance.recentNormalStageBrief.recentFightingEnemyID = 0;
        }

        StartCoroutine(DelayedWaitForCameraTrackRouteNextStep());

    }

    /// <summary>
    /// Ends a survivor encounter. A boss death (askForMonsterFromServer true) reports the wave as
    /// survived for its full 15000 ms, marks the boss as lasted, and waits for the server's next
    /// wave. An altar end only moves on. After a failure no further wave is requested, but the
    /// camera still steps.
    /// </summary>
    private IEnumerator OnEnemyDeadImplForSurvivor(float waitTime, bool askForMonsterFromServer)
    {
        yield return new WaitForSeconds(waitTime);

        int encounterType = enemyBattleInfo.type;
        if (encounterType < 4)
        {
            theCharacterPrefabManager.ReturnCharacterPrefab();
        }
        else if (encounterType == 4 || encounterType == 5)
        {
            Destroy(theEnemyController.chestOrAltarNoneAnimationGO);
            theEnemyController.chestOrAltarNoneAnimationGO = null;
        }

        if (askForMonsterFromServer == true &&
        survivorBattleFailed == false)
        {
            waitingServerConfirm = true;
            C_BattleDetailInfo battleDetailInfo
            = BuildBattleDetailInfo(9, 1);
            NetSender.instance.SendSurvivorTrialEnd(playerBattleInfo.accumulatedDamage, 15 * 1000, battleDetailInfo);
            SendEndBattleSkillInfo(6);
            monsterKilled = true;
        }

        CameraTrackRouteNextStep();
    }



    /// <summary>
    /// Gold uses prefab A, B or C for normal-stage enemy type 0, 1 or any other, and C in every
    /// other mode. Its figure lives 0.6 s; the gold counter effect starts 0.1 s in and EXP 0.5 s
    /// after that. Both counters start 50 px above the screen point of the world origin.
    /// </summary>
    private IEnumerator PlayGoldAndEXPAnimation(double inputGoldValue, double inputEXPValue)
    {
        Vector3 screenPt = Vector3.zero;
        screenPt = Camera.main.WorldToScreenPoint(Vector3.zero);

        if (inputGoldValue > 0)
        {
            string targetGoldPrefabName = "Gold_C";
            if (recentBattleStageTypeCache == BattleStageType.NormalStage)
            {
                if (enemyBattleInfo.type == 0)
                {
                    targetGoldPrefabName = "Gold_A";
                }
                else if (enemyBattleInfo.type == 1)
                {
                    targetGoldPrefabName = "Gold_B";
                }
                else
                {
                    targetGoldPrefabName = "Gold_C";
                }
            }

            GameObject goldObject = HelperTools.NewHero(targetGoldPrefabName);
            goldObject.transform.localPosition = new Vector3(0, 0, 0);

            goldObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
            goldObject.GetComponent<Animation>().Play("Move");
            Destroy(goldObject, 0.6f);

            yield return new WaitForSeconds(0.1f);
            GameObject getItemObject = Instantiate(theClickDamageEffectManager.getGoldEffectPrefab) as GameObject;
            getItemObject.SetActive(true);
            getItemObject.transform.parent = theClickDamageEffectManager.getItemEffectRoot;
            getItemObject.transform.localPosition = new Vector3(
            screenPt.x - Screen.width / 2, screenPt.y - Screen.height / 2 + 50f, -1f);
            getItemObject.transform.localScale = new Vector3(1f, 1f, 1f);
            EffectPanelGetItemEffect getGoldScript = getItemObject.GetComponent<EffectPanelGetItemEffect>();
            getGoldScript.PlayGoldAnimation(inputGoldValue);


        }

        yield return new WaitForSeconds(0.5f);
        if (inputEXPValue > 0)
        {
            GameObject getEXPObject = Instantiate(theClickDamageEffectManager.getEXPEffectPrefab) as GameObject;
            getEXPObject.SetActive(true);
            getEXPObject.transform.parent = theClickDamageEffectManager.getItemEffectRoot;
            getEXPObject.transform.localPosition = new Vector3(
            screenPt.x - Screen.width / 2, screenPt.y - Screen.height / 2 + 50f, -1f);
            getEXPObject.transform.localScale = new Vector3(1f, 1f, 1f);
            EffectPanelGetItemEffect getEXPScript = getEXPObject.GetComponent<EffectPanelGetItemEffect>();
            getEXPScript.PlayEXPAnimation(inputEXPValue);
        }
    }

    /// <summary>
    /// The chest prefab follows the item: types 6 and 7 use Chest_C, and other items use their
    /// chestBoxLevel 1, 2 or 3 for A, B or C, with A for any other level.
    /// </summary>
    private IEnumerator PlayChestAnimation(C_Item targetItem)

    {
        string chestPrefabName = "Chest_A";
        if (targetItem.type == 6)
        {
            chestPrefabName = "Chest_C";
        }
        else if (targetItem.type == 7)
        {
            chestPrefabName = "Chest_C";
        }
        else
        {
            ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(targetItem.ItemID);
            int chestBoxLevel = config.chestBoxLevel;

            if (chestBoxLevel == 1)
            {
                chestPrefabName = "Chest_A";
            }
            else if (chestBoxLevel == 2)
            {
                chestPrefabName = "Chest_B";
            }
            else if (chestBoxLevel == 3)
            {
                chestPrefabName = "Chest_C";
            }
        }
        //添加宝箱动画
        GameObject chestObject = HelperTools.NewHero(chestPrefabName);
        // Each chest takes the next free slot position and yaw; once the five slots are used up,
        // the rest sit at the centre unrotated.
        if (chestLocalPositionQueue.Count > 0)
        {
            TwoVector3 a = chestLocalPositionQueue.Dequeue();
            chestObject.transform.localPosition = a.v1;
            chestObject.transform.localEulerAngles = a.v2;
        }
        else
        {
            chestObject.transform.localPosition = Vector3.zero;
            chestObject.transform.localEulerAngles = Vector3.zero;
        }
        
        chestObject.GetComponent<Animation>().Play("Move");
        chestObject.GetComponent<Animation>().PlayQueued("Die");
        // The screen point is taken now, before the wait, from the chest's slot position.
        Vector3 screenPt = Camera.main.WorldToScreenPoint(chestObject.transform.position);
        // The chest lives for the whole 2.4 s drop sequence.
        Destroy(chestObject, this.waitOpenChest + this.openChestWaitGetItem + this.getItemWaitFlying + magicNumInSelfUpdating2dEffect);

        yield return new WaitForSeconds(waitOpenChest);

        //添加打开宝箱时物品出现动画
        GameObject openChestObject = HelperTools.NewScenePrefab("Openchest");
        openChestObject.transform.parent = chestObject.transform;
        openChestObject.transform.localPosition = new Vector3(0f, 0f, 0f);
        openChestObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));

        //添加拾取物品时获得物品指示动画
        GameObject getItemObject = Instantiate(theClickDamageEffectManager.getItemEffectPrefab) as GameObject;
        getItemObject.SetActive(true);
        getItemObject.transform.parent = theClickDamageEffectManager.getItemEffectRoot;
        // Converts screen pixels into coordinates centred on the screen: at 1280 × 720, a point at
        // (800, 300) becomes (160, -60).
        getItemObject.transform.localPosition = new Vector3(
        screenPt.x - Screen.width / 2, screenPt.y - Screen.height / 2, -1f);
        getItemObject.transform.localScale = new Vector3(1f, 1f, 1f);
        EffectPanelGetItemEffect script = getItemObject.GetComponent<EffectPanelGetItemEffect>();
        script.PlayItemAnimation(targetItem);
    }

    private bool doContainItem = false;
    /// <summary>
    /// Five chest slots, refilled by each death handler before its chests play.
    /// </summary>
    private Queue<TwoVector3> chestLocalPositionQueue = new Queue<TwoVector3>();

    /// <summary>
    /// Pairs a chest slot's local position (v1) with its Euler rotation (v2).
    /// </summary>
    public class TwoVector3
    {
        public Vector3 v1;
        public Vector3 v2;
        public TwoVector3(Vector3 _1, Vector3 _2)
        {
            v1 = _1;
            v2 = _2;
        }
    }

    private void PlayNoChestDropItemAnimation(C_Item targetItem, Vector2 getItemObjectOffset)
    {
        Vector3 screenPt = Vector3.zero;
        screenPt = Camera.main.WorldToScreenPoint(Vector3.zero);
        //添加拾取物品时获得物品指示动画
        GameObject getItemObject = Instantiate(theClickDamageEffectManager.getItemEffectPrefab) as GameObject;
        getItemObject.SetActive(true);
        getItemObject.transform.parent = theClickDamageEffectManager.getItemEffectRoot;
        getItemObject.transform.localPosition = new Vector3(
        screenPt.x - Screen.width / 2 + getItemObjectOffset.x, screenPt.y - Screen.height / 2 + getItemObjectOffset.y, -1f);
        getItemObject.transform.localScale = new Vector3(1f, 1f, 1f);
        EffectPanelGetItemEffect script = getItemObject.GetComponent<EffectPanelGetItemEffect>();
        script.PlayItemAnimation(targetItem);
    }

    /// <summary>
    /// Waits 2.4 - 0.3 = 2.1 s after a kill with drops, or 0.6 s without, then steps the camera.
    /// </summary>
    private IEnumerator DelayedWaitForCameraTrackRouteNextStep()
    {
        float extraTime = 0;
        if (doContainItem == true)
        {
            extraTime = -0.3f;
        }
        else
        {
            extraTime = -1.8f;
        }
        yield return new WaitForSeconds(waitOpenChest + openChestWaitGetItem + getItemWaitFlying + magicNumInSelfUpdating2dEffect + extraTime);
        CameraTrackRouteNextStep();
    }

    /// <summary>
    /// Battle time frozen at the boss kill, or at the D-mode death, so the result screen's delay
    /// does not lengthen the reported duration.
    /// </summary>
    float accumulatedBattleTimeWhenBossIsKilled = 0;
    /// <summary>
    /// D-mode stars depend on remaining HP: above 90% gives 3, above 50% gives 2, otherwise 1; at a
    /// max HP of 1000, 700 left earns 2.
    /// </summary>
    public IEnumerator DelayedShowWinEffectForDMode()
    {

        accumulatedBattleTimeWhenBossIsKilled = accumulatedBattleTime;

        yield return new WaitForSeconds(waitOpenChest + openChestWaitGetItem + getItemWaitFlying + magicNumInSelfUpdating2dEffect);

        int finalResult = 1;
        if (instance.playerBattleInfo.recentHP > instance.playerBattleInfo.HP * 0.5)
        {
            finalResult = 2;
        }
        if (instance.playerBattleInfo.recentHP > instance.playerBattleInfo.HP * 0.90f)
        {
            finalResult = 3;
        }

        theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenCloseForDMode, true, GameData.Instance.recentBossStageBrief.itemList);
    }

    /// <summary>
    /// Normal boss stars depend on kill time: over 10 s gives 1, over 5 s gives 2, otherwise 3, so
    /// a 7.5 s kill earns 2. Several tutorials may then show the result without advancing to the
    /// next stage; if none did, the result screen is told to advance.
    /// </summary>
    public IEnumerator DelayedShowWinEffect()
    {

        accumulatedBattleTimeWhenBossIsKilled = accumulatedBattleTime;

        yield return new WaitForSeconds(waitOpenChest + openChestWaitGetItem + getItemWaitFlying + magicNumInSelfUpdating2dEffect);

        int finalResult = 0;
        if (accumulatedBattleTimeWhenBossIsKilled > 10)
        {
            finalResult = 1;
        }
        else if (accumulatedBattleTimeWhenBossIsKilled > 5)
        {
            finalResult = 2;
        }
        else
        {
            finalResult = 3;
        }

        bool everTriggered = false;
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(GameData.Instance.recentBossStageBrief.stageID);
        if (bigStageConfig.ID == 2
        && !GameData.Instance.playerInfo.GuideList.Contains(23)
        )
        {
            C_BossIroIroInfoOfTargetBigStage bossInfo
            = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(1, 2);

            if (bossInfo.sentLevels.Contains(1) == false)
            {
                // Projects the big stage's star total with this result. Each small stage
                // contributes its stars; the current stage counts with this result if that is
                // higher, or adds it when it has no entry yet. Stars 3, 3 and 1, with the 1 being
                // this stage replayed for 2, total 8 and meet the threshold.
                bool foundInList = false;
                int recentStarNum = 0;
                for (int i = 0; i < bossInfo.smallStageIroIroInfoList.Count; i++)
                {
                    int smallStageStar = bossInfo.smallStageIroIroInfoList[i].star;
                    if (bossInfo.smallStageIroIroInfoList[i].stageID == GameData.Instance.recentBossStageBrief.stageID)
                    {
                        smallStageStar = Mathf.Max(smallStageStar, finalResult);
                        foundInList = true;
                    }
                    recentStarNum += smallStageStar;
                }

                if (foundInList == false)
                {
                    recentStarNum += finalResult;
                }

                if (recentStarNum >= 8)
                {
                    Debug.LogError("StartTutorial23");
                    if (TutorialManager.Instance.CheckTutorial(23, true))
                    {
                        GameData.Instance.enterNextStageAfterBossBattle = false;
                        theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, false,
                        GameData.Instance.recentBossStageBrief.itemList);
                        everTriggered = true;
                    }
                }
            }
        }

        // Tutorial 25 after boss 10 runs only when no owned retinue has a rune slotted; otherwise
        // the guide is reported done.
        if (GameData.Instance.recentBossStageBrief.enemyID == 10)
        {
            bool preCheckOK = true;
            for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueList[i].ItemID > 0)
                {
                    for (int j = 0; j < GameData.Instance.playerInfo.retinueList[i].runeInSlotList.Count; j++)
                    {
                        if (GameData.Instance.playerInfo.retinueList[i].runeInSlotList[j] > 0)
                        {
                            preCheckOK = false;
                        }
                    }
                }
            }

            if (preCheckOK == true)
            {
                Debug.LogError("Tutorial25 正常触发");
                if (TutorialManager.Instance.CheckTutorial(25, true))
                {
                    GameData.Instance.enterNextStageAfterBossBattle = false;
                    theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, false,
                    GameData.Instance.recentBossStageBrief.itemList);
                    everTriggered = true;
                }
            }
            else
            {
                Debug.LogError("Tutorial25 不满足条件 所以略过教程25");
                NetSender.instance.SEND_GUIDE_DONE(25);
            }
        }
        if (GameData.Instance.recentBossStageBrief.enemyID == 12 &&
        TutorialManager.Instance.CheckTutorial(28, true))
        {
            GameData.Instance.enterNextStageAfterBossBattle = false;
            theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, false,
            GameData.Instance.recentBossStageBrief.itemList);
            everTriggered = true;
        }
        // Tutorial 42 after boss 22 runs only when no retinue has raise above 1; otherwise the
        // guide is reported done.
        if (GameData.Instance.recentBossStageBrief.enemyID == 22
        && !GameData.Instance.playerInfo.GuideList.Contains(42)
        )
        {
            bool preCheckOK = true;
            for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueList[i].raise > 1)
                {
                    preCheckOK = false;
                }
            }

            Debug.LogError("Tutorial ID42 preCheckOK = " + preCheckOK);
            if (preCheckOK)
            {
                TutorialManager.Instance.CheckTutorial(42, true);
                GameData.Instance.enterNextStageAfterBossBattle = false;
                theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, false,
                GameData.Instance.recentBossStageBrief.itemList);
                everTriggered = true;
            }
            else
            {
                NetSender.instance.SEND_GUIDE_DONE(42);
            }
        }
        if (GameData.Instance.recentBossStageBrief.enemyID == 26 &&
        TutorialManager.Instance.CheckTutorial(29, true))
        {
            GameData.Instance.enterNextStageAfterBossBattle = false;
            theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, false,
            GameData.Instance.recentBossStageBrief.itemList);
            everTriggered = true;
        }
        // Tutorial 33 after boss 15 is reported done if any equipped weapon has raise above 1;
        // otherwise it may start.
        if (GameData.Instance.recentBossStageBrief.enemyID == 15
        && !GameData.Instance.playerInfo.GuideList.Contains(33))
        {
            bool everRaised = false;
            for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
            {
                if (GameData.Instance.playerInfo.equippedWeaponList[i].raise > 1)
                {
                    everRaised = true;
                    break;
                }
            }

            if (everRaised)
            {
                NetSender.instance.SEND_GUIDE_DONE(33);
            }
            else if (TutorialManager.Instance.CheckTutorial(33, true))
            {
                GameData.Instance.enterNextStageAfterBossBattle = false;
                theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, false,
                GameData.Instance.recentBossStageBrief.itemList);
                everTriggered = true;
            }
        }

        if (everTriggered == false)
        {
            theBattleResultPanel.SetBattleResult(finalResult, OnBattleResultScreenClose, true,
            GameData.Instance.recentBossStageBrief.itemList);
        }
    }

    /// <summary>
    /// Reports the D-mode win with the frozen battle time; the description is hashed again after
    /// the end time is replaced.
    /// </summary>
    private void OnBattleResultScreenCloseForDMode()
    {
        Debug.LogError("OnBattleResultScreenCloseForDMode called");

        GameMain.instance.EnterWaitServerPanel();

        C_BattleDetailInfo beforeBattleDetail = BuildBattleDetailInfo(1, 1);
        beforeBattleDetail.battleEndTime = beforeBattleDetail.battleBeginTime + (long)(accumulatedBattleTimeWhenBossIsKilled * 1000);
        beforeBattleDetail.description = RaldaLin.hashToString(beforeBattleDetail);

        NetSender.instance.SEND_HARDMODE_STAGE_BATTLEEND(
        GameData.Instance.recentBossStageBrief.rankID,
        GameData.Instance.recentBossStageBrief.stageID,
        1,
        (long)(accumulatedBattleTimeWhenBossIsKilled * 1000f),
        beforeBattleDetail);

        SendEndBattleSkillInfo(1);
    }

    /// <summary>
    /// Reports the boss win with the frozen battle time in milliseconds and the rehashed detail,
    /// then flushes skill uses.
    /// </summary>
    private void OnBattleResultScreenClose()
    {
        Debug.LogError("OnBattleResultScreenClose called");

        GameMain.instance.EnterWaitServerPanel();

        C_BattleDetailInfo beforeBattleDetail = BuildBattleDetailInfo(1, 1);
        beforeBattleDetail.battleEndTime = beforeBattleDetail.battleBeginTime + (long)(accumulatedBattleTimeWhenBossIsKilled * 1000);
        beforeBattleDetail.description = RaldaLin.hashToString(beforeBattleDetail);

        // Handle_StageBossResult reads how the battle ended from here.
        GameData.Instance.bossBattleResultIsWin = true;
        NetSender.instance.SEND_STAGE_BATTLEEND(
        GameData.Instance.recentBossStageBrief.rankID,
        GameData.Instance.recentBossStageBrief.stageID,
        1,
        (long)(accumulatedBattleTimeWhenBossIsKilled * 1000f),
        beforeBattleDetail);

        SendEndBattleSkillInfo(1);
    }

    /// <summary>
    /// The server refused the next stage because reborns are missing. The popup holds PopUpPause,
    /// and the stage and rank are cached for StayAtRecentLevel.
    /// </summary>
    public void HandleStageBossResultWhenRebornTimesIsNotEnough(int stageID, int rankID, int rebornTimesNeeded)
    {
        GameMain.instance.LeaveWaitServerPanel();
        Pause(PopUpPause);
        theRebornTimesIsNotEnoughPopUp.PopUp(rebornTimesNeeded);
        tempStageIDCache = stageID;
        tempRankIDCache = rankID;
    }

    int tempStageIDCache = 0;
    int tempRankIDCache = 0;

    /// <summary>
    /// Leaves and re-enters the cached stage at the cached rank.
    /// </summary>
    public void StayAtRecentLevel()
    {
        Resume(PopUpPause);
        //先离开当前关卡 再进入
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_STAGE_LEAVE(tempStageIDCache);
        NetSender.instance.SEND_STAGE_ENTER(tempStageIDCache, tempRankIDCache);
    }

    public void GotoGetRebornStone()
    {
        Resume(PopUpPause);
        LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.RebornPanel);
    }

    /// <summary>
    /// Shows the win effect after 1 s and reports the arena win.
    /// </summary>
    public IEnumerator DelayedShowWinEffectForArena()
    {
        yield return new WaitForSeconds(1);
        winEffectRoot.SetActive(true);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndArena(GameData.Instance.enemyArenaOpponentBattleInfo.ID, 1);
    }

    /// <summary>
    /// Shows the floor's drops after the chest sequence; closing the panel asks about the next
    /// floor.
    /// </summary>
    public IEnumerator DelayedShowSecretPlaceDropItemList()
    {
        yield return new WaitForSeconds(waitOpenChest + openChestWaitGetItem + getItemWaitFlying + magicNumInSelfUpdating2dEffect);
        PopUpGetItemPanel(GameData.Instance.recentFightingSecretPlaceDropItemList);
        theGetItemPanelItemListVersion.RegisterOnCloseAction(PopUpToAskPlayerWantToEnterNextSecretPlace);
    }

    /// <summary>
    /// Fixes the end time before the question, so time spent deciding is not reported.
    /// </summary>
    private void PopUpToAskPlayerWantToEnterNextSecretPlace()
    {
        endServerTime = GameTimeManager.instance.Local_MS;

        instance.PopUpMessageBox(
        LSCManager.GetLS(LSInfo.秘境),
        LSCManager.GetLS(LSInfo.是否进入下一层),
         EnterNextSecretPlaceLevel,
         ShowWinEffectForSecretPlace
        );
    }

    /// <summary>
    /// Ends this floor first and registers the begin request to run when the server confirms, so
    /// the next floor starts only after the end has been accepted.
    /// </summary>
    private void EnterNextSecretPlaceLevel()
    {
        UIMain.Instance.RegisterGeneralActionForServerConfirm(EnterNextScretPlaceLevelImpl);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndSecretPlace(GameData.Instance.recentFightingSecretPlaceFloorID,
        startServerTime, GameTimeManager.instance.Local_MS, BuildBattleDetailInfo(2, 1));
        SendEndBattleSkillInfo(2);
    }

    private void EnterNextScretPlaceLevelImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeginSecretPlace(GameData.Instance.playerInfo.secretPlaceInfo.currentFloor);
    }

    /// <summary>
    /// Ends the floor and loads back to the main scene once the server confirms.
    /// </summary>
    private void ShowWinEffectForSecretPlace()
    {
        UIMain.Instance.RegisterGeneralActionForServerConfirm(LoadBackToMainScene);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendEndSecretPlace(GameData.Instance.recentFightingSecretPlaceFloorID,
        startServerTime, GameTimeManager.instance.Local_MS, BuildBattleDetailInfo(2, 1));
        SendEndBattleSkillInfo(2);
    }

    private void LoadBackToMainScene()
    {
        LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.SecretPlace);
    }

    /// <summary>
    /// Starts the background step and raises both handshake flags; OnTrackRouteToNextNode is called
    /// when the step finishes.
    /// </summary>
    private void CameraTrackRouteNextStep()
    {
        needToCheckInUpdate = true;
        waitingCameraAnimation = true;
        battleBgController.NextStep(OnTrackRouteToNextNode);
    }

    /// <summary>
    /// If the server has already answered, the next enemy spawns now unless the stage-complete
    /// effect is holding the battle. Otherwise only the camera half is marked done, and Update
    /// spawns once the reply arrives.
    /// </summary>
    private void OnTrackRouteToNextNode()
    {
        if (waitingServerConfirm == false)
        {
            needToCheckInUpdate = false;
            if ((pauseFlag & WaitForStageCompleteEffect) == 0)
            {
                OnTrackRouteToNextNodeAndServerAlreadyConfirmed();
            }
        }
        else
        {
            waitingCameraAnimation = false;
            Debug.LogError("OnTrackRouteToNextNode but still waiting ServerConfirm");
        }
    }

    /// <summary>
    /// Lifts EnemyDeadPause and restores the HUD and the Normal area, then spawns the next enemy. A
    /// normal stage prepares the battle info right after its spawn; the survivor spawn prepares it
    /// itself.
    /// </summary>
    public void OnTrackRouteToNextNodeAndServerAlreadyConfirmed()
    {
        Resume(EnemyDeadPause);
        theBossHUD.ShowHUD();
        theBattleAreaManager.SetBattleAreaType(BattleAreaType.Normal);

        if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            SpawnEnemyNormal();
            PrepareEnemyBattleInfoForNormal();

        }
        else if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
        {
            SpawnEnemyAtRecentCameraTrackNodeForSurvivor();
        }
    }

    /// <summary>
    /// Clears the pause bit that waits for the server's PVE battle confirmation.
    /// </summary>
    public void OnPVEBattleRequestServerConfirmed(long seed)
    {
        Resume(WaitForSeedPause);
    }

    /// <summary>
    /// Marked Obsolete. It puts a random pooled character at the boss camera node's spawn point and
    /// sets it idle.
    /// </summary>
    [System.Obsolete("该方法已经过时，请使用SpawnEnemyForBoss代替")]
    private void SpawnTheOnlyEnemyAtTheOnlyCameraTrackNode()
    {
        CharacterPrefabManager.CharacterPrefabInfoSet characterPrefabInfoSet = theCharacterPrefabManager.GetRandomCharacterPrefab();
        theEnemyController.bossCharacterController = characterPrefabInfoSet.targetCharacterPrefab.GetComponent<Animation>();
        if (theEnemyController.bossCharacterController != null)
        {
            theEnemyController.bossCharacterController.transform.parent = theCameraTrackNodeForBoss.GetEnemySpawnPoint();
            theEnemyController.bossCharacterController.transform.localPosition = new Vector3(0f, 0f, 0f);
            theEnemyController.bossCharacterController.transform.localRotation = Quaternion.identity;
            theEnemyController.bossCharacterController.transform.localScale = characterPrefabInfoSet.loaclScale;

            theEnemyController.SetEnemyState(EnemyState.Idle);
        }
    }

    #region ForPrepareEnemyBattleInfo

    /// <summary>
    /// Builds the stage boss. The difficulty is the rank's base plus the big stage's difficulty,
    /// and the level passed is enemyLevel modulo 100, so 235 becomes 35.
    /// </summary>
    private void PrepareEnemyBattleInfoForBoss()
    {
        C_BossStageBrief bossStageBrief = GameData.Instance.recentBossStageBrief;
        int bossID = bossStageBrief.enemyID;
        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(bossID);
        StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(
        GameData.Instance.recentBossStageBrief.rankID);
        StageConfigManager.BigStageConfig bigStageConfig =
        StageConfigManager.GetBigStageConfigWithSmallStageID(GameData.Instance.recentBossStageBrief.stageID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig =
        DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);

        enemyBattleInfo = new EnemyBattleInfo(
        GameData.Instance.recentBossStageBrief.enemyLevel % 100,
        config, difficultyConfig
        , false
        );
        (enemyBattleInfo as EnemyBattleInfo).relatedDropIdList.AddRange(GameData.Instance.recentBossStageBrief.itemList);

        //教程特殊流程预防 慎改
        if (bossStageBrief.enemyID == 6)
        {
            // Tutorial 22 needs a ready skill in the first HUD slot; when it starts, the player
            // HUD is switched back from fast improvement.
            if (thePlayerHUD.playerSkillHUDs[0].skillID > 0
                 && thePlayerHUD.playerSkillHUDs[0].isReady == true
            )
            {
                Debug.LogError("Tutorial22 正常触发");
                Debug.LogError("Tutorial ID22 Check Available");
                if (TutorialManager.Instance.CheckTutorial(22, true,
                ResumeFromTutorial))
                {
                    ShowPlayerHUD();
                    PauseForTutorial();
                }
            }
            else
            {
                Debug.LogError("Tutorial ID22 Check Not available 第一槽位技能不能释放 略过Tutorial22");
                NetSender.instance.SEND_GUIDE_DONE(22);
            }
        }

        // Rage restarts and trigger types 6 and 10 fire before the HUD and DPS are rebuilt.
        theBattleManagerBossRageManager.Init();
        BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(6);
        BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(10);

        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// Builds the D-mode boss at level 100 from the rank's D-mode difficulty base; a mismatch with
    /// the brief's difficulty is only logged.
    /// </summary>
    private void PrepareEnemyBattleInfoForDModeBoss()
    {
        Debug.LogError("PrepareEnemyBattleInfoForDModeBoss called");

        C_BossStageBrief bossStageBrief = GameData.Instance.recentBossStageBrief;
        int bossID = bossStageBrief.enemyID;
        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(bossID);
        StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(
        GameData.Instance.recentBossStageBrief.rankID);
        StageConfigManager.BigStageConfig bigStageConfig =
        StageConfigManager.GetBigStageConfig(GameData.Instance.recentBossStageBrief.stageID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig =
        DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase_DMode + bigStageConfig.difficulty);

        if (GameData.Instance.recentBossStageBrief.difficulty != stageRankConfig.difficultyBase_DMode + bigStageConfig.difficulty)
        {
            Debug.LogError("GameData.Instance.recentBossStageBrief.difficulty != bigStageConfig.difficulty " +
            "GameData.Instance.recentBossStageBrief.difficulty = " + GameData.Instance.recentBossStageBrief.difficulty +
            "bigStageConfig.difficulty = " + (stageRankConfig.difficultyBase_DMode + bigStageConfig.difficulty));
        }

        enemyBattleInfo = new EnemyBattleInfo(
        100,
        config, difficultyConfig, true
        );
        (enemyBattleInfo as EnemyBattleInfo).relatedDropIdList.AddRange(GameData.Instance.recentBossStageBrief.itemList);

        theBattleManagerBossRageManager.Init();
        BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(6);
        BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(10);

        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// The goblin has default stats and is flagged as a goblin, so Update deals it no DPS damage.
    /// </summary>
    private void PrepareEnemyBattleInfoForGoblin()
    {
        enemyBattleInfo = new EnemyBattleInfo();
        enemyBattleInfo.isGoblin = true;
        enemyBattleInfo.isImmortal = false;
        AfterEnemyBattleInfoPrepared();
    }

    private void PrepareEnemyBattleInfoForArena()
    {
        enemyBattleInfo = new PlayerBattleInfo();
        enemyBattleInfo.CopyFrom(GameData.Instance.enemyArenaOpponentBattleInfo);
        (enemyBattleInfo as PlayerBattleInfo).playerName = GameData.Instance.enemyArenaOpponentBattleInfo.playerName;
        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// The ladder boss is immortal at difficulty 1 and level 100; only accumulatedDamage matters,
    /// so it starts at 0.
    /// </summary>
    private void PrepareEnemyBattleInfoForLadder()
    {
        int bossID = GameData.Instance.damageLadderEnemyID;
        DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(1);
        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(bossID);

        enemyBattleInfo = new EnemyBattleInfo(100,
        config, difficultyConfig
        , false
        );
        enemyBattleInfo.isGoblin = false;
        enemyBattleInfo.isImmortal = true;
        enemyBattleInfo.accumulatedDamage = 0;
        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// Alternates with every call. While monsterSpawned is false it builds the wave's immortal boss
    /// with the wave's extra skill and restarts the start time; otherwise it builds the wave's
    /// altar with 1 HP and skill 9999. The flag flips afterwards, so spawns go boss, altar, boss.
    /// </summary>
    private void PrepareEnemyBattleInfoForSurvivor()
    {
        int bossID = GameData.Instance.survivorWave.bossID;
        int waveID = GameData.Instance.survivorWave.waveID;
        int difficultyInt = GameData.Instance.survivorWave.difficulty;
        int altarID = GameData.Instance.survivorWave.altarID;

        if (monsterSpawned == false)
        {
            DifficultyConfigManager.DifficultyConfig difficultyConfig
            = DifficultyConfigManager.GetDifficultyConfig(difficultyInt);
            BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(bossID);

            enemyBattleInfo = new EnemyBattleInfo(0,
            config, difficultyConfig
            , false
            );
            enemyBattleInfo.isGoblin = false;
            enemyBattleInfo.isImmortal = true;
            enemyBattleInfo.accumulatedDamage = 0;
            (enemyBattleInfo as EnemyBattleInfo).skillIDList.Add(GameData.Instance.survivorWave.addSkillID);
            startServerTime = GameTimeManager.instance.Local_MS;
        }
        else
        {
            SurvivorConfigManager.SurvivorAltarConfig config = SurvivorConfigManager.GetSurvivorTrialAltarConfig(altarID);
            enemyBattleInfo = new EnemyBattleInfo();
            enemyBattleInfo.type = 4;
            enemyBattleInfo.enemyID = altarID;
            (enemyBattleInfo as EnemyBattleInfo).name = config.name;
            enemyBattleInfo.recentHP = enemyBattleInfo.HP = 1;
            (enemyBattleInfo as EnemyBattleInfo).skillIDList.Add(9999);
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(8);
        }

        monsterSpawned = !monsterSpawned;
        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// Skill battle info is a default record of type 6 that only collects accumulatedDamage from
    /// area clicks.
    /// </summary>
    private void PrepareEnemyBattleInfoForSkill()
    {
        int bossID = 1;
        DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(1);
        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(bossID);

        enemyBattleInfo = new EnemyBattleInfo();

        enemyBattleInfo.isGoblin = false;
        enemyBattleInfo.isImmortal = false;
        enemyBattleInfo.accumulatedDamage = 0;
        enemyBattleInfo.type = 6;

        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// A floor with a bossID above 0 fights that boss; otherwise it fights the floor's monster with
    /// prefix 0.
    /// </summary>
    private void PrepareEnemyBattleInfoForRecretPlace()
    {
        SecretPlaceInfoConfigManager.SecretPlaceInfoConfig secretPlaceInfoConfig
                        = SecretPlaceInfoConfigManager.GetSecretPlaceInfo(GameData.Instance.recentFightingSecretPlaceFloorID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig =
        DifficultyConfigManager.GetDifficultyConfig(secretPlaceInfoConfig.enemyDifficulty);

        if (secretPlaceInfoConfig.bossID > 0)
        {
            BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(secretPlaceInfoConfig.bossID);
            enemyBattleInfo = new EnemyBattleInfo(secretPlaceInfoConfig.enemyLevel,
            config, difficultyConfig
            , false);
        }
        else
        {
            MonsterConfigManager.MonsterConfig config =
            MonsterConfigManager.GetMonsterConfig(secretPlaceInfoConfig.enemyID);

            enemyBattleInfo = new EnemyBattleInfo(secretPlaceInfoConfig.enemyLevel,
            config, 0, difficultyConfig);
        }

        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// multiValue minus 1 goes to ApplyPercentageUpOnBaseBattleInfo, so a multiValue of 1 adds
    /// nothing. HP is then set to the server's current HP, so a partly beaten boss resumes where it
    /// was.
    /// </summary>
    private void PrepareEnemyBattleInfoForWantedBoss()
    {

        C_WantedBossInfo wantedBossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
        DifficultyConfigManager.DifficultyConfig difficultyConfig =
                                    DifficultyConfigManager.GetDifficultyConfig(wantedBossInfo.difficulty);

        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(wantedBossInfo.bossID);
        enemyBattleInfo = new EnemyBattleInfo(0,
        config, difficultyConfig
        , false
        );
        enemyBattleInfo.ApplyPercentageUpOnBaseBattleInfo(wantedBossInfo.multiValue - 1);
        enemyBattleInfo.recentHP = wantedBossInfo.curHp;
        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// The guild boss is immortal; only the damage dealt is reported.
    /// </summary>
    private void PrepareEnemyBattleInfoForGuildBoss()
    {
        C_UnionSingleBossInfo guildBossInfo = GameData.Instance.unionBossInfo;

        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(GameData.Instance.unionBossInfo.bossID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig =
                                    DifficultyConfigManager.GetDifficultyConfig(GuildConfigManager.GetGuildBossDifficultyFromGuildBossID(guildBossInfo.bossID));
        enemyBattleInfo = new EnemyBattleInfo(0,
        config, difficultyConfig
        , false
        );
        enemyBattleInfo.isGoblin = false;
        enemyBattleInfo.isImmortal = true;
        AfterEnemyBattleInfoPrepared();
    }

    /// <summary>
    /// Builds the preaching boss from GameData's boss ID and difficulty at level 0, and it can die.
    /// </summary>
    public void PrepareEnemyBattleInfoForPreaching()
    {
        BossConfigManager.BossConfig config = BossConfigManager.GetBossConfig(GameData.Instance.preachingBossID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig =
                                    DifficultyConfigManager.GetDifficultyConfig(GameData.Instance.preachingBossDifficulty);
        enemyBattleInfo = new EnemyBattleInfo(0,
        config, difficultyConfig
        , false
        );
        enemyBattleInfo.isGoblin = false;
        enemyBattleInfo.isImmortal = false;
        AfterEnemyBattleInfoPrepared();
    }

    #endregion

    #region SpawnEnemyMethod
    /// <summary>
    /// 生成Normal关卡怪
    /// </summary>
    private void SpawnEnemyNormal()
    {
        // Builds the current encounter's 2D character from its textures. Monsters use their own
        // zoom and type, while altars and chests use zoom 1 and type 0.
        C_NormalStageDetail stageDetail =
        GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID];

        int encounterType = GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].type;

        if (encounterType < 4)
        {
            MonsterConfigManager.MonsterConfig monsterConfig = MonsterConfigManager.GetMonsterConfig(
            stageDetail.enemyID
            );
            string prefabName = monsterConfig.relatedPrefabName;
            Texture2D battleCharacter;
            Texture2D handCharacter;
            battleCharacter = HelperTools.GetBattleCharacter(prefabName, out handCharacter);

            // The shader code follows the prefix ID: 0 gives 3B, 1 to 18 give 4B, 201 and 301 give
            // 5B, and any other prefix keeps 3B.
            string shader = "3B";

            if (stageDetail.enemyPrefixID == 0)
            {
                shader = "3B";
            }
            else if (stageDetail.enemyPrefixID >= 0 && stageDetail.enemyPrefixID <= 18)
            {
                shader = "4B";
            }
            else if (stageDetail.enemyPrefixID == 201 || stageDetail.enemyPrefixID == 301)
            {
                shader = "5B";
            }

            theEnemyController.InitEnemyCharacter(
                     battleCharacter,
                     handCharacter,
                     monsterConfig.zoom,
                     shader,
                     monsterConfig.smallEnemyType);

        }
        else if (encounterType == 4)
        {
            MonsterConfigManager.AltarConfig altarConfig = MonsterConfigManager.GetAltarConfig(
            stageDetail.enemyID
            );
            string prefabName = altarConfig.relatedPrefab;
            Texture2D battleCharacter;
            Texture2D handCharacter;
            battleCharacter = HelperTools.GetBattleCharacter(prefabName, out handCharacter);

            string shader = "3B";
            theEnemyController.InitEnemyCharacter(
                                       battleCharacter,
                                       handCharacter,
                                       1f,
                                       shader,
                                       0);
        }
        else if (encounterType == 5)
        {
            MonsterConfigManager.ChestConfig chestConfig = MonsterConfigManager.GetChestConfig(
            stageDetail.enemyID
            );
            string prefabName = chestConfig.relatedPrefabName;

            Texture2D battleCharacter;
            Texture2D handCharacter;
            battleCharacter = HelperTools.GetBattleCharacter(prefabName, out handCharacter);

            string shader = "3B";
            theEnemyController.InitEnemyCharacter(
                                                   battleCharacter,
                                                   handCharacter,
                                                   1f,
                                                   shader,
                                                   0);
        }


        // At most one of guides 201 and 202 starts per spawn, and each pauses the battle until its
        // callback.
        if (TutorialManager.Instance.CheckTutorial(201, true, ResumeFromTutorial))
        {
            PauseForTutorial();
        }
        else if (TutorialManager.Instance.CheckTutorial(202, true, ResumeFromTutorial))
        {
            PauseForTutorial();
        }

        // At level 100 or above with no reborn yet, guide 30 starts if the player holds enough of
        // item 50002 for the first reborn.
        if (GameData.Instance.playerInfo.Lv >= 100 && GameData.Instance.playerInfo.rebornTimes == 0)
        {
            PlayerEXPConfigManager.RebornConfig rebornConfig = PlayerEXPConfigManager.GetRebornConfig(GameData.Instance.playerInfo.rebornTimes);
            double HaveRebornStoneNum = GameData.Instance.playerInfo.GetItemNum(50002);
            bool rebornStoneEnough = HaveRebornStoneNum >= rebornConfig.needRebornStoneNum;
            if (rebornStoneEnough && TutorialManager.Instance.CheckTutorial(30, true, ResumeFromTutorial))
            {
                PauseForTutorial();
            }
        }
    }

    /// <summary>
    /// Survivor spawn. The boss half starts the 15 s stopwatch and shows the wave title; the altar
    /// half hides the survivor panel and shows the altar under the previous wave number. Both use
    /// shader 7B.
    /// </summary>
    private void SpawnEnemyAtRecentCameraTrackNodeForSurvivor()
    {
        if (monsterSpawned == false)
        {
            monsterKilled = false;
            survivorBattlePanelGO.SetActive(true);
            survivorBattleStopWatch.InitStopWatch(15f, OnSurvivorBattleCountToZero);

            int bossID = GameData.Instance.survivorWave.bossID;
            int prefixID = GameData.Instance.survivorWave.prefixID;
            string title =
             ProfixConfigManager.GetProfixConfig(prefixID).name
                 + BossConfigManager.GetBossConfig(bossID).name;

            theAccountInfoHUD.ApplySurvivorTrialStageInfo(GameData.Instance.survivorWave.waveID,
            title);

            BossConfigManager.BossConfig bossBossConfig = BossConfigManager.GetBossConfig(bossID);
            string prefabName = bossBossConfig.relatedPrefab;
            Texture2D battleCharacter;
            Texture2D handCharacter;
            battleCharacter = HelperTools.GetBattleCharacter(prefabName, out handCharacter);
            string shader = "7B";
            theEnemyController.InitEnemyCharacter(
                                    battleCharacter,
                                    handCharacter,
                                    bossBossConfig.zoom,
                                    shader,
                                    bossBossConfig.smallEnemyType);
        }
        else
        {
            survivorBattlePanelGO.SetActive(false);

            int altarID = GameData.Instance.survivorWave.altarID;
            SurvivorConfigManager.SurvivorAltarConfig altarConfig = SurvivorConfigManager.GetSurvivorTrialAltarConfig(altarID);

            theAccountInfoHUD.ApplySurvivorTrialStageInfo(GameData.Instance.survivorWave.waveID - 1,
            altarConfig.name);
            string prefabName = altarConfig.relatedPrefabName;

            Texture2D battleCharacter;
            Texture2D handCharacter;
            battleCharacter = HelperTools.GetBattleCharacter(prefabName, out handCharacter);

            string shader = "7B";
            theEnemyController.InitEnemyCharacter(
                                                    battleCharacter,
                                                    handCharacter,
                                                    1f,
                                                    shader,
                                                    0);
        }

        // Prepared after the visuals, so the monsterSpawned value read above matches; the prepare
        // call is what flips it.
        PrepareEnemyBattleInfoForSurvivor();
    }


    /// <summary>
    /// Every boss-type mode spawns through here with shader 6B at zoom 1; only the goblin sets the
    /// goblin flag.
    /// </summary>
    private void SpawnEnemyForBoss(string relatedPrefabName, int smallEnemyType, bool isAGoblin = false)
    {
        Texture2D battleCharacter;
        Texture2D handCharacter;
        battleCharacter = HelperTools.GetBattleCharacter(relatedPrefabName, out handCharacter);
        string shader = "6B";
        theEnemyController.InitEnemyCharacter(
                                battleCharacter,
                                handCharacter,
                                1f,
                                shader,
                                smallEnemyType,
                                null,
                                1,
                                isAGoblin);
    }

    /// <summary>
    /// 生成Normal关卡怪
    /// </summary>
    [System.Obsolete("该方法已经过时，请使用SpawnEnemyNormal代替")]
    private void SpawnEnemyAtRecentCameraTrackNodeForNormal()
    {
        // Marked Obsolete. It spawns a 3D prefab at the camera route node. Prefixes with an
        // alternative prefab use that object; others get a pooled prefab with a colour pair picked
        // by prefix rarity (1, above 1, or 0 and below).
        C_NormalStageDetail stageDetail =
        GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID];

        int encounterType = GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].type;
        if (encounterType < 4)
        {
            int prefixID = GameData.Instance.recentNormalStageBrief
            .normalStageDetailList[
            GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].enemyPrefixID;
            string specialPfabName = ProfixConfigManager.GetProfixConfig(prefixID).alternativePrefabName;
            if (specialPfabName != string.Empty)
            {
                GameObject specialGO = HelperTools.NewHero(specialPfabName);
                specialGO.transform.parent = theCameraTrackRoute.GetEnemySpawnPoint();
                Renderer[] rs = specialGO.GetComponentsInChildren<Renderer>();
                for (int i = 0; i < rs.Length; i++)
                {
                    ToonShaderAnimation temp = rs[i].gameObject.GetComponent<ToonShaderAnimation>();
                    if (temp == null)
                    {
                        temp = rs[i].gameObject.AddComponent<ToonShaderAnimation>();
                    }
                    Material targetMaterial = HelperTools.GetMaterial(rs[i]);
                    temp.Init(targetMaterial, new Color(1, 1, 0.5882353f, 0.19607843f), new Color(1, 1, 0.5882353f, 0.74509805f));
                }
                specialGO.transform.localPosition = Vector3.zero;
                specialGO.transform.localEulerAngles = Vector3.zero;
                theEnemyController.bossCharacterController = specialGO.GetComponent<Animation>();
                theEnemyController.SetEnemyState(EnemyState.Idle);
                theEnemyController.chestOrAltarNoneAnimationGO = specialGO;
            }
            else
            {
                int enemyID = GameData.Instance.recentNormalStageBrief
                .normalStageDetailList[
                GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].enemyID;
                string normalEnemyRelatedPrefabName
                = MonsterConfigManager.GetMonsterConfig(enemyID).relatedPrefabName;

                string leftWeaponPrefabName
                = MonsterConfigManager.GetMonsterConfig(enemyID).leftWeaponPrefabName;

                string rightWeaponPrefabName
                = MonsterConfigManager.GetMonsterConfig(enemyID).rightWeaponPrefabName;

                CharacterPrefabManager.CharacterPrefabInfoSet characterPrefabInfoSet
                = theCharacterPrefabManager.GetCharacterPrefab(
                normalEnemyRelatedPrefabName,
                leftWeaponPrefabName, rightWeaponPrefabName
                );
                theEnemyController.bossCharacterController = characterPrefabInfoSet.targetCharacterPrefab.GetComponent<Animation>();

                int prefixRarity = ProfixConfigManager.GetProfixConfig(prefixID).prefixRarity;

                if (prefixRarity == 1)
                {
                    Renderer[] rs = theEnemyController.bossCharacterController.GetComponentsInChildren<Renderer>();
                    for (int i = 0; i < rs.Length; i++)
                    {
                        ToonShaderAnimation temp = rs[i].gameObject.GetComponent<ToonShaderAnimation>();
                        if (temp == null)
                        {
                            temp = rs[i].gameObject.AddComponent<ToonShaderAnimation>();
                        }
                        Material targetMaterial = HelperTools.GetMaterial(rs[i]);
                        temp.Init(targetMaterial, new Color(0, 130 / 255.0f, 255 / 255.0f, 50 / 255.0f),
                                  new Color(0, 130 / 255.0f, 255 / 255.0f, 190 / 255.0f)
                         );
                    }
                }
                else if (prefixRarity > 1)
                {
                    Renderer[] rs = theEnemyController.bossCharacterController.GetComponentsInChildren<Renderer>();
                    for (int i = 0; i < rs.Length; i++)
                    {
                        ToonShaderAnimation temp = rs[i].gameObject.GetComponent<ToonShaderAnimation>();
                        if (temp == null)
                        {
                            temp = rs[i].gameObject.AddComponent<ToonShaderAnimation>();
                        }
                        Material targetMaterial = HelperTools.GetMaterial(rs[i]);
                        temp.Init(targetMaterial, new Color(1, 1, 0.5882353f, 0.19607843f), new Color(1, 1, 0.5882353f, 0.74509805f));
                    }
                }
                else
                {
                    Renderer[] rs = theEnemyController.bossCharacterController.GetComponentsInChildren<Renderer>();
                    for (int i = 0; i < rs.Length; i++)
                    {
                        ToonShaderAnimation temp = rs[i].gameObject.GetComponent<ToonShaderAnimation>();
                        if (temp == null)
                        {
                            temp = rs[i].gameObject.AddComponent<ToonShaderAnimation>();
                        }
                        Material targetMaterial = HelperTools.GetMaterial(rs[i]);
                        temp.Init(targetMaterial, Color.black
                                                , Color.black
                         );
                    }
                }

                if (theEnemyController.bossCharacterController != null)
                {
                    theEnemyController.bossCharacterController.transform.parent = theCameraTrackRoute.GetEnemySpawnPoint();
                    theEnemyController.bossCharacterController.transform.localPosition = new Vector3(0f, 0f, 0f);
                    theEnemyController.bossCharacterController.transform.localRotation = Quaternion.identity;
                    theEnemyController.bossCharacterController.transform.localScale = characterPrefabInfoSet.loaclScale;
                    theEnemyController.SetEnemyState(EnemyState.Idle);
                }
                else
                {
                    Debug.LogError("EPICCCCCCCFAIL SpawnEnemyAtRecentCameraTrackNodeForNormal theEnemyController.bossCharacterController == null");
                }
            }
        }
        else if (encounterType == 4)
        {
            MonsterConfigManager.AltarConfig config = MonsterConfigManager.GetAltarConfig(
            GameData.Instance.recentNormalStageBrief
            .normalStageDetailList[
            GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].enemyID);

            GameObject altarGO = HelperTools.NewHero(config.relatedPrefab);
            altarGO.transform.parent = theCameraTrackRoute.GetEnemySpawnPoint();
            altarGO.transform.localPosition = new Vector3(0f, 0f, 0f);
            altarGO.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            theEnemyController.chestOrAltarNoneAnimationGO = altarGO;
        }
        else if (encounterType == 5)
        {
            MonsterConfigManager.ChestConfig config = MonsterConfigManager.GetChestConfig(
            GameData.Instance.recentNormalStageBrief
            .normalStageDetailList[
            GameData.Instance.recentNormalStageBrief.recentFightingEnemyID].enemyID);

            GameObject chestGO = HelperTools.NewHero(config.relatedPrefabName);
            chestGO.transform.parent = theCameraTrackRoute.GetEnemySpawnPoint();
            chestGO.transform.localPosition = new Vector3(0f, 0f, 0f);
            chestGO.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            theEnemyController.chestOrAltarNoneAnimationGO = chestGO;
        }

        PrepareEnemyBattleInfoForNormal();

        if (TutorialManager.Instance.CheckTutorial(201, true, ResumeFromTutorial))
        {
            PauseForTutorial();
        }
        else if (TutorialManager.Instance.CheckTutorial(202, true, ResumeFromTutorial))
        {
            PauseForTutorial();
        }

        if (GameData.Instance.playerInfo.Lv >= 100 && GameData.Instance.playerInfo.rebornTimes == 0)
        {
            PlayerEXPConfigManager.RebornConfig rebornConfig = PlayerEXPConfigManager.GetRebornConfig(GameData.Instance.playerInfo.rebornTimes);
            double HaveRebornStoneNum = GameData.Instance.playerInfo.GetItemNum(50002);
            bool rebornStoneEnough = HaveRebornStoneNum >= rebornConfig.needRebornStoneNum;
            if (rebornStoneEnough && TutorialManager.Instance.CheckTutorial(30, true, ResumeFromTutorial))
            {
                PauseForTutorial();
            }
        }
    }

    /// <summary>
    /// Builds the current encounter's battle info; trigger counters are reset first for every
    /// encounter.
    /// </summary>
    private void PrepareEnemyBattleInfoForNormal()
    {
        C_NormalStageDetail stageDetail =
        GameData.Instance.recentNormalStageBrief
        .normalStageDetailList[
        GameData.Instance.recentNormalStageBrief.recentFightingEnemyID];

        BattleManagerTriggerSkillManager.Instance.ResetTriggerTimes();

        int encounterType = stageDetail.type;
        if (encounterType < 4)
        {
            int enemyID = stageDetail.enemyID;
            int prefixID = stageDetail.enemyPrefixID;

            StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(
            GameData.Instance.recentNormalStageBrief.rankID);
            StageConfigManager.BigStageConfig bigStageConfig =
            StageConfigManager.GetBigStageConfigWithSmallStageID(GameData.Instance.recentNormalStageBrief.stageID);
            DifficultyConfigManager.DifficultyConfig difficultyConfig =
            DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);

            // A difference between the brief's difficulty and the computed one is only logged; the
            // computed one is used.
            if (GameData.Instance.recentNormalStageBrief.difficulty != stageRankConfig.difficultyBase + bigStageConfig.difficulty)
            {
                Debug.LogError("GameData.Instance.recentNormalStageBrief.difficulty != bigStageConfig.difficulty" +
                "GameData.Instance.recentNormalStageBrief.difficulty = " + GameData.Instance.recentNormalStageBrief.difficulty +
                "bigStageConfig.difficulty = " + (stageRankConfig.difficultyBase + bigStageConfig.difficulty));
            }

            MonsterConfigManager.MonsterConfig config = MonsterConfigManager.GetMonsterConfig(enemyID);

            enemyBattleInfo = new EnemyBattleInfo(
            GameData.Instance.recentNormalStageBrief.level, config, prefixID, difficultyConfig);
            (enemyBattleInfo as EnemyBattleInfo).relatedDropIdList.AddRange(stageDetail.itemlist);
            enemyBattleInfo.type = stageDetail.type;

            if (prefixID > 0)
            {
                TutorialManager.Instance.CheckTutorial(15, true);
            }


            // Type 3 encounters get skill 9999, which makes them escape when it fires.
            if (stageDetail.type == 3)
            {
                (enemyBattleInfo as EnemyBattleInfo).skillIDList.Add(9999);
            }
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(6);
            // Trigger type 6 fires for every monster encounter, type 9 for types 1 and 2, and type
            // 8 for prefixes above 300 as well as for altars and chests.
            if (stageDetail.type == 1 || stageDetail.type == 2)
            {
                BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(9);
            }
            if (prefixID > 300)
            {
                BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(8);
            }
        }
        else if (encounterType == 4)
        {
            MonsterConfigManager.AltarConfig config = MonsterConfigManager.GetAltarConfig(stageDetail.enemyID);

            enemyBattleInfo = new EnemyBattleInfo();

            enemyBattleInfo.type = 4;
            enemyBattleInfo.enemyID = stageDetail.enemyID;
            (enemyBattleInfo as EnemyBattleInfo).name = config.name;
            enemyBattleInfo.recentHP = enemyBattleInfo.HP = 1;
            (enemyBattleInfo as EnemyBattleInfo).skillIDList.Add(9999);
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(8);
        }
        else if (encounterType == 5)
        {
            MonsterConfigManager.ChestConfig config = MonsterConfigManager.GetChestConfig(stageDetail.enemyID);
            enemyBattleInfo = new EnemyBattleInfo();
            enemyBattleInfo.type = 5;
            enemyBattleInfo.enemyID = stageDetail.enemyID;
            (enemyBattleInfo as EnemyBattleInfo).name = config.name;
            enemyBattleInfo.recentHP = enemyBattleInfo.HP = 1;
            (enemyBattleInfo as EnemyBattleInfo).skillIDList.Add(9999);
            BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(8);
        }

        AfterEnemyBattleInfoPrepared();
    }
    #endregion
    /// <summary>
    /// Every prepare path ends here, so the boss HUD and both DPS caches always match the new
    /// enemy.
    /// </summary>
    private void AfterEnemyBattleInfoPrepared()
    {
        theBossHUD.Init(enemyBattleInfo as EnemyBattleInfo);
        ReCalculatePlayerDPS();
    }

    /// <summary>
    /// Enemy DPS is floored at 0, because Update subtracts it from player HP every frame and a
    /// negative value would heal.
    /// </summary>
    private void ReCalculatePlayerDPS()
    {
        playerDPSCache = BattleLogic.Instance.CalculateDPS(playerBattleInfo, enemyBattleInfo);
        enemyDPSCache = System.Math.Max(BattleLogic.Instance.CalculateDPS(enemyBattleInfo, playerBattleInfo), 0);
    }

    /// <summary>
    /// Clones both measuring points with their parent and local transform, then re-parents the
    /// clones under this object. Assigning transform.parent keeps world position, so the clones
    /// stay where the originals are.
    /// </summary>
    private void CalculateOperatingAreaSize()
    {
        GameObject uPGO = Instantiate(messurePtUP);
        GameObject downGO = Instantiate(messurePtDown);



        uPGO.transform.parent = messurePtUP.transform.parent;
        uPGO.transform.localPosition = messurePtUP.transform.localPosition;
        uPGO.transform.localScale = messurePtUP.transform.localScale;

        downGO.transform.parent = messurePtDown.transform.parent;
        downGO.transform.localPosition = messurePtDown.transform.localPosition;
        downGO.transform.localScale = messurePtDown.transform.localScale;


        uPGO.transform.parent = base.transform;
        downGO.transform.parent = base.transform;
    }

    public void RefreshAccountPanel()
    {
        theAccountInfoHUD.ApplyPlayerInfo(GameData.Instance.playerInfo, true);
    }

    /// <summary>
    /// From a boss stage, leaves it and re-enters its stage ID at the normal stage's rank.
    /// </summary>
    public void OnBackToNormalStageBtnClicked()
    {
        if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {

        }
        else if (RecentBattleStageTypeCache == BattleStageType.BossStage)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_STAGE_LEAVE(
            GameData.Instance.recentBossStageBrief.stageID);
            NetSender.instance.SEND_STAGE_ENTER(
            GameData.Instance.recentBossStageBrief.stageID, GameData.Instance.recentNormalStageBrief.rankID);
        }
        else if (RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
        {
            Debug.LogError("不应该走到这里");
        }
    }

    /// <summary>
    /// Builds the battle report: time window, click count and spreads, enemy, result, the player's
    /// stats, HP left, and every weapon and retinue. Callers pass a battle type (1 stage and boss,
    /// 2 secret place, 3 ladder, 4 goblin, 5 wanted, 6 skill, 7 guild boss, 8 preaching, 9
    /// survivor) and a result flag.
    /// </summary>
    private C_BattleDetailInfo BuildBattleDetailInfo(int battleType, int inputBattleResult)
    {
        C_BattleDetailInfo targetInfo = new C_BattleDetailInfo();
        targetInfo.macAddress = string.Empty;
        targetInfo.battleBeginTime = startServerTime;
        targetInfo.battleEndTime = endServerTime <= 0 ? GameTimeManager.instance.Local_MS : endServerTime;
        targetInfo.clickTimes = clickDamageList.Count; // 暂时拿伤害List

        // Must run before the variance fields below are read, since it computes them from this
        // battle's clicks.
        ProcessClickExtraInfo();


        targetInfo.enemyID = enemyBattleInfo.enemyID;
        targetInfo.enemyLevel = (enemyBattleInfo as EnemyBattleInfo).finalLevel;
        targetInfo.battleResult = inputBattleResult;
        targetInfo.personInfo = GameData.Instance.playerInfo.playerBattleInfo.GetBattlePersonInfo();
        targetInfo.personInfo.lv = GameData.Instance.playerInfo.Lv;
        targetInfo.personInfo.reborns = GameData.Instance.playerInfo.rebornTimes;

        targetInfo.remainingHP = Instance.playerBattleInfo.recentHP;

        targetInfo.clickIntervalVariance = avgSqrSumToShow;
        targetInfo.clickPosDistanceVariance = avgSqrSumV2ToShow;

        // 版本号;
        targetInfo.version = 1;

        // The hash covers the record as it stands here; the weapon and retinue lists are attached
        // after it.
        targetInfo.description = RaldaLin.hashToString(targetInfo);


        targetInfo.personInfo.battleWeaponInfoList = new List<C_BattleWeapon>();

        List<C_Weapon> allWpn = GameData.Instance.playerInfo.GetAllWeapon();
        for (int i = 0; i < allWpn.Count; i++)
        {
            C_BattleWeapon temp = new C_BattleWeapon();
            temp.id = allWpn[i].ItemID;
            temp.lv = allWpn[i].LV;
            temp.rank = allWpn[i].rank;
            temp.raise = allWpn[i].raise;
            targetInfo.personInfo.battleWeaponInfoList.Add(temp);
        }

        targetInfo.personInfo.battleRetinueInfoList = new List<C_BattleRetinue>();

        List<C_Retinue> allRet = GameData.Instance.playerInfo.GetAllRetinue();
        for (int i = 0; i < allRet.Count; i++)
        {
            C_BattleRetinue temp = new C_BattleRetinue();
            temp.id = allRet[i].ItemID;
            temp.lv = allRet[i].LV;
            temp.rank = allRet[i].rank;
            temp.raise = allRet[i].raise;
            targetInfo.personInfo.battleRetinueInfoList.Add(temp);
        }

        return targetInfo;
    }

    /// <summary>
    /// Sends the skill uses since the window start and opens a new window. Callers pass 1 for
    /// stage, 2 secret place, 4 goblin, 5 skill battle and 6 survivor.
    /// </summary>
    private void SendEndBattleSkillInfo(int battleType)
    {
        NetSender.instance.Send_EndBattleSkillRequest(battleStartTimeForSkillUse, GameTimeManager.instance.Local_MS, skillUseInfoList, battleType, playerBattleInfo.playerSkillInfoList);
        battleStartTimeForSkillUse = GameTimeManager.instance.Local_MS;
        skillUseInfoList.Clear();
    }

    /// <summary>
    /// Leaving mid-battle, handled per mode and ignored while a boss battle request is pending. A
    /// normal stage starts hang-up and loads the main scene, and a living boss reports a loss with
    /// the battle time. Ladder, survivor and skill end as if their timer ran out; secret place and
    /// wanted leave without a report; goblin, guild boss and preaching ignore the button.
    /// </summary>
    public void OnHomeBtnClicked()
    {
        if ((pauseFlag & FightBossBtnClickedPause) != 0)
        {
            return;
        }

        if (recentBattleStageTypeCache == BattleStageType.NormalStage)
        {
            NetSender.instance.SendHangUpBegin();
            LoadingManager.Instance.StartLoadMainScene();
        }
        else if (RecentBattleStageTypeCache == BattleStageType.BossStage)
        {
            if (theEnemyController.RecentEnemyState != EnemyState.Dead)
            {
                GameMain.instance.EnterWaitServerPanel();

                //当一次关卡Boss战中 若出场怪物死亡 则客户端会告诉服务器已经死了 去收取掉落
                //当一次关卡Boss战中 若主角死亡 则客户端会告诉服务器已经死了 不去收取掉落，期间还做不了任何操作 只能选择看广告回血或者回退上一关
                //当一次关卡Boss战中 若自行逃离 则客户端会告诉服务器已经逃离 不去收取掉落
                NetSender.instance.SendHangUpBegin();

                C_BattleDetailInfo beforeBattleDetail = BuildBattleDetailInfo(1, 0);

                GameData.Instance.bossBattleResultIsWin = false;
                NetSender.instance.SEND_STAGE_BATTLEEND(
                GameData.Instance.recentBossStageBrief.rankID,
                GameData.Instance.recentBossStageBrief.stageID,
                0,
                (long)(accumulatedBattleTime * 1000f),
                beforeBattleDetail);

                SendEndBattleSkillInfo(1);
            }
        }
        else if (RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
        {
            if (theEnemyController.RecentEnemyState != EnemyState.Dead)
            {
                GameMain.instance.EnterWaitServerPanel();

                //当一次关卡Boss战中 若出场怪物死亡 则客户端会告诉服务器已经死了 去收取掉落
                //当一次关卡Boss战中 若主角死亡 则客户端会告诉服务器已经死了 不去收取掉落，期间还做不了任何操作 只能选择看广告回血或者回退上一关
                //当一次关卡Boss战中 若自行逃离 则客户端会告诉服务器已经逃离 不去收取掉落
                NetSender.instance.SendHangUpBegin();
                NetSender.instance.SEND_HARDMODE_STAGE_BATTLEEND(
                GameData.Instance.recentBossStageBrief.rankID,
                GameData.Instance.recentBossStageBrief.stageID,
                0,
                (long)(accumulatedBattleTime * 1000f),
                BuildBattleDetailInfo(1, 0));

                SendEndBattleSkillInfo(1);
            }
        }
        else if (RecentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
        {
            return;
        }
        else if (recentBattleStageTypeCache == BattleStageType.LadderStage)
        {
            if (theEnemyController.RecentEnemyState != EnemyState.Dead)
            {
                OnLadderBattleCountToZero();
            }
        }
        else if (recentBattleStageTypeCache == BattleStageType.SurvivorTrial)
        {
            endServerTime = GameTimeManager.instance.Local_MS;
            OnSurvivorBattleFailPopUp();
        }
        else if (recentBattleStageTypeCache == BattleStageType.SkillBattle)
        {
            OnSkillBattleCountToZero();
        }
        else if (recentBattleStageTypeCache == BattleStageType.SecretPlace)
        {
            if (theEnemyController.RecentEnemyState != EnemyState.Dead)
            {
                Pause(NoReasonPause);

                Debug.Log("NetSender Finish SecretPlace Battle DONNOT need to tell server");

                LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.SecretPlace);

            }
        }
        else if (recentBattleStageTypeCache == BattleStageType.WantedStage)
        {
            Pause(NoReasonPause);
            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.WantedBoss);
        }
        else if (recentBattleStageTypeCache == BattleStageType.GuildBoss)
        {
            Debug.LogWarning("Do Nothing");
            return;
        }
        else if (recentBattleStageTypeCache == BattleStageType.PreachingBattle)
        {
            Debug.LogWarning("Do Nothing");
            return;
        }
        else
        {
            Debug.LogError("EpicFail UnexpectedBattleType");
        }
    }

    public void OnFightBossBtnClicked()
    {
        bool IsMissing = false;
        if (GameData.Instance.recentNormalStageBrief.rankID < GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.rankID)
        {
            IsMissing = true;
        }
        else if (GameData.Instance.recentNormalStageBrief.stageID < GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.smallStageId)
        {
            IsMissing = true;
        }
        else
        {
            IsMissing = GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.bossFighted > 0;
        }

        FightBossDirect();
    }


    /// <summary>
    /// Entry to a boss fight from a normal stage, guarded against double clicks by
    /// FightBossBtnClickedPause. With challenges left and at least 5 stamina it requests the
    /// battle. Otherwise it offers stamina, buying challenges for diamonds, or a VIP or daily-limit
    /// message.
    /// </summary>
    private void FightBossDirect()
    {
        if ((pauseFlag & FightBossBtnClickedPause) == 0)
        {

            StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(GameData.Instance.recentNormalStageBrief.stageID);
            C_BossIroIroInfoOfTargetBigStage bossIroIroInfoOfTargetBigStage = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(GameData.Instance.recentNormalStageBrief.rankID, bigStageConfig.ID);
            C_BossIroIroInfoOfTargetSmallStage bossIroIroInfoOfTargetSmallStage = bossIroIroInfoOfTargetBigStage.GetInfo(GameData.Instance.recentNormalStageBrief.stageID);
            StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(GameData.Instance.recentNormalStageBrief.stageID);

            // Remaining challenges are the configured count minus those used: 3 allowed and 3 used
            // gives 0 and leads to the purchase branch.
            int remainTimes = smallStageConfig.challengeTimes - bossIroIroInfoOfTargetSmallStage.times;

            if (remainTimes > 0)
            {
                if (GameData.Instance.playerInfo.Stamina >= 5)
                {
                    Pause(FightBossBtnClickedPause);
                    GameMain.instance.EnterWaitServerPanel();
                    GameData.Instance.enterNextStageAfterBossBattle = true;
                    SendEndBattleSkillInfo(1);
                    NetSender.instance.SEND_STAGE_BATTLEBEGIN(
                    GameData.Instance.recentNormalStageBrief.stageID,
                    GameData.Instance.recentNormalStageBrief.rankID);
                }
                else
                {
                    PopUpQuickBuyStaminaPopUp();
                }
            }
            else
            {
                // The next purchase's price is looked up by buyTimes + 1, so the first purchase
                // uses entry 1.
                RechargeConfigManager.ConsumeConfig nextComsumeConifg = RechargeConfigManager.GetConsumeConfig(bossIroIroInfoOfTargetSmallStage.buyTimes + 1);
                RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);

                int maxBuyTimes = vipConfig.buySingleBossTimes;
                // A value above 0 means some higher VIP level allows more purchases, so the VIP
                // panel is shown instead of the daily-limit box.
                int higherBuyTimes = RechargeConfigManager.GetHigherSingleBuyBossTimesVIPConfigLevel(maxBuyTimes);

                if (bossIroIroInfoOfTargetSmallStage.buyTimes >= maxBuyTimes)
                {

                    if (higherBuyTimes > 0)
                    {
                        Pause(PopUpPause);
                        instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherBuyTimes);
                    }
                    else
                    {
                        instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买boss挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
                    }

                }
                else
                {
                    if (GameData.Instance.playerInfo.Diamond >= nextComsumeConifg.buySingleBossConsume)
                    {
                        instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), string.Format(LSCManager.GetLS(LSInfo.今日挑战次数已用完_是否花费_钻石购买5次挑战次数), nextComsumeConifg.buySingleBossConsume),
                        BuySingleBossTimes, null);
                    }
                    else
                    {
                        Pause(PopUpPause);
                        instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(nextComsumeConifg.buySingleBossConsume - GameData.Instance.playerInfo.Diamond);
                    }
                }
            }

        }
    }

    /// <summary>
    /// After a purchase is confirmed, retries the boss button, which now finds challenges left.
    /// </summary>
    public void OnBuyBossTimesServerConfirm()
    {
        Debug.LogError("OnBuyBossTimesServerConfirm called");

        OnFightBossBtnClicked();
    }

    /// <summary>
    /// Resumes from the purchase popup and asks the server to buy challenges for this stage and
    /// rank.
    /// </summary>
    void BuySingleBossTimes()
    {
        Resume(PopUpPause);
        int stageID = GameData.Instance.recentNormalStageBrief.stageID;
        int rankID = GameData.Instance.recentNormalStageBrief.rankID;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBuySingleBossTimes(stageID, rankID);
    }

    /// <summary>
    /// Requests the boss battle like FightBossDirect, but flags that the next stage is not entered
    /// afterwards.
    /// </summary>
    private void FightBossBtnImpl()
    {
        Pause(FightBossBtnClickedPause);
        GameMain.instance.EnterWaitServerPanel();
        GameData.Instance.enterNextStageAfterBossBattle = false;
        SendEndBattleSkillInfo(1);
        NetSender.instance.SEND_STAGE_BATTLEBEGIN(
        GameData.Instance.recentNormalStageBrief.stageID,
        GameData.Instance.recentNormalStageBrief.rankID);
    }

    #region OnGoblinBattleBattleCountToZero


    /// <summary>
    /// Goblin chest objects dropped during the run, opened one per reward item at the end.
    /// </summary>
    List<GameObject> goblinBattleDropGOList = new List<GameObject>();
    #endregion

    #endregion

    #region FastImprovement
    /// <summary>
    /// Also remembered for the next InitBattleInfo.
    /// </summary>
    public void ShowFastImprovement()
    {
        shiftToFastImprovementAtNextInitBattleInfo = true;
        thePlayerHUD.Hide();
        theFastImprovementHUD.Show();
    }

    public void ShowPlayerHUD()
    {
        shiftToFastImprovementAtNextInitBattleInfo = false;
        thePlayerHUD.Show();
        theFastImprovementHUD.Hide();
    }

    public void Handle_Stage_Complete(C_StageComplete result)
    {

    }

    public void Handle_Weapon_Strengthen(C_WeaponChange result)
    {
        theFastImprovementHUD.Refresh(result);
        SimplyRefreshThePlayerBattleInfo();
    }

    public void Handle_Retinue_Strengthen(C_RetinueChange result)
    {
        theFastImprovementHUD.Refresh(result);
        SimplyRefreshThePlayerBattleInfo();
    }

    public void Handle_Retinue_LevelChange(C_RetinueExpChange result, List<int> levelUpedRetinueFormationIDList)
    {
        theFastImprovementHUD.Refresh(result);
        SimplyRefreshThePlayerBattleInfo();
        PlayRetinueLevelUpEffect(levelUpedRetinueFormationIDList);
    }
    #endregion

    #region HandleGoblinEnd
    /// <summary>
    /// Expands the reward into one ID per unit and shuffles it with a forward Fisher–Yates pass.
    /// The collected chests then open 0.02 s apart with one item each; when there are more chests
    /// than items, the last item is reused. The reward panel follows 2 s later, and closing it
    /// loads the main scene.
    /// </summary>
    public void Handle_End_Goblin(C_Reward reward)
    {
        List<int> everyGetItemExceptMoneys = new List<int>();
        for (int i = 0; i < reward.Items.Count; i++)
        {
            for (int j = 0; j < reward.Items[i].Num; j++)
            {
                everyGetItemExceptMoneys.Add(reward.Items[i].ID);
            }
        }

        for (int i = 0; i < everyGetItemExceptMoneys.Count; i++)
        {
            int randomPt = UnityEngine.Random.Range(i, everyGetItemExceptMoneys.Count);
            int randomTemp = everyGetItemExceptMoneys[randomPt];
            everyGetItemExceptMoneys[randomPt] = everyGetItemExceptMoneys[i];
            everyGetItemExceptMoneys[i] = randomTemp;
        }

        for (int i = 0; i < goblinBattleDropGOList.Count; i++)
        {
            StartCoroutine(DelayedOpenBox(i * 0.02f, goblinBattleDropGOList[i],
            everyGetItemExceptMoneys[Mathf.Min(i, everyGetItemExceptMoneys.Count - 1)]));
        }

        StartCoroutine(DelayedPopUpGetItemForGoblin(reward));
    }

    /// <summary>
    /// Plays the chest's Die animation and flies a one-unit item, built from the item config, out
    /// from the chest's screen position.
    /// </summary>
    private IEnumerator DelayedOpenBox(float delayedTime, GameObject targetGO, int itemID)
    {
        yield return new WaitForSeconds(delayedTime);
        targetGO.GetComponent<Animation>().Play("Die");
        Vector3 screenPt = Camera.main.WorldToScreenPoint(targetGO.transform.position);
        GameObject getItemObject = Instantiate(theClickDamageEffectManager.getItemEffectPrefab) as GameObject;
        getItemObject.SetActive(true);
        getItemObject.transform.parent = theClickDamageEffectManager.getItemEffectRoot;
        getItemObject.transform.localPosition = new Vector3(
        screenPt.x - Screen.width / 2, screenPt.y - Screen.height / 2, -1f);
        getItemObject.transform.localScale = new Vector3(1f, 1f, 1f);
        EffectPanelGetItemEffect script = getItemObject.GetComponent<EffectPanelGetItemEffect>();

        ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(itemID);
        C_Item targetItem = new C_Item();
        targetItem.ItemID = config.ID;
        targetItem.type = config.itemType;
        targetItem.Num = 1;

        script.PlayItemAnimation(targetItem);

    }

    private IEnumerator DelayedPopUpGetItemForGoblin(C_Reward reward)
    {
        yield return new WaitForSeconds(2f);
        PopUpGetItemPanel(reward, LoadMainSceneAndFadeToGoblin);
    }

    private void LoadMainSceneAndFadeToGoblin()
    {
        LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.Goblin);
    }
    #endregion

    #region HandleEndDamageSurvivorTrial

    /// <summary>
    /// On success, stores the next wave and clears waitingServerConfirm, which lets the pending
    /// camera-step handshake spawn the next enemy; on an error the handshake stays blocked.
    /// </summary>
    public void HandleEndSurvivorTrial(C_SurvivorTrialEndResponse result)
    {
        if (result.result == 0)
        {
            GameData.Instance.survivorWave = result.wave;
            waitingServerConfirm = false;
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }
    }

    #endregion
    /// <summary>
    /// Narrows the view as avoid difficulty from buffs grows, capped at 9: 0 gives 45 + 100 / 100 ×
    /// 15 = 60°, 5 gives 48.75°, and 9 gives 45.15°.
    /// </summary>
    public void ApplyCameraFOVChange()
    {
        int typeBasedBonus = BuffManager.Instance.GetExtraAvoidDifficulty();
        typeBasedBonus = Mathf.Min(typeBasedBonus, 9);
        Camera.main.fieldOfView = 45 + (10 - typeBasedBonus) * (10 - typeBasedBonus) / 100f * 15f;
    }

    #region SimplyRefreshThePlayerBattleInfo
    public void SimplyRefreshThePlayerBattleInfo()
    {
        SimplyRefreshThePlayerBattleInfo(false);
    }

    /// <summary>
    /// Rebuilds player stats from GameData plus buff bonuses and the three conditional bonuses,
    /// judging each condition on the HP values from before the copy. Without restoreHP, current HP
    /// shifts by the change in max HP: max 1000 to 1200 with 600 left gives 800. With restoreHP, HP
    /// refills only when max HP grew.
    /// </summary>
    public void SimplyRefreshThePlayerBattleInfo(bool restoreHP)
    {
        double oldHP = playerBattleInfo.HP;
        double oldRecentHP = playerBattleInfo.recentHP;

        playerBattleInfo.CopyFrom(GameData.Instance.playerInfo.playerBattleInfo);

        BonusBattleInfo buffBasedBonusInfo = BuffManager.Instance.GetTotalBonusBattleInfo(true, true);

        BonusBattleInfo basedOnFixedCondition = new BonusBattleInfo();

        // Each condition stores its flag for CheckSpecialBonusTriggered and adds its bonus only
        // while it holds.
        if (oldRecentHP == oldHP)
        {
            playerBattleInfo.HPFullIsTriggered = true;
            basedOnFixedCondition.Add(playerBattleInfo.bonusBattleInfoWhenHPFull);
        }
        else
        {
            playerBattleInfo.HPFullIsTriggered = false;
        }

        if (BuffManager.Instance.GetTotalDebuffNum() > 0)
        {
            playerBattleInfo.HasDebuffIsTriggered = true;
            basedOnFixedCondition.Add(playerBattleInfo.bonusBattleInfoWhenHasDebuff);
        }
        else
        {
            playerBattleInfo.HasDebuffIsTriggered = false;
        }

        if (oldRecentHP / oldHP <= 0.5)
        {
            playerBattleInfo.HPUnder50PercentIsTriggered = true;
            basedOnFixedCondition.Add(playerBattleInfo.bonusBattleInfoWhenHPUnder50Percent);
        }
        else
        {
            playerBattleInfo.HPUnder50PercentIsTriggered = false;
        }

        buffBasedBonusInfo.Add(basedOnFixedCondition);
        playerBattleInfo.AddBonusInfo(buffBasedBonusInfo);

        if (restoreHP == true)
        {
            if (playerBattleInfo.HP > oldHP)
            {
                playerBattleInfo.recentHP = playerBattleInfo.HP;
            }
        }
        else
        {
            playerBattleInfo.recentHP = oldRecentHP + playerBattleInfo.HP - oldHP;
        }


        // Stats changed, so the DPS caches, account panel, player HUD and alert marks are
        // refreshed together.
        ReCalculatePlayerDPS();

        RefreshAccountPanel();
        thePlayerHUD.Init(playerBattleInfo, false);

        UpdateSingleAlertMarks();
    }
    #endregion

    #region RetinueLevelUpEffect
    private void PlayRetinueLevelUpEffect(List<int> levelUpedRetinueFormationIDList)
    {
        for (int i = 0; i < levelUpedRetinueFormationIDList.Count; i++)
        {
            thePlayerHUD.PlayRetinueLevelUpEffect(levelUpedRetinueFormationIDList[i]);
        }
    }
    #endregion

    #region UpdateSingleAlertMarks

    /// <summary>
    /// The main menu mark shows if any achievement, daily mission, equipment or retinue alert is
    /// pending. The reward, strengthen, alert and new-item marks are always off, and the equipment
    /// and retinue marks follow the level-up threshold.
    /// </summary>
    public void UpdateSingleAlertMarks()
    {
        SasayakiSystem theSasayakiSystem = GameData.Instance.theSasayakiSystem;

        bool AchievementMarkNeedToShow = theSasayakiSystem.HaveAchievementToClaim();
        bool DailyMarkNeedToShow = theSasayakiSystem.HaveDailyMissionToClaim();
        bool EquipmentMarkNeedToShow = theSasayakiSystem.HaveEquipmentShowWarning()
        || GameData.Instance.theSasayakiSystem.HaveEquipmentToCompose()
        || GameData.Instance.theSasayakiSystem.HaveEquipmentToEquip();
        bool RetinueMarkNeedToShow = theSasayakiSystem.HaveRetinueShowWarning()
         || theSasayakiSystem.HaveRetinueToCompose()
         || theSasayakiSystem.HaveRetinueToEquip();

        mainMenuSingleAlertMark.ApplyInfo(AchievementMarkNeedToShow || DailyMarkNeedToShow
         || EquipmentMarkNeedToShow || RetinueMarkNeedToShow)
        ;
        mainMenuSingleAlertMark_Reward.ApplyInfo(false);
        mainMenuSingleAlertMark_Strengthen.ApplyInfo(false);
        mainMenuSingleAlertMark_Alert.ApplyInfo(false);

        newlyGetItemAlertMark.ApplyInfo(false);

        int levelUpThresold = HelperTools.GetEquipmentRetinueLevelUpAlertThresold();
        equipmentAlertMark.ApplyInfo(theSasayakiSystem.HaveEquipmentCanLevelUp(levelUpThresold));


        retinueAlertMark.ApplyInfo(theSasayakiSystem.HaveRetinueCanLevelUp(levelUpThresold));
    }

    #endregion

    #region PopUpMessageBox
    /// <summary>
    /// Without a callback, closing the box lifts PopUpPause through OnPopUpCancel.
    /// </summary>
    public void PopUpSingelBtnMessageBox(string inputTitle, string inputContent)
    {
        Pause(PopUpPause);
        thePopUpPanel.PopUpSingleBtnMessageBox(inputTitle, inputContent);
        thePopUpPanel.RegisterClickEvent(null, OnPopUpCancel);
    }

    /// <summary>
    /// Both buttons call the given action, which has to lift PopUpPause itself, as the timer-end
    /// confirmations do.
    /// </summary>
    public void PopUpSingelBtnMessageBox(string inputTitle, string inputContent, System.Action inputOnPopUpConfirmed)
    {
        Pause(PopUpPause);
        thePopUpPanel.PopUpSingleBtnMessageBox(inputTitle, inputContent);
        thePopUpPanel.RegisterClickEvent(inputOnPopUpConfirmed, inputOnPopUpConfirmed);
    }

    /// <summary>
    /// Sets PopUpPause here and again in the overload below, which changes nothing. Neither action
    /// is wrapped, so each is responsible for lifting the pause.
    /// </summary>
    public void PopUpMessageBox(string inputTitle, string inputContent, System.Action inputOnConfirm, System.Action inputOnCancel)
    {
        Pause(PopUpPause);
        PopUpMessageBox(inputTitle, inputContent, LSCManager.GetLS(LSInfo.确定),
        LSCManager.GetLS(LSInfo.取消), inputOnConfirm, inputOnCancel);
    }

    public void PopUpMessageBox(string inputTitle, string inputContent, string confirmInfo,
    string cancelInfo, System.Action inputOnConfirm, System.Action inputOnCancel)
    {
        Pause(PopUpPause);
        thePopUpPanel.RegisterClickEvent(inputOnConfirm, inputOnCancel);
        thePopUpPanel.PopUpTwoBtnMessageBox(
                inputTitle,
                inputContent, confirmInfo, cancelInfo);
    }

    private void OnPopUpCancel()
    {
        Resume(PopUpPause);
    }
    #endregion

    #region PopUpQuickStamina

    /// <summary>
    /// Holds the battle with its own pause bit while the stamina popup is open.
    /// </summary>
    public void PopUpQuickBuyStaminaPopUp()
    {
        theQuickBuyStaminaPopUpPanel.PopUp(null);
        Pause(QuickBuyStaminaPopUpPause);
    }

    #endregion

    #region PopUpGetItem

    public void PopUpGetItemPanel(C_Reward reward)
    {
        PopUpGetItemPanel(reward, null);
    }

    /// <summary>
    /// More than one item uses the list panel and exactly one uses the single panel; an empty
    /// reward only logs. The close action is registered only when one is given.
    /// </summary>
    public void PopUpGetItemPanel(C_Reward reward, System.Action targetAction)
    {
        if (reward.Items.Count > 1)
        {
            theGetItemPanelItemListVersion.PopUp(reward.Items);
            if (targetAction != null)
            {
                theGetItemPanelItemListVersion.RegisterOnCloseAction(targetAction);
            }
        }
        else if (reward.Items.Count == 1)
        {
            theGetItemPanelSingleVersion.PopUp(reward.Items[0]);
            if (targetAction != null)
            {
                theGetItemPanelSingleVersion.RegisterOnCloseAction(targetAction);
            }
        }
        else
        {
            Debug.LogError("PopUpGetItemPanel called but reward do not contain any Item");
        }
    }

    public void PopUpGetItemPanel(C_Item getItem)
    {
        theGetItemPanelSingleVersion.PopUp(getItem);
    }

    public void PopUpGetItemPanel(List<C_Item> getItemList)
    {
        theGetItemPanelItemListVersion.PopUp(getItemList);
    }

    #endregion

    #region PopUpBuyExpBook

    /// <summary>
    /// Holds the battle with PopUpPause while the purchase popup offers 100 of the item.
    /// </summary>
    public void PopUpBuyExpBook()
    {
        Pause(PopUpPause);
        C_Item targetCommodityInfo = new C_Item();
        targetCommodityInfo.ItemID = 50004; //宝典id
        targetCommodityInfo.type = 5;
        targetCommodityInfo.Num = 100;
        theBuyCommodityPopUp.PopUp(targetCommodityInfo);
    }
    #endregion

    #region Tips
    public void ShowTips(C_Item targetItem, TipsFromScreenType inputTipsFromScreenType)
    {
        theTipsPanel.ShowTips(targetItem, inputTipsFromScreenType);
    }

    public void HideTips()
    {
        theTipsPanel.Close();
    }
    #endregion
}
