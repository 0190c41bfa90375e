/*
 * Holds the combat stats of a player, training dummy or monster, plus the charge-based cooldown
 * state of a player's retinue skills. BaseBattleInfo carries nine core stats. They grow through
 * flat bonuses, percentage bonuses and a level/reborn multiplier, and CalculateBattlePower folds
 * them into one score using divisors read from BattleLogic.Instance. PlayerBattleInfo adds
 * player-only modifiers, conditional bonus blocks and five formation slots of PlayerSkillInfo.
 * InitSkillIDList fills those slots from the retinue list and any saved cooldown progress. Each
 * PlayerSkillInfo turns elapsed seconds into charges in Update, and FastCoolDown feeds extra time
 * into chosen slots.
 */
using UnityEngine;
using System;                   //可以使用Equals
using System.Collections.Generic;

//玩家、沙袋或怪物的战斗属性
public class BaseBattleInfo
{
    /// <summary>
    /// Maximum HP. CopyFrom and ApplyFinalTuning copy it into recentHP, and CalculateBattlePower
    /// divides it by BattleLogic.Instance.HPMultiplier.
    /// </summary>
    public double HP;
    public double hpps;
    public double dps;
    public double damageAttack;//作为攻击者时造成的伤害

    public double damageReduction;//作为受伤者时的伤害减免
    public double criticalRate;
    public double parryRate;

    public double criticalDamage;
    public double parryDamage;

    /// <summary>
    /// Current HP, kept apart from the maximum in HP. It is refilled to HP by the base CopyFrom and
    /// by ApplyFinalTuning. The PlayerBattleInfo constructor starts it at the computed HP.
    /// </summary>
    public double recentHP;

    public int PrefixID;//怪物词缀ID

    /// <summary>
    /// Defaults to -1. The base CopyFrom carries it over, and both PlayerBattleInfo constructors
    /// reset it to -1.
    /// </summary>
    public int race = -1;

    /// <summary>
    /// Derived score. CalculateBattlePower overwrites it, while AddBonusBattleInfoOnlyWithBonus
    /// only adds a flat amount to it. Stat changes made afterwards are not reflected until
    /// CalculateBattlePower runs again.
    /// </summary>
    public double battlePower;

    public bool isGoblin;  //小妖怪
    public bool isImmortal;  //用作大妖怪

    public int type;   //怪物或城镇沙包类型ID
    public double accumulatedDamage;  //用于计算注入城镇沙袋的伤害总数

    public int enemyID;  //敌怪ID

    /// <summary>
    /// Lists the nine core stats for logging. recentHP, battlePower and the identifying fields are
    /// left out.
    /// </summary>
    public override string ToString()
    {
        return string.Format("HP {0} Hpps {1} Dps {2} damageATK {3} damageReduction {4} criticalRate {5} parryRate {6} CriticalDamage {7} parryDamage {8}",
                             HP, hpps, dps, damageAttack, damageReduction, criticalRate, parryRate, criticalDamage, parryDamage);
    }

    /// <summary>
    /// Builds a fresh C_BattlePersonInfo with the nine core stats under that class's field names:
    /// damageAttack becomes clickDamage, dps becomes secondDamage, hpps becomes recoverHP, and the
    /// rates map to criX and blockX. recentHP, battlePower and the identifying fields are not
    /// carried.
    /// </summary>
    public C_BattlePersonInfo GetBattlePersonInfo()
    {
        C_BattlePersonInfo battlePersonInfo = new C_BattlePersonInfo();
        battlePersonInfo.HP = this.HP;
        battlePersonInfo.clickDamage = this.damageAttack;
        battlePersonInfo.reduceDamage = this.damageReduction;
        battlePersonInfo.secondDamage = this.dps;
        battlePersonInfo.recoverHP = this.hpps;
        battlePersonInfo.criX = this.criticalRate;
        battlePersonInfo.criDamage = this.criticalDamage;
        battlePersonInfo.blockX = this.parryRate;
        battlePersonInfo.blockDamage = this.parryDamage;

        return battlePersonInfo;
    }

    /// <summary>
    /// Resets battlePower to zero and then adds each core stat divided by its own divisor from
    /// BattleLogic.Instance. For example, HP 1000 with an HPMultiplier of 10 contributes 100.
    /// Because it starts from zero, any flat battlePower added earlier by
    /// AddBonusBattleInfoOnlyWithBonus is discarded.
    /// </summary>
    public void CalculateBattlePower()
    {
        this.battlePower = 0d;

        this.battlePower += this.HP / BattleLogic.Instance.HPMultiplier;
        this.battlePower += this.damageAttack / BattleLogic.Instance.damageMultiplier;
        // damageReduction is divided by playerDamageMultiplier, not by a reduction-specific
        // divisor.
        this.battlePower += this.damageReduction / BattleLogic.Instance.playerDamageMultiplier;
        this.battlePower += this.dps / BattleLogic.Instance.dpsMultiplier;
        this.battlePower += this.hpps / BattleLogic.Instance.hppsMultiplier;
        this.battlePower += this.criticalRate / BattleLogic.Instance.criticalLevel;
        this.battlePower += this.criticalDamage / BattleLogic.Instance.criticalDamage;
        this.battlePower += this.parryRate / BattleLogic.Instance.parryLevel;
        this.battlePower += this.parryDamage / BattleLogic.Instance.parryDamage;

        //玩家额外计算额外暴击率和闪避率
        if (this is PlayerBattleInfo)
        {
            // For players only, the extra rates are scaled by the damage stats and taken as
            // percentages. For example, criticalDamage 500 with extraCriticalRate 20 adds 500 × 20
            // / 100 = 100.
            this.battlePower += this.criticalDamage * (this as PlayerBattleInfo).extraCriticalRate / 100d;
            this.battlePower += this.parryDamage * (this as PlayerBattleInfo).extraParryRate / 100d;
        }
    }

