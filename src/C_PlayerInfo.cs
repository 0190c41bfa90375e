/*
 * Holds one player's client-side state (level, currencies, equipment, retinues, talent pages,
 * challenge counters and other mode data) and derives that player's combat stats from it.
 * CalculateBattleInfo rebuilds playerBattleInfo in a fixed order: base stats from the reborn
 * configuration and level, then flat bonuses, then rates gathered in a bonus pool, then percentage
 * bonuses, then final tuning and battle power. Retinue and weapon queries depend on derived state
 * from two refresh methods. RefreshRetinueAttendBattleState sets each retinue's
 * relatedFormationID, and PrepareEquipmentInfo fills the equipped lists and Equipped flags, so
 * both must run before those queries. Several methods read GameData.Instance.playerInfo instead of
 * this instance. Most lookups return a fresh empty object rather than null when nothing matches.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;


public class C_PlayerInfo
{
	
    #region PlayerInfo
    public int ID;
    public string Name;
    public bool IsMale;
    public int Lv;
    public int rebornTimes;//转生次数
    public double Exp;

    //玩家头像
    public int Icon;
    //玩家称号
    public int[] Honours;

    //游戏货币金币
    public double Gold;
    //特殊货币
    public int Crystal;
    //特殊货币
    public int Diamond;
    //体力
    public int Stamina;
    //永久体力
    public double Energy;
    //符文石
    public double runeMana;
    //上次体力使用时间
    public long LastStaminaUseTime;

    //vip相关的数据
    public int vipLevel;
    public double vipExp;
    public bool VIPFirstCanClaim;
    public bool VIPFirstHasClaimed;
    public List<C_VIPMonthInfo> vipMonthInfoList;

    //天赋
    public long talent;

    /// <summary>
    /// Starts as an empty list, so code can read it before any data is assigned.
    /// </summary>
    public List<int> GuideList = new List<int>();

    // arena battle token
    public int arenaToken;

    public int damageToken;

    //武器
    public C_Weapons Weapons;
    /// <summary>
    /// Rebuilt by PrepareEquipmentInfo together with equippedWeaponList; both stay null until that
    /// method runs.
    /// </summary>
    public List<C_Weapon> notEquipppedWeaponList;
    public List<C_Weapon> equippedWeaponList;
    public bool haveEquipmentToEquip;
    public bool haveEquipmentToCompose;

    public bool haveRetinueToEquip;
    public bool haveRetinueToCompose;


    /// <summary>
    /// Equipment-wide levels. The matching retinue star mark and resonance levels further down are
    /// added to every retinue's raise and rank in the retinue strength formulas.
    /// </summary>
    public int equipmentStarMarkLevel;
    public int equipmentResonanceLevel;
    public int equipmentShineLevel;
    public float equipmentTotalApptitudeNum;
    public float retinueTotalApptitudeNum;
    //卡片
    public C_Cards Cards;

    //物品
    public C_Items Items;

    //关卡
    public C_Stages Stages;
    //关卡状态
    public C_StageStateBrief StageState;

    //随从
    public List<C_Retinue> retinueList = new List<C_Retinue>();
    //随从编组
    public List<C_RetinueFormation> retinueFormationList = new List<C_RetinueFormation>();

    //编组
    public C_Formations Formations;

    //签到
    public C_ContSign ContSign;

    //图鉴
    public C_Handbook Handbook;

    public int totalRecharge;
    public List<int> rechargeRecordsList;

    public long CurrentTime;

    /// <summary>
    /// Added to each retinue's raise (star mark) and rank (resonance) in CalculateRetinueDASelf and
    /// CalculateRetinueHPSelf, so raising these lifts every retinue at once.
    /// </summary>
    public int retinueStarMarkLevel;
    public int retinueResonanceLevel;
    public int retinueShineLevel;

    //挑战次数
    public C_ChallengeInfo bossBattleChallengeInfo;
    public C_ChallengeInfo arenaChallengeInfo;
    public C_ChallengeInfo secretPlaceChallengeInfo;
    public C_ChallengeInfo ladderChallengeInfo;
    public C_ChallengeInfo goblinChallengeInfo;
    public C_ChallengeInfo mineChallengeInfo;
    public C_ChallengeInfo grandSecretChallengeInfo;

    public C_ChallengeInfo buyRebornStoneInfo;

    public C_ChallengeInfo ruleBuyTimesChallengeInfo;

    // 玩家的竞技场信息
    public C_ArenaInfo arenaInfo;

    // ranks are saved here
    public int damageLadderRank;
    public int arenaRank;
    public int survivorTrialRank;
    public int skillBattleRank;

    public C_SecretPlaceInfo secretPlaceInfo;

    public double battlePower;
    public double maxBattlePower;

	public C_MineInfo mineInfo;

    // datas for normal stage points
    public C_NormalStage normalStageInfo = new C_NormalStage();

    public long lastTimeStoreIntoPlayerSkillInfoListForLongServerTime;

    //挂机
    public double hangUpGold;
    public double hangUpExp;
    public int hangUpKilledMonsterNum;
    public double hangUpItemNormalChestLevelNum;
    public double hangUpItemRareChestLevelNum;
    public C_NormalStageHangUpInfo hangUpInfo;

    public C_MonsterKillInfo monsterKillInfo;
    public C_BossIroIroInfo bossIroIroInfo;

    //补魂
    public C_FixSoulInfo fixSoulInfo;
    public int soulPt;

    public C_MysteryCaveInfo mysteryCaveInfo;
    public C_BlackMarketInfo blackMarketInfo;

    //秘石
    public List<C_MysteryStoneInfo> mysteryStoneInfoList;
    public List<C_GambleStoneMasterInfo> gambleStoneMasterInfoList;
    public int mysteryStoneOre;

    public C_GrandSecretInfo grandSecretInfo;
    public C_Wanted wantedInfo;
    public double arenaBattlePower;
    public int buyWishTimes;
    public C_UnionInfo unionInfo;
    public int TDServerID;
    public int TDPlayerID;
    public C_RulesInfo rulesInfo;
    public C_BeliefInfo beliefInfo;
    public C_BossIroIroInfo hardStageBossIroIroInfo;
    public long hardStageLastChallengeFailTime;
    public int hardStageFailTimesToday;
    /// <summary>
    /// Raised only by CheckPlayerBattlePowerThreshold, and only when battle power crosses a
    /// threshold this value is still below.
    /// </summary>
    public double highestBattlePowerReached;

    //天赋分页
    public List<C_TalentSystem> talentSystemList = new List<C_TalentSystem>();
    public List<C_TalentSkill> talentSkillList = new List<C_TalentSkill>();
    public List<C_SpecialStoreInfo> specialStoreInfoList = new List<C_SpecialStoreInfo>();

    //战斗数据
    public BaseBattleInfo playerBattleInfo = new PlayerBattleInfo(1d, 1);
    public List<PlayerSkillInfo> playerSkillInfoList = new List<PlayerSkillInfo>();
    public float lastTimeStoreIntoPlayerSkillInfoList = -1f;
    public List<C_Item> hangUpPackageItemList = new List<C_Item>();
    public List<int> doubleAmountEverBoughtList = new List<int>();
    public C_WeaponEnchantChange tempWeaponEnchant = new C_WeaponEnchantChange();
    public List<C_ReceiveChatContentResponse> chatContentList = new List<C_ReceiveChatContentResponse>();

    /// <summary>
    /// Sets a placeholder identity of ID 1, a fixed local name and level 1. Every field without an
    /// initializer keeps its default (0, false or null) until real data replaces it.
    /// </summary>
    public C_PlayerInfo()
    {
        ID = 1;
        Name = "本地测试";
        Lv = 1;
    }

    /// <summary>
    /// Checks three level rules on GameData.Instance.playerInfo: level must be at least rebornTimes
    /// * 100, and no weapon or retinue may be above the player's level. With rebornTimes 2, for
    /// example, a level of 150 fails because 150 &lt; 200.
    /// </summary>
    private void SanityCheck()
    {
        bool sanityFailed = false;
        if (GameData.Instance.playerInfo.Lv < GameData.Instance.playerInfo.rebornTimes * 100)
        {
            sanityFailed = true;
        }

        // Every item is checked without an early exit, so any one violation sets the flag.
        for (int i = 0; i < GameData.Instance.playerInfo.Weapons.Weapons.Count; i++)
        {
            if (GameData.Instance.playerInfo.Weapons.Weapons[i].LV > GameData.Instance.playerInfo.Lv)
            {
                sanityFailed = true;
            }
        }

        for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
        {
            if (GameData.Instance.playerInfo.retinueList[i].LV > GameData.Instance.playerInfo.Lv)
            {
                sanityFailed = true;
            }
        }
        // A failure is always logged. A popup is shown only in the main scene or the stage scene;
        // in any other scene the failure is only logged.
        if (sanityFailed)
        {
            Debug.LogError("SanityCheckFail");
            //这里只有主界面和战斗界面两个正常情况
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                UIMain.Instance.PopUpSingelBtnMessageBox("数据异常", "KAI老师看着你");
                // Both button callbacks and the single-callback registration send the player back
                // to the title screen, so every way of closing the box ends there.
                UIMain.Instance.thePopUpPanel.RegisterClickEvent(() => HelperTools.KickBackToTitle(),
                                                                                             () => HelperTools.KickBackToTitle());
                UIMain.Instance.thePopUpPanel.RegisterClickEvent(() => HelperTools.KickBackToTitle());
            }

            else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
            {
                BattleManager.Instance.PopUpSingelBtnMessageBox("数据异常", "KAI老师看着你");
                BattleManager.Instance.thePopUpPanel.RegisterClickEvent(() => HelperTools.KickBackToTitle(),
                                                                                             () => HelperTools.KickBackToTitle());
                BattleManager.Instance.thePopUpPanel.RegisterClickEvent(() => HelperTools.KickBackToTitle());
            }
        }
    }

    //最近被激活的分页
    public C_TalentSystem GetRecentActivatedTalentSystem()
    {
        // Returns the first enabled page in list order. If none is enabled it logs and returns a
        // new C_TalentSystem, so callers never receive null, but changes to that object are not
        // kept in talentSystemList.
        for (int i = 0; i < talentSystemList.Count; i++)
        {
            if (talentSystemList[i].isEnabled == true)
            {
                return talentSystemList[i];
            }
        }
        Debug.LogError("GetRecentActivatedTalentSystem failed");
        return new C_TalentSystem();
    }

    //获取指定分页
    public C_TalentSystem GetTargetTalentSystem(int targetTalentSystemID)
    {
        // Returns the first page whose tabID matches. If none matches it logs the ID and returns a
        // new detached C_TalentSystem instead of null.
        for (int i = 0; i < talentSystemList.Count; i++)
        {
            if (talentSystemList[i].tabID == targetTalentSystemID)
            {
                return talentSystemList[i];
            }
        }
        Debug.LogError("GetTargetTalentSystem failed targetTalentSystemID = " + targetTalentSystemID.ToString());
        return new C_TalentSystem();
    }


    //计算战斗基础数据
    public void CalculateBattleInfo()
    {
        //首先检查是否作弊
        SanityCheck();

        //1首先计算重生转生带来的基础属性数据
        PlayerEXPConfigManager.RebornConfig rebornConfig = PlayerEXPConfigManager.GetRebornConfig(rebornTimes);
        // A new instance replaces the old one on every call, so calling again recomputes the stats
        // and does not stack bonuses from earlier calls.
        playerBattleInfo = new PlayerBattleInfo(rebornConfig.attributeMultiplier, Lv);
        //1.5 最开始先scale魂技的bonus 表现为不吃重生倍率加成
        playerBattleInfo.ApplyFixSoulAttributeBonus(fixSoulInfo.soulID);
        // Reads the VIP level from GameData.Instance.playerInfo, not from this instance.
        playerBattleInfo.ApplyVIPAttributeBonus(GameData.Instance.playerInfo.vipLevel);


        //1.5先计算bonus池
        BonusBattleInfo bonusBattleInfoPool = new BonusBattleInfo();

        //2计算装备带来的加成
        BonusBattleInfo playerWeaponBonusBattleInfo = BattleLogic.CalculateEquipmentBonus(this);
        // The pool adds up all four sources so that their drop, damage-against and conditional
        // bonuses can be copied onto the player as totals below.
        bonusBattleInfoPool.Add(playerWeaponBonusBattleInfo);

        //3计算随从带来的加成
        BonusBattleInfo playerRetinueBonusBattleInfo = BattleLogic.CalculateRetinueBonus(this);
        bonusBattleInfoPool.Add(playerRetinueBonusBattleInfo);

		//3计算天赋带来的加成
		BonusBattleInfo playerTalentBonusBattleInfo = BattleLogic.CalculateTalentBonus(this);
		bonusBattleInfoPool.Add(playerTalentBonusBattleInfo);

        //3.5计算副本秘境额外的天赋
        BonusBattleInfo playerTalentBonus2BattleInfo = BattleLogic.CalculateTalentBonus2(this);
        bonusBattleInfoPool.Add(playerTalentBonus2BattleInfo);

        // The flat parts of all four sources are added first, in this order: equipment, retinue,
        // talent, second talent. Their percentage parts are applied only after the pooled rates
        // and the fix-soul percentage bonus.
        playerBattleInfo.AddBonusBattleInfoOnlyWithBonus(playerWeaponBonusBattleInfo);
        DebugLog.LogError("装备 bonus之后 playerBattleInfo = " + playerBattleInfo.ToString());

		playerBattleInfo.AddBonusBattleInfoOnlyWithBonus(playerRetinueBonusBattleInfo);
        DebugLog.LogError("随从 bonus之后 playerBattleInfo = " + playerBattleInfo.ToString());

        playerBattleInfo.AddBonusBattleInfoOnlyWithBonus(playerTalentBonusBattleInfo);
        DebugLog.LogError("一talent bonus之后 playerBattleInfo = " + playerBattleInfo.ToString());

        playerBattleInfo.AddBonusBattleInfoOnlyWithBonus(playerTalentBonus2BattleInfo);
        DebugLog.LogError("二talent bonus之后 playerBattleInfo = " + playerBattleInfo.ToString());

        //拿到bonus池中的数据

        (playerBattleInfo as PlayerBattleInfo).goldDropRateUp += bonusBattleInfoPool.goldDropRateUp;
        (playerBattleInfo as PlayerBattleInfo).expDropRateUp += bonusBattleInfoPool.expDropRateUp;
        (playerBattleInfo as PlayerBattleInfo).MFRateUp += bonusBattleInfoPool.MFUp;
        (playerBattleInfo as PlayerBattleInfo).exploreUp += bonusBattleInfoPool.exploreUp;
        (playerBattleInfo as PlayerBattleInfo).talentUp += bonusBattleInfoPool.talentUp;

        (playerBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstZako += bonusBattleInfoPool.damagePercentageUpAgainstZako;
        (playerBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstElite += bonusBattleInfoPool.damagePercentageUpAgainstElit;
        (playerBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstBoss += bonusBattleInfoPool.damagePercentageUpAgainstBoss;
        (playerBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstGuildBoss += bonusBattleInfoPool.damagePercentageUpAgainstGuildBoss;
        (playerBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstWantedBoss += bonusBattleInfoPool.damagePercentageUpAgainstWantedBoss;
        (playerBattleInfo as PlayerBattleInfo).damageReductionAndParryDamagePercentageUpAgainstElite += bonusBattleInfoPool.damageReductionAndParryDamagePercentageUpAgainstElite;
        (playerBattleInfo as PlayerBattleInfo).damageReductionAndParryDamagePercentageUpAgainstBoss += bonusBattleInfoPool.damageReductionAndParryDamagePercentageUpAgainstBoss;
        (playerBattleInfo as PlayerBattleInfo).extraCoolDownReduction += bonusBattleInfoPool.extraCoolDownReduction;
        (playerBattleInfo as PlayerBattleInfo).shieldValuePercentageUp += bonusBattleInfoPool.shieldValuePercentageUp;
        (playerBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHPFull.Add(bonusBattleInfoPool.bonusBattleInfoWhenHPFull);
        (playerBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHasDebuff.Add(bonusBattleInfoPool.bonusBattleInfoWhenHasDebuff);
        (playerBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHPUnder50Percent.Add(bonusBattleInfoPool.bonusBattleInfoWhenUnder50Percent);

        //需要再加入补魂的百分比卡片
        playerBattleInfo.ApplyFixSoulAttributePercentageBonus(fixSoulInfo.soulID);
        DebugLog.LogError("补魂之后 playerBattleInfo = " + playerBattleInfo.ToString());

		// Percentage parts follow the same source order as the flat parts above.
		playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerWeaponBonusBattleInfo);
        DebugLog.LogError("装备pecentage之后 playerBattleInfo = " + playerBattleInfo.ToString());

        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerRetinueBonusBattleInfo);
        DebugLog.LogError("随从pecentage之后 playerBattleInfo = " + playerBattleInfo.ToString());

        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerTalentBonusBattleInfo);
        DebugLog.LogError("一类天赋之后 playerBattleInfo = " + playerBattleInfo.ToString());

        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerTalentBonus2BattleInfo);
        DebugLog.LogError("二类天赋之后 playerBattleInfo = " + playerBattleInfo.ToString());
		//加入秘石的属性加成
		BonusBattleInfo bonusBattleInfo = BattleLogic.CalculateEquipmentMysteryStoneBonus(this);
		(playerBattleInfo as PlayerBattleInfo).goldDropRateUp += bonusBattleInfo.goldDropRateUp;
		(playerBattleInfo as PlayerBattleInfo).expDropRateUp += bonusBattleInfo.expDropRateUp;
		(playerBattleInfo as PlayerBattleInfo).MFRateUp += bonusBattleInfo.MFUp;
		(playerBattleInfo as PlayerBattleInfo).exploreUp += bonusBattleInfo.exploreUp;
		(playerBattleInfo as PlayerBattleInfo).talentUp += bonusBattleInfo.talentUp;
		// Mystery-stone drop, MF, explore and talent rates are added straight onto the player and
		// do not go through the pool; the stone's percentage part is then applied like the others.
		playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(bonusBattleInfo);
        DebugLog.LogError("秘石之后 playerBattleInfo = " + playerBattleInfo.ToString());

        // This talent bonus and the fifth one below receive the stats built so far, so their
        // results can depend on them. Moving these calls earlier would change what they see.
        BonusBattleInfo bonusBattleInfo3 = BattleLogic.CalculateTalentBonus3(this, playerBattleInfo as PlayerBattleInfo);
        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(bonusBattleInfo3);
        DebugLog.LogError("三类天赋之后 playerBattleInfo = " + playerBattleInfo.ToString());

		BonusBattleInfo bonusBattleInfo5 = BattleLogic.CalculateTalentBonus5(this, playerBattleInfo as PlayerBattleInfo);
		playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(bonusBattleInfo5);

        //规则加成
        BonusBattleInfo ruleBonusBattleInfo = BattleLogic.CalculateRuleBattleInfo(this);
        // Rule and realm percentage bonuses come after every talent bonus and before the
        // critical-to-click step and the final tuning.
        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(ruleBonusBattleInfo);
        DebugLog.LogError("rule之后 playerBattleInfo = " + playerBattleInfo.ToString());

        //境界加成
        BonusBattleInfo realmBonusBattleInfo = BattleLogic.CalculateRealmBattleInfo(this);
        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(realmBonusBattleInfo);
        DebugLog.LogError("realm之后 playerBattleInfo = " + playerBattleInfo.ToString());

        // Critical damage is folded into click damage before ApplyFinalTuning runs; the tuning
        // call gets 0 and the reborn count.
        playerBattleInfo.AddCriticalDMGToClickDMG();
        playerBattleInfo.ApplyFinalTuning(0, rebornTimes);
        DebugLog.LogError("tuning后 playerBattleInfo = " + playerBattleInfo.ToString());

		// The fourth talent bonus is computed from the tuned stats and added as a flat bonus after
		// tuning, so the earlier percentage steps do not scale it.
		BonusBattleInfo bonusBattleInfo4 = BattleLogic.CalculateTalentBonus4(this,playerBattleInfo as PlayerBattleInfo);
		playerBattleInfo.AddBonusBattleInfoOnlyWithBonus(bonusBattleInfo4);
        DebugLog.LogError("四类天赋之后 playerBattleInfo = " + playerBattleInfo.ToString());

		// Battle power is computed last, from the finished stats, and the threshold check below
		// reads that value.
		playerBattleInfo.CalculateBattlePower();
        CheckPlayerBattlePowerThreshold();

        // UIMain.Instance can be null, for example outside the main interface, so the account
        // display is refreshed only when it exists.
        if (UIMain.Instance != null)
        {
            UIMain.Instance.SetAccountInfo();
        }

        DebugLog.LogError("最终 playerBattleInfo = " + playerBattleInfo.ToString());
    }

    /// <summary>
    /// Builds the stats of one retinue on a separate PlayerBattleInfo and returns them as a
    /// BonusBattleInfo. That object starts from the default constructor, with no reborn or level
    /// base, and this method never touches the playerBattleInfo field. Unlike CalculateBattleInfo,
    /// it applies only the retinue's own flat bonus and the percentage parts of equipment,
    /// retinues, first-type talents and mystery stones.
    /// </summary>
    public BonusBattleInfo CalculateSingleRetinueBattleInfoWithAllBonus(C_Retinue inputRetinueInfo)
    {
        PlayerBattleInfo playerBattleInfo = new PlayerBattleInfo();
        //3计算随从带来的加成
        BonusBattleInfo bonusBattleInfoSingleRetinue = BattleLogic.CalculateRetinueBonusForSingleRetinue(GameData.Instance.playerInfo, inputRetinueInfo);

        //2计算装备带来的加成
        BonusBattleInfo playerWeaponBonusBattleInfo = BattleLogic.CalculateEquipmentBonus(this);
        BonusBattleInfo retinueBonus = new BonusBattleInfo();
        retinueBonus.Add(playerWeaponBonusBattleInfo);

        //3计算随从带来的加成
        BonusBattleInfo playerRetinueBonusBattleInfo = BattleLogic.CalculateRetinueBonus(this);
        retinueBonus.Add(playerRetinueBonusBattleInfo);

        //3计算天赋带来的加成
        BonusBattleInfo playerTalentBonusBattleInfo = BattleLogic.CalculateTalentBonus(this);
        retinueBonus.Add(playerTalentBonusBattleInfo);

        playerBattleInfo.AddBonusBattleInfoOnlyWithBonus(bonusBattleInfoSingleRetinue);

        playerBattleInfo.ApplyFixSoulAttributePercentageBonus(fixSoulInfo.soulID);

        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerWeaponBonusBattleInfo);
        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerRetinueBonusBattleInfo);
        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(playerTalentBonusBattleInfo);

        //加入秘石的属性加成
        BonusBattleInfo bonusBattleInfo = BattleLogic.CalculateEquipmentMysteryStoneBonus(this);
        playerBattleInfo.goldDropRateUp += bonusBattleInfo.goldDropRateUp;
        playerBattleInfo.expDropRateUp += bonusBattleInfo.expDropRateUp;
        playerBattleInfo.MFRateUp += bonusBattleInfo.MFUp;
        playerBattleInfo.exploreUp += bonusBattleInfo.exploreUp;
        playerBattleInfo.talentUp += bonusBattleInfo.talentUp;
        playerBattleInfo.AddBonusBattleInfoOnlyWithPercentageUp(bonusBattleInfo);

        playerBattleInfo.AddCriticalDMGToClickDMG();
        playerBattleInfo.ApplyFinalTuning(0, rebornTimes);

        // A parry or critical rate of exactly 1 is reset to 0 before battle power is computed; any
        // other value is left as it is.
        if (playerBattleInfo.parryRate == 1)
            playerBattleInfo.parryRate = 0;

        if (playerBattleInfo.criticalRate == 1)
            playerBattleInfo.criticalRate = 0;

        playerBattleInfo.CalculateBattlePower();
        BonusBattleInfo resultBonus = new BonusBattleInfo();
        // The result is copied into a plain BonusBattleInfo, so callers receive values, not the
        // working PlayerBattleInfo.
        resultBonus.CopyFrom(playerBattleInfo);

        return resultBonus;
    }

    /// <summary>
    /// The result is (own DA + partner DA + 0) * (1 + 0 + 0.1) * (1 + 0.1), which is the sum times
    /// 1.21. For example, own 10 and partner 5 give 15 * 1.1 * 1.1 = 18.15. A retinue with no
    /// partner (specialRetinueID not positive) adds 0.
    /// </summary>
    public float CalculatePVPRetinueDA(C_Retinue retinue)
    {
        float specialAddtionForWholeTeam = 0;
        float playerRealmBaseBuff = 0;
        float retinueAdditionPerLv = 0.1f;
        float retinueAdditionPerRank = 0.1f;

        float retinueMainWeapon = CalculateRetinueDASelf(retinue);
        float specialRetinueAddition = retinue.specialRetinueID > 0 ? CalculateRetinueDASelf(GetRetinue(retinue.specialRetinueID)): 0;

        float resultDA = (retinueMainWeapon + specialRetinueAddition + specialAddtionForWholeTeam) * (1+ playerRealmBaseBuff + retinueAdditionPerLv) * (1+retinueAdditionPerRank);

        return resultDA;
    }

    /// <summary>
    /// Same shape as the DA version, but with HP values: (own HP + partner HP) * 1.1 * 1.1. For
    /// example, own 20 and no partner give 24.2.
    /// </summary>
    public float CalculatePVPRetinueHP(C_Retinue retinue)
    {
        float specialAddtionForWholeTeam = 0;
        float playerRealmBaseBuff = 0;
        float retinueAdditionPerLv = 0.1f;
        float retinueAdditionPerRank = 0.1f;

        float retinueMainWeapon = CalculateRetinueHPSelf(retinue);
        float specialRetinueAddition = retinue.specialRetinueID > 0 ? CalculateRetinueHPSelf(GetRetinue(retinue.specialRetinueID)) : 0;

        float resultHP = (retinueMainWeapon + specialRetinueAddition + specialAddtionForWholeTeam) * (1+ playerRealmBaseBuff + retinueAdditionPerLv) * (1+ retinueAdditionPerRank);

        return resultHP;
    }

    #region 讨厌锦鲤

    /// <summary>
    /// Averages the config's dps and hps multipliers, then scales by (raise + retinueStarMarkLevel)
    /// * (rank + retinueResonanceLevel). For example, dps 4 and hps 2 average to 3; raise 2 plus
    /// star 1 gives 3; rank 1 plus resonance 1 gives 2; the result is 3 * 3 * 2 = 18. If either sum
    /// is 0, the result is 0.
    /// </summary>
    float CalculateRetinueDASelf(C_Retinue retinue)
    {
        //默认攻速和生命各占比百分之50
        float ratioDA = 0.5f;
        float ratioHP = 0.5f;

        RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinue.ItemID);
        float resultDA = ((config.dpsMultiplier * ratioDA) + (config.hpsMultiplier * ratioHP)) * (retinue.raise + retinueStarMarkLevel) * (retinue.rank + retinueResonanceLevel);

        return resultDA;
    }

    /// <summary>
    /// Uses the same raise and rank scaling as the DA version, but the averaged terms are
    /// hpMultiplier and hpsMultiplier.
    /// </summary>
    float CalculateRetinueHPSelf(C_Retinue retinue)
    {
        //默认攻速和生命各占比百分之50
        float ratioDA = 0.5f;
        float ratioHP = 0.5f;

        RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinue.ItemID);
        float resultHP = ((config.hpMultiplier * ratioDA) + (config.hpsMultiplier * ratioHP)) * (retinue.raise + retinueStarMarkLevel) * (retinue.rank + retinueResonanceLevel);

        return resultHP;
    }
    #endregion
    #region 装备相关

    /// <summary>
    /// Rebuilds both lists from scratch. Each weapon is equipped when its ItemID appears in
    /// Weapons.EquippedIDs, and its Equipped flag is rewritten to match, so stale flags are
    /// cleared. GetEquippedWeaponOfTargetType, GetAllWeapon and GetPlayerClickEffectPrefabName
    /// depend on this having run.
    /// </summary>
    public void PrepareEquipmentInfo()
    {
        equippedWeaponList = new List<C_Weapon>();
        notEquipppedWeaponList = new List<C_Weapon>();
        for (int i = 0; i < Weapons.Weapons.Count; i++)
        {
            bool isEquipped = false;
            for (int j = 0; j < Weapons.EquippedIDs.Count; j++)
            {
                if (Weapons.Weapons[i].ItemID == Weapons.EquippedIDs[j])
                {
                    isEquipped = true;
                    break;
                }
            }
            if (isEquipped)
            {
                Weapons.Weapons[i].Equipped = true;
                equippedWeaponList.Add(Weapons.Weapons[i]);
            }
            else
            {
                Weapons.Weapons[i].Equipped = false;
                notEquipppedWeaponList.Add(Weapons.Weapons[i]);
            }
        }
    }


    #endregion
    #region 随从
    /// <summary>
    /// Clears each retinue to -1 (not in any formation), then takes the formationID of the first
    /// formation entry whose retinueID matches. The later retinue queries treat -1 as not fighting.
    /// </summary>
    public void RefreshRetinueAttendBattleState()
    {
        for (int i = 0; i < retinueList.Count; i++)
        {
            retinueList[i].relatedFormationID = -1;
            for(int j = 0; j < retinueFormationList.Count;j++)
            {
                if(retinueList[i].ItemID == retinueFormationList[j].retinueID)
                {
                    retinueList[i].relatedFormationID = retinueFormationList[j].formationID;
                    break;
                }
            }
        }
    }

    #endregion
    #endregion

    #region Common
    /// <summary>
    /// Summarizes only identity, level, experience and the three main currencies.
    /// </summary>
    public override string ToString()
    {
        return "ID = " + ID.ToString() 
            + " Name = " + Name
            + " IsMale = " + IsMale.ToString()
            + " LV = " + Lv.ToString()
            + " rebornTimes = " + rebornTimes.ToString()
            + " Exp = " + Exp.ToString()
            + " gold = " + Gold.ToString()
            + " Crystal = " + Crystal.ToString()
            + " Diamond = " + Diamond.ToString();
    }
    /// <summary>
    /// IDs 13 and 19 are answered from Energy and talent on GameData.Instance.playerInfo. Any other
    /// ID returns the Num of the first matching entry in Items. The result is 0 when Items is null
    /// or nothing matches.
    /// </summary>
    public double GetItemNum(int targetItemID)
    {
        if (targetItemID == 13)
        {
            return GameData.Instance.playerInfo.Energy;
        }
        else if (targetItemID == 19)
        {
            return GameData.Instance.playerInfo.talent;
        }
        else if (Items != null)
        {
            for (int i = 0; i < Items.Items.Count; i++)
            {
                if (Items.Items[i].ItemID == targetItemID)
                {
                    return Items.Items[i].Num;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns the first weapon whose ItemID matches. On a miss it logs and returns a new C_Weapon
    /// that is not added to the collection.
    /// </summary>
    public C_Weapon GetWeapon(int weaponId)
    {
        for (int i = 0; i < Weapons.Weapons.Count; i++)
        {
            if (Weapons.Weapons[i].ItemID == weaponId)
            {
                return Weapons.Weapons[i];
            }
        }
        Debug.LogError("GetWeapon failed NotAnyFounded weaponId = " + weaponId.ToString());
        return new C_Weapon();
    }

    /// <summary>
    /// The loop does not stop at a match, so when several equipped weapons share the type, the last
    /// one wins. Unlike the other lookups, this returns null when none matches. It reads
    /// equippedWeaponList, so PrepareEquipmentInfo must have run.
    /// </summary>
    public C_Weapon GetEquippedWeaponOfTargetType(int targetType)
    {
        C_Weapon resultWeapon = null;
        for (int i = 0; i < equippedWeaponList.Count; i++)
        {
            if (equippedWeaponList[i].equipmentType == targetType)
            {
                resultWeapon = equippedWeaponList[i];
            }
        }
        return resultWeapon;
    }

    //获取随从身上的武器
    public List<C_Weapon> GetAllWeaponOnRetinue()
    {
        // Gathers the special weapons of retinues in a formation, then of their partner retinues;
        // a partner need not be in a formation itself. Duplicates are not removed, and a missing
        // weapon ID adds GetWeapon's empty placeholder.
        List<C_Weapon> resultWeaponList = new List<C_Weapon>();

        List<C_Retinue> relatedRetinueResultList = new List<C_Retinue>();

        for (int i = 0; i < retinueList.Count; i++)
        {
            if( retinueList[i].relatedFormationID >= 0)
            {
                if (retinueList[i].specialWeaponID > 0)
                {
                    resultWeaponList.Add(GetWeapon(retinueList[i].specialWeaponID));
                }
                if (retinueList[i].specialRetinueID > 0)
                {
                    C_Retinue tempRetinue = GetRetinue(retinueList[i].specialRetinueID);
                    relatedRetinueResultList.Add(tempRetinue);
                }
            }
        }

        for (int i = 0; i < relatedRetinueResultList.Count; i++)
        {
            if (relatedRetinueResultList[i].specialWeaponID > 0)
            {
                C_Weapon tempWeapon = GetWeapon(relatedRetinueResultList[i].specialWeaponID);
                resultWeaponList.Add(tempWeapon);
            }
        }
        return resultWeaponList;
    }

    /// <summary>
    /// Returns the first retinue whose ItemID matches. On a miss it logs and returns a new
    /// C_Retinue that is not in retinueList.
    /// </summary>
    public C_Retinue GetRetinue(int retinueId)
    {
        for (int i = 0; i < retinueList.Count; i++)
        {
            if (retinueList[i].ItemID == retinueId)
            {
                return retinueList[i];
            }
        }
        Debug.LogError("GetRetinue failed NotAnyFounded retinueId = " + retinueId.ToString());
        return new C_Retinue();
    }

    //獲取所有武器
    public List<C_Weapon> GetAllWeapon()
    {
        // Equipped weapons come first, then retinue and partner weapons; one weapon reached both
        // ways appears twice.
        List<C_Weapon> resultWeaponList = new List<C_Weapon>();
        resultWeaponList.AddRange(equippedWeaponList);
        resultWeaponList.AddRange(GetAllWeaponOnRetinue());
        return resultWeaponList;
    }

    //獲取所有出戰隨從
    public List<C_Retinue> GetAllRetinue()
    {
        // Lists every retinue in a formation (relatedFormationID above -1), each followed by its
        // partner. Only partners are checked against the list built so far, so a retinue that is
        // both in a formation and another's partner can still appear twice if its own turn comes
        // after its partner entry.
        List<C_Retinue> resultRetinueList = new List<C_Retinue>();

        for(int i =0; i < retinueList.Count; i++)
        {
            //只有出戰中的隨從才算數 除了副隨從
            if(retinueList[i].relatedFormationID > -1)
            {
                resultRetinueList.Add(retinueList[i]);

                if (retinueList[i].specialRetinueID >0)
                {
                    C_Retinue tempRetinue = GetRetinue(retinueList[i].specialRetinueID);

                    // A partner lookup that yields a non-positive ItemID is logged and skipped
                    // instead of being listed.
                    if(tempRetinue.ItemID > 0)
                    {
                        //这里需要检测下是不是重复的
                        bool isRepeated = false;
                        for (int j = 0; j < resultRetinueList.Count; j++)
                        {
                            if (resultRetinueList[j].ItemID == tempRetinue.ItemID)
                            {
                                isRepeated = true;
                            }
                        }
                        if (isRepeated == false)
                        {
                            resultRetinueList.Add(tempRetinue);
                        }
                    }
                    else
                    {
                        Debug.LogError("EpicFail");
                    }
                }
            }
        }

        return resultRetinueList;
    }

    //获取上阵副随从列表
    public List<C_Retinue> GetAllRetinueOnRetinue()
    {
        // Lists the partner of each retinue in a formation, with no duplicate check. A missing
        // partner contributes GetRetinue's placeholder.
        List<C_Retinue> resultRetinueList = new List<C_Retinue>();

        for (int i = 0; i < retinueList.Count; i++)
        {
            if (retinueList[i].relatedFormationID >= 0 && retinueList[i].specialRetinueID > 0)
            {
                resultRetinueList.Add(GetRetinue(retinueList[i].specialRetinueID));
            }
        }
        return resultRetinueList;
    }

    /// <summary>
    /// Marks each retinue in this list that appears as a partner of a retinue in a formation. The
    /// partner list comes from GameData.Instance.playerInfo and depends on relatedFormationID, so
    /// RefreshRetinueAttendBattleState should run first.
    /// </summary>
    public void PreProccessRetinueList()
    {
        List<C_Retinue> retinuesOnRetinue = GameData.Instance.playerInfo.GetAllRetinueOnRetinue();
        for(int i = 0; i < retinueList.Count; i++)
        {
            retinueList[i].isSpecialRetinueInOtherRetinue = false;

            for (int j = 0; j < retinuesOnRetinue.Count; j++)
            {
                if(retinueList[i].ItemID == retinuesOnRetinue[j].ItemID)
                {
                    retinueList[i].isSpecialRetinueInOtherRetinue = true;
                }
            }
        }
    }
    #endregion

    #region 秘石
    /// <summary>
    /// Returns the first entry whose id matches, or a new C_MysteryStoneInfo without logging when
    /// none does.
    /// </summary>
    public C_MysteryStoneInfo GetMysteryStoneInfo(int targetMysteryStoneID)
    {
        for(int i = 0; i < mysteryStoneInfoList.Count; i++)
        {
            if(mysteryStoneInfoList[i].id == targetMysteryStoneID)
            {
                return mysteryStoneInfoList[i];
            }
        }
        return new C_MysteryStoneInfo();
    }
    #endregion
    #region 战力评估

    /// <summary>
    /// Fires when the current battle power is strictly above some threshold that the recorded
    /// highest value is still strictly below. Example with thresholds 1000 and 5000: highest 800
    /// and power 1200 fire, which stores and sends 1200. A later power of 1300 crosses nothing new,
    /// so highestBattlePowerReached stays at 1200.
    /// </summary>
    public void CheckPlayerBattlePowerThreshold()
    {
        bool result = false;
        for (int i = 0; i < GameDefine.battlePowerThreshold.Length; i++ )
        {
            if( playerBattleInfo.battlePower > GameDefine.battlePowerThreshold[i] 
                && highestBattlePowerReached < GameDefine.battlePowerThreshold[i])
            {
                result = true;
            }
        }
        if (result == true)
        {
            Debug.LogError("CheckPlayerBattlePowerThreshold result = true and send SEND_ACHIEVEMENT_POWER_CHANGE");
            highestBattlePowerReached = playerBattleInfo.battlePower;
            // The stored value is sent cast to long, so any fractional part is dropped in the
            // message.
            NetSender.instance.SEND_ACHIEVEMENT_POWER_CHANGE((long)highestBattlePowerReached);
        }
    }

    #endregion

    #region VFX & SFX
    /// <summary>
    /// Uses the first weapon whose equipmentType is 1 and whose Equipped flag is set, so it depends
    /// on PrepareEquipmentInfo. The config lookup uses that weapon's ItemID. With no such weapon,
    /// it returns the default effect name "Attack_Hit".
    /// </summary>
    public string GetPlayerClickEffectPrefabName()
    {
        for (int i = 0; i < Weapons.Weapons.Count; i++)
        {
            if (Weapons.Weapons[i].equipmentType == 1 && Weapons.Weapons[i].Equipped)
            {
                EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(Weapons.Weapons[i].ItemID);
                return config.clickEffectPrefabName;
            }
        }
        return "Attack_Hit";
    }
	#endregion
}