    /// <summary>
    /// Applies a bonus block by adding its flat values first and then scaling by its percentages,
    /// so percentages also boost the flat part. For example, HP 100 with HPBonus 50 and
    /// HPPercentageUp 20 gives (100 + 50) × 1.2 = 180.
    /// </summary>
    public void AddBonusInfo(BonusBattleInfo bonusInfo)
    {
        AddBonusBattleInfoOnlyWithBonus(bonusInfo);
        AddBonusBattleInfoOnlyWithPercentageUp(bonusInfo);
    }

    //附属属性叠加公式： 先加固定值，如HPBonus增强固定值， 然后再对最终数值增加百分比
    public void AddBonusBattleInfoOnlyWithBonus(BonusBattleInfo bonusInfo)
    {
        // Each flat bonus is added straight onto the matching stat. Calling this twice with the
        // same block applies the bonus twice.
        this.HP += bonusInfo.HPBonus;
        this.hpps += bonusInfo.hppsBonus;
        this.dps += bonusInfo.dpsBonus;
        this.damageAttack += bonusInfo.damageBonus;
        this.damageReduction += bonusInfo.damageReductionBonus;
        this.criticalRate += bonusInfo.criticalRateBonus;
        this.parryRate += bonusInfo.parryRateBonus;
        this.criticalDamage += bonusInfo.CriticalDamageBonus;
        this.parryDamage += bonusInfo.parryDamageBonus;
        // battlePower gets the block's flat value here, but the percentage step never scales it.
        this.battlePower += bonusInfo.battlePower;
    }

    /// <summary>
    /// Multiplies each stat by one plus its percentage over 100, so a value of 20 means +20%. A
    /// zero percentage leaves the stat unchanged, and battlePower and recentHP are not touched.
    /// </summary>
    public void AddBonusBattleInfoOnlyWithPercentageUp(BonusBattleInfo bonusInfo)
    {
        this.HP *= (1f + bonusInfo.HPPercentageUp / 100f);
        this.damageAttack *= (1f + bonusInfo.damagePercentageUp / 100f);
        this.damageReduction *= (1f + bonusInfo.damageReducePercentageUp / 100f);
        this.criticalRate *= (1f + bonusInfo.criticalRatePercentageUp / 100f);
        this.parryRate *= (1f + bonusInfo.parryRatePercentageUp / 100f);
        this.criticalDamage *= (1f + bonusInfo.criticalDamagePercentageUp / 100f);
        this.parryDamage *= (1f + bonusInfo.parryDamagePercentageUp / 100f);
        this.dps *= (1f + bonusInfo.dpsPercentageUp / 100f);
        this.hpps *= (1f + bonusInfo.hppsPercentageUp / 100f);
    }

    /// <summary>
    /// Copies the nine stats and race, and sets both HP and recentHP to the source's maximum HP, so
    /// the copy starts at full health. PrefixID, battlePower and the other identifying fields are
    /// not copied.
    /// </summary>
    public void CopyFrom(BaseBattleInfo inputBattleInfo)   //对象（沙袋、怪物或玩家）不同，检验结果可能不一样（比如：暴击后有没有另外加伤害等等），这里仅给出最简易的实现
    {
        this.recentHP = this.HP = inputBattleInfo.HP;
        this.hpps = inputBattleInfo.hpps;
        this.dps = inputBattleInfo.dps;
        this.damageAttack = inputBattleInfo.damageAttack;
        this.damageReduction = inputBattleInfo.damageReduction;
        this.criticalRate = inputBattleInfo.criticalRate;
        this.parryRate = inputBattleInfo.parryRate;
        this.criticalDamage = inputBattleInfo.criticalDamage;
        this.parryDamage = inputBattleInfo.parryDamage;
        this.race = inputBattleInfo.race;
    }

    /// <summary>
    /// Adds the current damageAttack into criticalDamage. For example, attack 100 and
    /// criticalDamage 50 become 150. Each call adds again, so it should run once, after
    /// damageAttack has its final value.
    /// </summary>
    public void AddCriticalDMGToClickDMG()   //暴击的基础伤害是名字攻击力和暴击伤害之和
    {
        this.criticalDamage += this.damageAttack;
    }

    /// <summary>
    /// Applies only the flat part of a soul's bonus block, then adds its player-only modifiers onto
    /// the PlayerBattleInfo fields. The instance must therefore be a PlayerBattleInfo. All fields
    /// accumulate with +=, so applying the same soul twice doubles its effect.
    /// </summary>
    public void ApplyFixSoulAttributeBonus(int inputSoulID)
    {
        // Soul IDs are looked up one lower, so soul 1 reads entry 0 of the config.
        BonusBattleInfo newGlobalBonusBattleInfo = FixSoulConfigManager.GetBonusBattleInfo(inputSoulID - 1);
        this.AddBonusBattleInfoOnlyWithBonus(newGlobalBonusBattleInfo);
        (this as PlayerBattleInfo).damagePercentageUpAgainstZako += newGlobalBonusBattleInfo.damagePercentageUpAgainstZako;
        (this as PlayerBattleInfo).damagePercentageUpAgainstElite += newGlobalBonusBattleInfo.damagePercentageUpAgainstElit;
        (this as PlayerBattleInfo).damagePercentageUpAgainstBoss += newGlobalBonusBattleInfo.damagePercentageUpAgainstBoss;
        (this as PlayerBattleInfo).damageReductionAndParryDamagePercentageUpAgainstElite += newGlobalBonusBattleInfo.damageReductionAndParryDamagePercentageUpAgainstElite;
        (this as PlayerBattleInfo).damageReductionAndParryDamagePercentageUpAgainstBoss += newGlobalBonusBattleInfo.damageReductionAndParryDamagePercentageUpAgainstBoss;
        (this as PlayerBattleInfo).extraCoolDownReduction += newGlobalBonusBattleInfo.extraCoolDownReduction;
        (this as PlayerBattleInfo).shieldValuePercentageUp += newGlobalBonusBattleInfo.shieldValuePercentageUp;
        (this as PlayerBattleInfo).goldDropRateUp += newGlobalBonusBattleInfo.goldDropRateUp;
        (this as PlayerBattleInfo).expDropRateUp += newGlobalBonusBattleInfo.expDropRateUp;
        (this as PlayerBattleInfo).MFRateUp += newGlobalBonusBattleInfo.MFUp;
        (this as PlayerBattleInfo).exploreUp += newGlobalBonusBattleInfo.exploreUp;
        (this as PlayerBattleInfo).talentUp += newGlobalBonusBattleInfo.talentUp;
    }

    /// <summary>
    /// Adds the VIP level's gold, exp and MF drop bonuses onto the player fields. Like the soul
    /// bonus it accumulates, and it requires the instance to be a PlayerBattleInfo.
    /// </summary>
    public void ApplyVIPAttributeBonus(int inputVIPLevel)
    {
        // The VIP level is passed to the config lookup unchanged, unlike the soul ID, which is
        // reduced by one.
        RechargeConfigManager.VipConfig newVipConfig = RechargeConfigManager.GetVipConfig(inputVIPLevel);
        (this as PlayerBattleInfo).goldDropRateUp += newVipConfig.goldDropRateUp;
        (this as PlayerBattleInfo).expDropRateUp += newVipConfig.expDropRateUp;
        (this as PlayerBattleInfo).MFRateUp += newVipConfig.MFUp;
    }

    /// <summary>
    /// Percentage counterpart of ApplyFixSoulAttributeBonus. It reads the same config entry (soul
    /// ID minus one) and scales the current stats by its percentages.
    /// </summary>
    public void ApplyFixSoulAttributePercentageBonus(int inputSoulID)
    {
        BonusBattleInfo newGlobalBonusBattleInfo = FixSoulConfigManager.GetBonusBattleInfo(inputSoulID - 1);
        this.AddBonusBattleInfoOnlyWithPercentageUp(newGlobalBonusBattleInfo);
    }

    /// <summary>
    /// Scales all nine stats by one multiplier taken from the level and reborn count, then refills
    /// current HP and puts a floor under the two rates.
    /// </summary>
    public void ApplyFinalTuning(int level, int reborn)
    {
        double levelRebornMultiplier = PlayerEXPConfigManager.GetLevelRebornMultiplier(level, reborn);
        this.HP *= levelRebornMultiplier;
        this.hpps *= levelRebornMultiplier;
        this.dps *= levelRebornMultiplier;
        this.damageAttack *= levelRebornMultiplier;
        this.damageReduction *= levelRebornMultiplier;
        this.criticalRate *= levelRebornMultiplier;
        this.parryRate *= levelRebornMultiplier;
        this.criticalDamage *= levelRebornMultiplier;
        this.parryDamage *= levelRebornMultiplier;

        // recentHP is reset after scaling, so current HP equals the new maximum.
        this.recentHP = this.HP;
        // The floor is applied after scaling, so it holds in final units. A rate of 0 or 0.4
        // becomes 1, while 3 stays 3.
        this.parryRate = System.Math.Max(1d, this.parryRate);
        this.criticalRate = System.Math.Max(1d, this.criticalRate);
    }

    /// <summary>
    /// Scales all nine stats by one plus a fraction, not a percentage. An input of 0.1 means ×1.1,
    /// unlike the /100 used by AddBonusBattleInfoOnlyWithPercentageUp. recentHP and battlePower are
    /// left as they were.
    /// </summary>
    public void ApplyPercentageUpOnBaseBattleInfo(double inputPercentageUp)
    {
        this.HP *= (1 + inputPercentageUp);
        this.damageAttack *= (1 + inputPercentageUp);
        this.damageReduction *= (1 + inputPercentageUp);
        this.dps *= (1 + inputPercentageUp);
        this.hpps *= (1 + inputPercentageUp);
        this.criticalRate *= (1 + inputPercentageUp);
        this.criticalDamage *= (1 + inputPercentageUp);
        this.parryRate *= (1 + inputPercentageUp);
        this.parryDamage *= (1 + inputPercentageUp);
    }
}

/// <summary>
/// 玩家的技能冷却信息
/// </summary>
public class PlayerSkillInfo
{
    public int retinueID;
    public int skillID;
    public bool isAdvance;
    /// <summary>
    /// Number of stored charges, kept between 0 and maxChargeTimes by Update and InstantCoolDown.
    /// </summary>
    public int chargeTimes;

    public int maxChargeTimes;
    /// <summary>
    /// Seconds gathered toward the next charge. Update and GetRestCoolDownTime compare it with
    /// coolDownInSecond.
    /// </summary>
    public float accumulatedTime;
    public float coolDownInSecond;
    /// <summary>
    /// Server-side timestamp in milliseconds. InitSkillIDList subtracts it from
    /// GameTimeManager.instance.Local_MS to find how much time has passed since it was saved.
    /// </summary>
    public long calculationTime; // 计算时角色的时间

    /// <summary>
    /// Empty slot. With maxChargeTimes 0, Update never changes it and GetRestCoolDownTime returns
    /// 0. The IDs of -1 match no saved entry in InitSkillIDList.
    /// </summary>
    public PlayerSkillInfo()
    {
        this.retinueID = -1;
        this.skillID = -1;
        this.chargeTimes = 0;
        this.maxChargeTimes = 0;
        this.accumulatedTime = 0f;
        this.coolDownInSecond = 100f;
    }

    public PlayerSkillInfo(int inputRetinueID, int inputSkillID, float extraCoolDownReduction, bool inputIsAdvance)
    {
        this.retinueID = inputRetinueID;
        this.skillID = inputSkillID;
        this.isAdvance = inputIsAdvance;
        RetinueSkillConfigManager.RetinueActiveSkillConfig activeSkill = RetinueSkillConfigManager.GetRetinueActiveSkill(inputSkillID, this.isAdvance ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock);
        this.chargeTimes = 0;
        this.maxChargeTimes = activeSkill.maxChargeTimes;
        this.accumulatedTime = 0f;
        // The cooldown reduction is subtracted in seconds, but the result never drops below a
        // quarter of the configured cooldown. For example, a 20 s cooldown with 18 s of reduction
        // gives max(5, 2) = 5 s.
        this.coolDownInSecond = Mathf.Max(activeSkill.coolDownTimeInSecond * 0.25f, activeSkill.coolDownTimeInSecond - extraCoolDownReduction);
        // Starting exactly at the cooldown means the first Update with any positive delta passes
        // the strict > test and grants a charge. An Update of 0 does not.
        this.accumulatedTime = this.coolDownInSecond;
    }

    /// <summary>
    /// Rebuilds a slot from a server proto. Whether the advanced stage applies is decided from the
    /// retinue's current rank, not from the proto.
    /// </summary>
    public PlayerSkillInfo(C_PlayerInfo playerInfo, lanmetia.SkillDetailInfoProto inputInfo, long extraCoolDownReductionInMilliSecond)
    {
        C_Retinue retinue = playerInfo.GetRetinue(inputInfo.retinueId);
        RetinueConfigManger.RetinueConfig newRetinueConfig = RetinueConfigManger.GetRetinueConfig(inputInfo.retinueId);
        // The advanced stage applies once the retinue's rank reaches the config's
        // skillAdvanceRank. Below that the universalUnlock stage config is used.
        bool retinueHasAdvanced = retinue.rank >= newRetinueConfig.retinueActiveSkill.skillAdvanceRank;
        RetinueSkillConfigManager.RetinueActiveSkillConfig activeSkill = RetinueSkillConfigManager.GetRetinueActiveSkill(inputInfo.skillId, retinueHasAdvanced ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock);

        this.skillID = inputInfo.skillId;
        this.retinueID = inputInfo.retinueId;
        this.isAdvance = retinueHasAdvanced;
        this.chargeTimes = inputInfo.chargeTimes;
        this.maxChargeTimes = activeSkill.maxChargeTimes;
        // The proto stores progress in milliseconds, and this class keeps seconds: 2500 becomes
        // 2.5. The cooldown reduction on the next line is converted the same way.
        this.accumulatedTime = inputInfo.accumulatedTime / 1000f;
        this.coolDownInSecond = Mathf.Max(activeSkill.coolDownTimeInSecond * 0.25f, activeSkill.coolDownTimeInSecond - extraCoolDownReductionInMilliSecond / 1000f);
        this.calculationTime = inputInfo.calculationTime;
    }

    /// <summary>
    /// Advances a slot that is not yet full by deltaTime seconds. Each call grants at most one
    /// charge, even if deltaTime spans several cooldowns; the leftover stays in accumulatedTime.
    /// For example, cooldown 5, progress 4 and delta 12 give 16, then 11 with one charge added.
    /// </summary>
    public void Update(float deltaTime)
    {
        if (this.chargeTimes < this.maxChargeTimes)
        {
            this.accumulatedTime += deltaTime;
            // The comparison is strict, so progress exactly equal to the cooldown does not yet
            // grant a charge.
            if (this.accumulatedTime > this.coolDownInSecond)
            {
                this.accumulatedTime -= this.coolDownInSecond;
                this.chargeTimes++;
                // When the last charge arrives, the count is held at the maximum and any leftover
                // progress is discarded.
                if (this.chargeTimes >= this.maxChargeTimes)
                {
                    this.chargeTimes = this.maxChargeTimes;
                    this.accumulatedTime = 0f;
                }
            }
        }
    }

    /// <summary>
    /// Returns the seconds still needed to fill every charge. It is used to rank slots in
    /// FastCoolDown.
    /// </summary>
    public float GetRestCoolDownTime()
    {
        //用已经充满能量剩余的时间长短来给技能的冷却优先权做排序
        if (this.chargeTimes == this.maxChargeTimes)
        {
            return 0f;
        }

        // For example, with 3 max charges, 1 stored charge, a 5 s cooldown and 2 s of progress,
        // the result is 2 × 5 − 2 = 8 s.
        int restTimes = this.maxChargeTimes - this.chargeTimes;
        return restTimes * this.coolDownInSecond - this.accumulatedTime;
    }

    /// <summary>
    /// Fills every charge at once and clears the progress, leaving the same state Update reaches
    /// when the last charge arrives.
    /// </summary>
    public void InstantCoolDown()
    {
        this.chargeTimes = this.maxChargeTimes;
        this.accumulatedTime = 0f;
    }
}

//玩家战斗模拟需要的个人信息
public class PlayerBattleInfo : BaseBattleInfo
{
    public int ID;
    public string playerName;

    public float goldDropRateUp;   //金币加成
    public float expDropRateUp;    //经验加成
    public float MFRateUp;         //魔法掉率加成
    public float exploreUp;        //远征积分加成
    public float talentUp;         //天赋值加成

    public float damagePercentageUpAgainstZako;

    public float damagePercentageUpAgainstElite;
    public float damagePercentageUpAgainstBoss;
    public float damagePercentageUpAgainstGuildBoss;
    public float damagePercentageUpAgainstWantedBoss;
    /// <summary>
    /// CalculateBattlePower treats this as a percentage of criticalDamage.
    /// ApplyFixSoulAttributeBonus does not add to it.
    /// </summary>
    public float extraCriticalRate;  //少于固定(原有）暴击率结果的额外暴击概率
    public float extraParryRate;      //少于固定(原有）闪避率结果的额外闪避概率
    public float damageReductionAndParryDamagePercentageUpAgainstElite;
    public float damageReductionAndParryDamagePercentageUpAgainstBoss;

    public float extraCoolDownReduction;  //增加的技能冷却时间减少的时间
    public float shieldValuePercentageUp;  //增加的护盾值比例增幅

    /// <summary>
    /// These flags pair with the three bonus blocks below, which CopyFrom copies from another
    /// player when both sides have them.
    /// </summary>
    public bool HPFullIsTriggered;   //HP满的情况下触发
    public bool HasDebuffIsTriggered;   //当前自身拥有Debuff时触发
    public bool HPUnder50PercentIsTriggered;   //当前HP低于50%的情况下触发

    /// <summary>
    /// Conditional bonus blocks are created empty, so CopyFrom's null checks pass unless a block is
    /// set to null later.
    /// </summary>
    public BonusBattleInfo bonusBattleInfoWhenHPFull = new BonusBattleInfo();
    public BonusBattleInfo bonusBattleInfoWhenHasDebuff = new BonusBattleInfo();
    public BonusBattleInfo bonusBattleInfoWhenHPUnder50Percent = new BonusBattleInfo();

    /// <summary>
    /// Parallel lists indexed by formation slot 0 to 4. InitSkillIDList rebuilds each list with
    /// five entries, using -1, false or an empty PlayerSkillInfo for unused slots.
    /// </summary>
    public List<int> retinueIDList = new List<int>();
    public List<int> skillIDList = new List<int>();
    public List<bool> isAdvancedList = new List<bool>();
    public List<PlayerSkillInfo> playerSkillInfoList = new List<PlayerSkillInfo>();

    /// <summary>
    /// Parallel lists: entry i of the retinue list is the ItemID of the retinue whose passive skill
    /// supplied trigger ID i. Duplicates are possible when several passives qualify.
    /// </summary>
    public List<int> activatedTriggerRelatedRetinueIDList = new List<int>();
    public List<int> activatedTriggerSkillIDList = new List<int>();   //被动技能、神器技能

    public PlayerBattleInfo()
    {
        this.HP = 0d;
        this.hpps = 0d;
        this.dps = 0d;
        this.damageAttack = 0d;
        this.damageReduction = 0d;
        this.criticalRate = 0d;
        this.parryRate = 0d;
        this.criticalDamage = 0d;
        this.parryDamage = 0d;
    }

    /// <summary>
    /// Builds starting stats from the player level. Only HP and damageAttack are set, and
    /// battlePower is filled in directly instead of through CalculateBattlePower.
    /// </summary>
    public PlayerBattleInfo(double rebornAttributeMultiplier, int playerLevel)
    {
        // An exact multiplier of 1 selects the newbie config, with the level capped at 100 for the
        // lookup. Any other value uses the level-squared formula.
        if (rebornAttributeMultiplier == 1d)
        {   //新手引导期间玩家的初始数据
            NewbieConfigManager.NewbiePlayerConfig newNewbiePlayerConfig = NewbieConfigManager.GetNewbiePlayerConfig(Mathf.Min(playerLevel, 100));
            this.HP = this.recentHP = newNewbiePlayerConfig.newbiePlayerHP;
            this.hpps = 0d;
            this.dps = 0d;
            this.damageAttack = newNewbiePlayerConfig.newbiePlayerDamageAttack;
            this.damageReduction = 0d;
            this.criticalRate = 0d;
            this.parryRate = 0d;
            this.criticalDamage = 0d;
            this.parryDamage = 0d;
            // This is the first two terms of CalculateBattlePower; the other stats are zero here,
            // so their terms would add nothing.
            this.battlePower = (this.HP / BattleLogic.Instance.HPMultiplier) + (this.damageAttack / BattleLogic.Instance.damageMultiplier);
        }
        else
        {
            // The level is squared. For example, level 10 gives 100, so with a multiplier of 2 the
            // HP is 200 × HPMultiplier.
            long rebornMultiWithSelfMulti = playerLevel * playerLevel;
            this.HP = this.recentHP = BattleLogic.Instance.HPMultiplier * rebornMultiWithSelfMulti * rebornAttributeMultiplier;
            this.hpps = 0d;
            this.dps = 0d;
            this.damageAttack =  BattleLogic.Instance.damageMultiplier * rebornMultiWithSelfMulti * rebornAttributeMultiplier;
            this.damageReduction = 0d;
            this.criticalRate = 0d;
            this.parryRate = 0d;
            this.criticalDamage = 0d;
            this.parryDamage = 0d;
            // This equals HP / HPMultiplier + damageAttack / damageMultiplier, which is the value
            // CalculateBattlePower would give for these stats. For example, level 10 with
            // multiplier 2 gives 400.
            this.battlePower = 2 * rebornMultiWithSelfMulti * rebornAttributeMultiplier;
        }
        this.PrefixID = -1;  //冒险家小队的信息不需要考虑这个
        this.race = -1;
    }

    public void CalculateHPFace()
    {
    }

    /// <summary>
    /// Rebuilds the five skill slots and the passive trigger lists from the retinues and restores
    /// saved cooldown progress. Slots come from relatedFormationID values 0 to 4. Retinues with
    /// higher formation IDs only contribute passive triggers, and negative IDs are ignored.
    /// </summary>
    public void InitSkillIDList(List<C_Retinue> retinueList, List<PlayerSkillInfo> inputPlayerSkillInfoList, long lastTimeStoreIntoPlayerSkillInfoListLongServerTime)
    {
        // All six lists are replaced rather than cleared, so earlier contents never leak into the
        // rebuilt lists.
        this.retinueIDList = new List<int>(5);
        this.skillIDList = new List<int>(5);
        this.isAdvancedList = new List<bool>(5);
        this.playerSkillInfoList = new List<PlayerSkillInfo>(5);
        this.activatedTriggerRelatedRetinueIDList = new List<int>();
        this.activatedTriggerSkillIDList = new List<int>();

        for (int i = 0; i < 5; i++)
        {
            this.retinueIDList.Add(-1);
            this.skillIDList.Add(-1);
            this.isAdvancedList.Add(false);
            this.playerSkillInfoList.Add(new PlayerSkillInfo());
        }
        for (int i = 0; i < retinueList.Count; i++)
        {
            // If two retinues share a formation ID, the later one overwrites the slot's skill
            // info.
            if (retinueList[i].relatedFormationID >= 0 && retinueList[i].relatedFormationID <= 4)
            {   //预留阵形战斗的方案
                int index = retinueList[i].relatedFormationID;
                RetinueConfigManger.RetinueConfig newRetinueConfig = RetinueConfigManger.GetRetinueConfig(retinueList[i].ItemID);
                // Retinue and skill IDs are written only once the unlock rank is reached. A skill
                // info is still built and stored for the slot either way.
                if (retinueList[i].rank >= newRetinueConfig.retinueActiveSkill.SkillUnlockRank)
                {
                    this.retinueIDList[index] = newRetinueConfig.ID;
                    this.skillIDList[index] = newRetinueConfig.retinueActiveSkill.SkillID;
                }
                if (retinueList[i].rank >= newRetinueConfig.retinueActiveSkill.skillAdvanceRank)
                {
                    this.isAdvancedList[index] = true;
                }

                //初始化技能冷却时间
                PlayerSkillInfo newPlayerSkillInfo = new PlayerSkillInfo(newRetinueConfig.ID, newRetinueConfig.retinueActiveSkill.SkillID, this.extraCoolDownReduction, this.isAdvancedList[index]);

                //结算登录前到后的各技能的冷却时间

                long lastTimeGameTimeManagerRealtimeServerTime = 0L;
                // Finds the saved entry with the same skill and retinue. If several match, the
                // last one wins. If none matches, the elapsed time stays 0 and the freshly built
                // progress is kept.
                for (int j = 0; j < inputPlayerSkillInfoList.Count; j++)
                {
                    if (newPlayerSkillInfo.skillID == inputPlayerSkillInfoList[j].skillID && newPlayerSkillInfo.retinueID == inputPlayerSkillInfoList[j].retinueID)
                    {
                        newPlayerSkillInfo.chargeTimes = inputPlayerSkillInfoList[j].chargeTimes;
                        newPlayerSkillInfo.accumulatedTime = inputPlayerSkillInfoList[j].accumulatedTime;
                        // Elapsed milliseconds between the saved calculation time and the local
                        // clock.
                        lastTimeGameTimeManagerRealtimeServerTime = GameTimeManager.instance.Local_MS - inputPlayerSkillInfoList[j].calculationTime;
                    }
                }

                //统计被动技能
                RetinueConfigManger.RetinueConfig newRetinueConfigWithPassive = RetinueConfigManger.GetRetinueConfig(retinueList[i].ItemID);
                // A passive counts once its unlock rank is reached. Its advanced trigger is used
                // once the rank also reaches skillAdvanceRank, and trigger IDs of 0 or below are
                // skipped.
                for (int j = 0; j < newRetinueConfigWithPassive.retinuePassiveSkill.Length; j++)
                {
                    if (retinueList[i].rank >= newRetinueConfigWithPassive.retinuePassiveSkill[j].SkillUnlockRank)
                    {
                        bool retinueHasAdvanced = retinueList[i].rank >= newRetinueConfigWithPassive.retinuePassiveSkill[j].skillAdvanceRank;
                        RetinueSkillConfigManager.RetinuePassiveSkillConfig passiveSkill = RetinueSkillConfigManager.GetRetinuePassiveSkill(newRetinueConfigWithPassive.retinuePassiveSkill[j].SkillID);
                        int passiveTriggerSkillID = retinueHasAdvanced ? passiveSkill.advancedTriggerID : passiveSkill.triggerID;
                        if (passiveTriggerSkillID > 0)
                        {
                            this.activatedTriggerRelatedRetinueIDList.Add(retinueList[i].ItemID);
                            this.activatedTriggerSkillIDList.Add(passiveTriggerSkillID);
                        }
                    }
                }

                // The saved progress is caught up with one Update, so an absence of any length
                // grants at most one charge. The leftover time carries into later updates.
                this.playerSkillInfoList[index] = newPlayerSkillInfo;
                long skillReloadTimeGamer = lastTimeGameTimeManagerRealtimeServerTime;
                // The catch-up runs only when the caller passes a positive store time. Otherwise
                // the restored progress is used as saved.
                if (lastTimeStoreIntoPlayerSkillInfoListLongServerTime > 0)
                {
                    this.playerSkillInfoList[index].Update(skillReloadTimeGamer / 1000f);
                }
            }
            //无词条（阵形）的祥瑞统计
            if (retinueList[i].relatedFormationID >= 0 && retinueList[i].relatedFormationID > 4)
            {   //预留阵形战斗的方案
                // Retinues outside the five formation slots still contribute their passive
                // triggers, using the same unlock and advance rules as above.
                RetinueConfigManger.RetinueConfig newRetinueConfig = RetinueConfigManger.GetRetinueConfig(retinueList[i].ItemID);

                //统计被动技能
                for (int j = 0; j < newRetinueConfig.retinuePassiveSkill.Length; j++)
                {
                    if (retinueList[i].rank >= newRetinueConfig.retinuePassiveSkill[j].SkillUnlockRank)
                    {
                        bool retinueHasAdvanced = retinueList[i].rank >= newRetinueConfig.retinuePassiveSkill[j].skillAdvanceRank;
                        RetinueSkillConfigManager.RetinuePassiveSkillConfig passiveSkill = RetinueSkillConfigManager.GetRetinuePassiveSkill(newRetinueConfig.retinuePassiveSkill[j].SkillID);
                        int passiveTriggerSkillID = retinueHasAdvanced ? passiveSkill.advancedTriggerID : passiveSkill.triggerID;
                        if (passiveTriggerSkillID > 0)
                        {
                            this.activatedTriggerRelatedRetinueIDList.Add(retinueList[i].ItemID);
                            this.activatedTriggerSkillIDList.Add(passiveTriggerSkillID);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies stats, recentHP, PrefixID and battlePower as they are, unlike the base version, which
    /// refills HP. When the source is a player it also copies combat modifiers and the three
    /// conditional bonus blocks. Drop-rate fields, ID, name and skill lists are not copied.
    /// </summary>
    public void CopyFrom(BaseBattleInfo inputBattleInfo)   //对象（沙袋、怪物或玩家）不同，检验结果可能不一样（比如：暴击后有没有另外加伤害等等），这里仅给出最简易的实现
    {
        this.HP = inputBattleInfo.HP;
        this.hpps = inputBattleInfo.hpps;
        this.dps = inputBattleInfo.dps;
        this.damageAttack = inputBattleInfo.damageAttack;
        this.damageReduction = inputBattleInfo.damageReduction;
        this.criticalRate = inputBattleInfo.criticalRate;
        this.parryRate = inputBattleInfo.parryRate;
        this.criticalDamage = inputBattleInfo.criticalDamage;
        this.parryDamage = inputBattleInfo.parryDamage;
        this.recentHP = inputBattleInfo.recentHP;
        this.PrefixID = inputBattleInfo.PrefixID;
        this.battlePower = inputBattleInfo.battlePower;
        this.race = inputBattleInfo.race;
        // A non-player source leaves every player-only field unchanged.
        if (inputBattleInfo is PlayerBattleInfo)
        {
            this.damagePercentageUpAgainstZako = (inputBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstZako;
            this.damagePercentageUpAgainstElite = (inputBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstElite;
            this.damagePercentageUpAgainstBoss = (inputBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstBoss;
            this.damagePercentageUpAgainstGuildBoss = (inputBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstGuildBoss;
            this.damagePercentageUpAgainstWantedBoss = (inputBattleInfo as PlayerBattleInfo).damagePercentageUpAgainstWantedBoss;
            this.extraCriticalRate = (inputBattleInfo as PlayerBattleInfo).extraCriticalRate;
            this.extraParryRate = (inputBattleInfo as PlayerBattleInfo).extraParryRate;
            this.damageReductionAndParryDamagePercentageUpAgainstElite = (inputBattleInfo as PlayerBattleInfo).damageReductionAndParryDamagePercentageUpAgainstElite;
            this.damageReductionAndParryDamagePercentageUpAgainstBoss = (inputBattleInfo as PlayerBattleInfo).damageReductionAndParryDamagePercentageUpAgainstBoss;
            this.extraCoolDownReduction = (inputBattleInfo as PlayerBattleInfo).extraCoolDownReduction;
            this.shieldValuePercentageUp = (inputBattleInfo as PlayerBattleInfo).shieldValuePercentageUp;
            // Each bonus block is filled through its own CopyFrom, and only when both sides have
            // one.
            if (this.bonusBattleInfoWhenHPFull != null && (inputBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHPFull != null)
            {
                this.bonusBattleInfoWhenHPFull.CopyFrom((inputBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHPFull);
            }
            if (this.bonusBattleInfoWhenHasDebuff != null && (inputBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHasDebuff != null)
            {
                this.bonusBattleInfoWhenHasDebuff.CopyFrom((inputBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHasDebuff);
            }
            if (this.bonusBattleInfoWhenHPUnder50Percent != null && (inputBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHPUnder50Percent != null)
            {
                this.bonusBattleInfoWhenHPUnder50Percent.CopyFrom((inputBattleInfo as PlayerBattleInfo).bonusBattleInfoWhenHPUnder50Percent);
            }
        }
    }

    /// <summary>
    /// Advances every slot by the same deltaTime. Empty slots stay as they are because their
    /// maximum charge count is 0.
    /// </summary>
    public void UpdatePlayerSkillInfo(float deltaTime)
    {
        for (int i = 0; i < this.playerSkillInfoList.Count; i++)
        {
            this.playerSkillInfoList[i].Update(deltaTime);
        }
    }

    /// <summary>
    /// Fills every slot at once, empty ones included, and they stay unchanged.
    /// </summary>
    public void CooldownAllPlayerSkillInfo()
    {
        for (int i = 0; i < this.playerSkillInfoList.Count; i++)
        {
            this.playerSkillInfoList[i].InstantCoolDown();
        }
    }


    /// <summary>
    /// Feeds coolDownTimeInMilliSecond, converted to seconds, into the slots chosen by target. A
    /// positive target is a retinue ID. The other handled values are the eWingAutoTargetType
    /// members, and anything else is logged as an error.
    /// </summary>
    public void FastCoolDown(int target, int coolDownTimeInMilliSecond)
    {
        if (target > 0)         //这里假设currentWingItemTaskID为>0的话表明是由云包启动指定的技能进度延长
        {
            for (int i = 0; i < playerSkillInfoList.Count; i++)
            {
                if (this.playerSkillInfoList[i].retinueID == target)
                {
                    // This adds straight to progress without calling Update and without the
                    // fast-cooldown config check, so no charge is granted here. The charge comes
                    // on the next Update that runs while the slot is not full.
                    this.playerSkillInfoList[i].accumulatedTime += coolDownTimeInMilliSecond / 1000f;
                }
            }
        }
        else if (target == (int)eWingAutoTargetType.MostTimeLeft)             //这里假设currentWingItemTaskID为-1的话表明是由云召唤启动剩余时候最长的进度
        {
            // No slot chosen yet. It stays -1 if no slot passes the config check, and then the
            // error below is logged.
            int playerSkillInfoListIndex = -1;
            // Starting below zero lets a full slot, whose rest time is 0, still be picked when it
            // is the only one eligible.
            float maxRestTimeInSecond = -1;
            for (int i = 0; i < this.playerSkillInfoList.Count; i++)
            {
                RetinueSkillConfigManager.RetinueActiveSkillConfig newActiveSkillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(this.playerSkillInfoList[i].skillID, (this.playerSkillInfoList[i].isAdvance ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock));
                // Only skills whose config has a zero fastCoolDownTimeInMilliSecond take part in
                // wing-driven cooldown. The same check guards the All, Xian, Hao and Gui branches.
                if (newActiveSkillConfig.fastCoolDownTimeInMilliSecond == 0)
                {
                    float restTimeInSecond = this.playerSkillInfoList[i].GetRestCoolDownTime();
                    // The comparison is strict, so on a tie the earliest slot keeps the pick.
                    if (restTimeInSecond > maxRestTimeInSecond)
                    {
                        maxRestTimeInSecond = restTimeInSecond;
                        playerSkillInfoListIndex = i;
                    }
                }
            }
            // The chosen slot is advanced through Update, so it gains at most one charge from this
            // call.
            if (playerSkillInfoListIndex > -1)
            {
                this.playerSkillInfoList[playerSkillInfoListIndex].Update(coolDownTimeInMilliSecond / 1000f);
            }
            else
            {
                Debug.LogError("未找到任何目标");
            }
        }
        else if (target == (int)eWingAutoTargetType.All)             //这里假设currentWingItemTaskID为-2的话表明是云召唤启动所有技能进度
        {
            // Every eligible slot gets the same time through its own Update.
            for (int i = 0; i < this.playerSkillInfoList.Count; i++)
            {
                RetinueSkillConfigManager.RetinueActiveSkillConfig newActiveSkillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(this.playerSkillInfoList[i].skillID, (this.playerSkillInfoList[i].isAdvance ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock));
                if (newActiveSkillConfig.fastCoolDownTimeInMilliSecond == 0)
                {
                    this.playerSkillInfoList[i].Update(coolDownTimeInMilliSecond / 1000f);
                }
            }
        }
        else if (target == (int)eWingAutoTargetType.Xian)             //云召唤启动所有术士技能进度
        {
            for (int i = 0; i < this.playerSkillInfoList.Count; i++)
            {
                // These three branches differ only in the heroType matched against the retinue
                // config of each slot.
                RetinueConfigManger.RetinueConfig newRetinueConfigManger = RetinueConfigManger.GetRetinueConfig(this.playerSkillInfoList[i].retinueID);
                if (newRetinueConfigManger.heroType == (int)ePlayerJobTitle.Xian)
                {
                    RetinueSkillConfigManager.RetinueActiveSkillConfig newActiveSkillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(this.playerSkillInfoList[i].skillID, (this.playerSkillInfoList[i].isAdvance ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock));
                    if (newActiveSkillConfig.fastCoolDownTimeInMilliSecond == 0)
                    {
                        this.playerSkillInfoList[i].Update(coolDownTimeInMilliSecond / 1000f);
                    }
                }
            }
        }
        else if (target == (int)eWingAutoTargetType.Hao)         //云召唤启动所有豪杰技能进度
        {
            for (int i = 0; i < this.playerSkillInfoList.Count; i++)
            {
                RetinueConfigManger.RetinueConfig newRetinueConfigManger = RetinueConfigManger.GetRetinueConfig(this.playerSkillInfoList[i].retinueID);
                if (newRetinueConfigManger.heroType == (int)ePlayerJobTitle.Hao)
                {
                    RetinueSkillConfigManager.RetinueActiveSkillConfig newActiveSkillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(this.playerSkillInfoList[i].skillID, (this.playerSkillInfoList[i].isAdvance ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock));
                    if (newActiveSkillConfig.fastCoolDownTimeInMilliSecond == 0)
                    {
                        this.playerSkillInfoList[i].Update(coolDownTimeInMilliSecond / 1000f);
                    }
                }
            }
        }
        else if (target == (int)eWingAutoTargetType.Gui)         //云召唤启动所有跪着技能进度
        {
            for (int i = 0; i < this.playerSkillInfoList.Count; i++)
            {
                RetinueConfigManger.RetinueConfig newRetinueConfigManger = RetinueConfigManger.GetRetinueConfig(this.playerSkillInfoList[i].retinueID);
                if (newRetinueConfigManger.heroType == (int)ePlayerJobTitle.Gui)
                {
                    RetinueSkillConfigManager.RetinueActiveSkillConfig newActiveSkillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(this.playerSkillInfoList[i].skillID, (this.playerSkillInfoList[i].isAdvance ? (int)eRetinueSkillStage.advance : (int)eRetinueSkillStage.universalUnlock));
                    if (newActiveSkillConfig.fastCoolDownTimeInMilliSecond == 0)
                    {
                        this.playerSkillInfoList[i].Update(coolDownTimeInMilliSecond / 1000f);
                    }
                }
            }
        }
        else
        {
            // Unknown target values change no slot.
            Debug.LogError("UnDefined target = " + target);
        }
    }

}
