/*
 * Builds an enemy's combat stats from config tables. Separate constructors cover a
 * skills-challenge target, a boss and a regular monster with a prefix. The boss and monster
 * constructors use newbie tables when the difficulty's monsterLevelBonous is 0 (the boss also
 * needs a newbie entry); otherwise they scale stats by the square of enemyLevel plus that bonus.
 * After the numbers, they fill in the name, displayed level, skill list, delays, race and type;
 * the parameterless constructor leaves everything at defaults.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyBattleInfo:BaseBattleInfo
{
	#region from config
    //part 1 通常属性 
    public string name;
    /// <summary>
    /// Text of enemyLevel plus monsterLevelBonous; "1" for a skills-challenge target.
    /// </summary>
    public string levelToShow;
    /// <summary>
    /// Same sum as levelToShow; set before ApplyFinalTuning on the scaled path and again after
    /// either branch.
    /// </summary>
    public int finalLevel;
    public string decayString;

	//part 2 怪物特有的 技能相关
	public List<int> skillIDList = new List<int>();
	/// <summary>
	/// A boss copies it from config, a monster multiplies it by the prefix speed multiplier, and a
	/// skills-challenge target gets 0.
	/// </summary>
	public float coolDownMultiplier;
	public float attackDamageDelayInSecond;//awake之后开始卡击杀事件的秒数 物理
	public float trickDamageDelayInSecond;//awake之后开始卡击杀事件的秒数 暗杀
	public float skillDamageDelayInSecond;//awake之后开始卡击杀事件的秒数 魔法
	public int enemyType;//大小怪物 MonsterConfigManager.SmallEnemyType

	//part 3 怪物死亡后的道具包
	public List<C_Item> relatedDropIdList = new List<C_Item>();

	#endregion from config
    
    /// <summary>
    /// Skills-challenge target: HP and damage come straight from the config multipliers with no
    /// level scaling and parry comes from the caller. Every other combat stat is 0, with level 1,
    /// race 1 and isImmortal true.
    /// </summary>
    public EnemyBattleInfo(MonsterConfigManager.SkillsChallengeMConfig scMConfig, double enemyParryRate)
    {
        this.HP=this.recentHP= scMConfig.HPMultiplier;
        this.hpps= this.dps=0;
        this.damageAttack= scMConfig.damageMultiplier ;
        this.damageReduction =0;
        this.criticalRate = 0;
        this.parryRate = enemyParryRate;
        this.criticalDamage = 0;
        this.parryDamage = 0;
        
        this.PrefixID= 0;
        this.enemyID = scMConfig.ID;
        this.name = scMConfig.name;
        this.levelToShow = "1";
        this.finalLevel = 1;
        this.coolDownMultiplier=0;
        this.attackDamageDelayInSecond =0;
        this.trickDamageDelayInSecond =0;
        this.skillDamageDelayInSecond = 0;
        this.decayString = "这是什么";
        this.race = 1;//统一为人族
        this.isImmortal = true;
        this.enemyType = 0;
    }
    
    //BOSS数据
	public EnemyBattleInfo (int enemyLevel, BossConfigManager.BossConfig theBossConfig, DifficultyConfigManager.DifficultyConfig difficultyConfig,bool isDMode = false)
	{
        Debug.LogWarning("EnemyBattleInfo enemyLevel = "+enemyLevel + "difficultyConfig ID = " + difficultyConfig.ID);
       
		// part 1 num
        NewbieConfigManager.NewbieBossConfig newbieBossConfig = NewbieConfigManager.GetNewbieBossConfig(theBossConfig.ID);
        // Newbie numbers apply only when this boss has a newbie entry with an ID above 0 and the
        // difficulty adds no level bonus.
        if (newbieBossConfig.newbieBossID > 0 && difficultyConfig.monsterLevelBonous == 0)
        {
            HP = recentHP = newbieBossConfig.newbieBossHP;
            hpps=dps=0;
            damageAttack = newbieBossConfig.newbieBossDamageAttack;
            damageReduction = 0;
            criticalRate = newbieBossConfig.newbieBossCriticalRate;
            parryRate = newbieBossConfig.newbieBossParryRate;
            criticalDamage = 0;
            parryDamage = 0;
        }
        else
        {
            // levelBased is the square of the effective level: enemyLevel 10 with bonus 5 gives
            // 225. The product is computed in int before widening, so the sum must stay at or
            // below 46340 to fit.
            long levelBased = (enemyLevel + difficultyConfig.monsterLevelBonous) * (enemyLevel + difficultyConfig.monsterLevelBonous);

            // DMode switches to the _DMode variants of the HP, ability and critical/parry
            // multipliers.
            HP = recentHP = theBossConfig.HPMultiplier * BattleLogic.Instance.HPMultiplier * levelBased * (isDMode?difficultyConfig.monsterHPMultiplier_DMode: difficultyConfig.monsterHPMultiplier);
            // HP below 1 is logged and floored at 1.
            if ( HP < 1)
            {
                Debug.LogError("HP < 1");
                HP = recentHP = 1;
            }
            hpps = 0;
            dps = 0;
            
            damageAttack =  theBossConfig.attackMultiplier * levelBased * (isDMode ? difficultyConfig.monsterAbilityMultiplier_DMode: difficultyConfig.monsterAbilityMultiplier);
            damageReduction = 0;
            
            criticalRate = BattleLogic.Instance.criticalLevel * levelBased * (isDMode ? difficultyConfig.monsterCriticalParryRateMultiplier_DMode: difficultyConfig.monsterCriticalParryRateMultiplier) * theBossConfig.criticalRateMultiplier;
            parryRate = BattleLogic.Instance.parryLevel * levelBased * (isDMode ? difficultyConfig.monsterCriticalParryRateMultiplier_DMode : difficultyConfig.monsterCriticalParryRateMultiplier) * theBossConfig.parryRateMultiplier;
            // Both rates are floored at 1.
            if (criticalRate <= 1)
            {
                criticalRate = 1;
            }
            if (parryRate <1)
            {
                parryRate = 1;
            }
            
            // Critical and parry damage are multiples of damageAttack, so they follow the same
            // level scaling.
            criticalDamage = damageAttack * theBossConfig.criticalDamage;
            parryDamage = damageAttack * theBossConfig.parryDamage;

            //如果参与计算的等级值依赖外界的类型 这里记录好了 只用进行计算 不用再算一遍了
            finalLevel = enemyLevel + difficultyConfig.monsterLevelBonous;
            // Split into hundreds and remainder for ApplyFinalTuning, smallest part first:
            // finalLevel 235 gives small 35 and big 2.
            int big = finalLevel / 100;
            int small = finalLevel % 100;
            this.ApplyFinalTuning(small, big);
        }

        this.PrefixID = 0;

        // part 2 string
        this.enemyID = theBossConfig.ID;
        this.name = theBossConfig.name;
        this.levelToShow = (enemyLevel + difficultyConfig.monsterLevelBonous).ToString();
        this.finalLevel = enemyLevel + difficultyConfig.monsterLevelBonous;

        // part 3 List
        if (isDMode == false)
        {
            if (theBossConfig.skillID1 > 0) { this.skillIDList.Add(theBossConfig.skillID1); }
            if (theBossConfig.skillID2 > 0) { this.skillIDList.Add(theBossConfig.skillID2); }
            if (theBossConfig.skillID3 > 0) { this.skillIDList.Add(theBossConfig.skillID3); }
            if (theBossConfig.skillID4 > 0) { this.skillIDList.Add(theBossConfig.skillID4); }
        }
        else
        {
            if (theBossConfig.skillID1 > 0) { this.skillIDList.Add(theBossConfig.skillID1); }
            if (theBossConfig.skillID2 > 0) { this.skillIDList.Add(theBossConfig.skillID2); }
            if (theBossConfig.skillID3 > 0) { this.skillIDList.Add(theBossConfig.skillID3); }
            if (theBossConfig.skillID4 > 0) { this.skillIDList.Add(theBossConfig.skillID4); }

            // DMode keeps the four regular skills and appends up to two DMode skills; IDs of 0 or
            // below are skipped throughout.
            if (theBossConfig.DModeSkillID1 > 0) { this.skillIDList.Add(theBossConfig.DModeSkillID1); }
            if (theBossConfig.DModeSkillID2 > 0) { this.skillIDList.Add(theBossConfig.DModeSkillID2); }
        }
        
        // part 4 部分数据类型是 百分比增减可能会在unity实例中配置
        this.coolDownMultiplier = theBossConfig.skillCoolDownMultiplier;
        this.attackDamageDelayInSecond = theBossConfig.attackDamageDelayInSecond;
        this.trickDamageDelayInSecond = theBossConfig.trickDamageDelayInSecond;
        this.skillDamageDelayInSecond = theBossConfig.skillDamageDelayInSecond ;
		// Built from the enemy's effective level and the player's current level in GameData.
		this.decayString = PlayerEXPConfigManager.GetDecayString(enemyLevel + difficultyConfig.monsterLevelBonous,GameData.Instance.playerInfo.Lv);
        this.race = theBossConfig.race;
        this.enemyType = theBossConfig.smallEnemyType;


	}
    

    
    //进阶工厂是这个构造函数 怪物
	public EnemyBattleInfo(int enemyLevel, MonsterConfigManager.MonsterConfig monsterMultiplier, int inputPrefixID,DifficultyConfigManager.DifficultyConfig difficultyConfig)
	{
        // Assigned first because the prefix config lookup below reads PrefixID.
        this.PrefixID = inputPrefixID;
        // part 1 属性
        ProfixConfigManager.ProfixConfig prefixConfig = ProfixConfigManager.GetProfixConfig(PrefixID);
        // A bonus of 0 switches to the newbie table keyed by enemyLevel, still scaled by the
        // prefix multipliers.
        if (difficultyConfig.monsterLevelBonous == 0)
        {
            //新手教学配置 快速换属性
            NewbieConfigManager.NewbieMonsterConfig newbieMonsterConfig = NewbieConfigManager.GetNewbieMonsterConfig(enemyLevel);

            this.HP = this.recentHP = newbieMonsterConfig.newbieMonsterHP * prefixConfig.prefixHPMultiplier;
            this.hpps = this.dps = 0;

            this.damageAttack = newbieMonsterConfig.newbieMonsterDamageAttack * prefixConfig.prefixDamageMultiplier;
            this.damageReduction = 0;

            this.criticalRate = newbieMonsterConfig.newbieMonsterCritialLevel * prefixConfig.prefixCriticalRateMultiplier;
            this.parryRate = newbieMonsterConfig.newbieMonsterParryLevel * prefixConfig.prefixParryRateMultiplier;

            // In this branch, critical and parry damage come only from the prefix extras; an extra
            // of 0 gives 0 damage.
            this.criticalDamage = this.damageAttack * (0	+ prefixConfig.prefixExtraCriticalDamage);
            this.parryDamage = this.damageAttack * (0  + prefixConfig.prefixExtraParryDamage);

        }
        else
        {
            // Same squared effective level as the boss constructor; this constructor has no _DMode
            // variants.
            long levelBased = (enemyLevel + difficultyConfig.monsterLevelBonous) * (enemyLevel + difficultyConfig.monsterLevelBonous);
            
            this.HP = this.recentHP = monsterMultiplier.HPMultiplier * BattleLogic.Instance.HPMultiplier * levelBased * prefixConfig.prefixHPMultiplier *difficultyConfig.monsterHPMultiplier ;
            if ( this.HP < 1)
            {
                this.HP = this.recentHP = 1;
            }
            this.hpps = 0;
            this.dps = 0;
            
            this.damageAttack = monsterMultiplier.damageMultiplier * levelBased * prefixConfig.prefixDamageMultiplier *difficultyConfig.monsterAbilityMultiplier ;
            this.damageReduction = 0;
            
            this.criticalRate = BattleLogic.Instance.criticalLevel * levelBased * prefixConfig.prefixCriticalRateMultiplier * difficultyConfig.monsterCriticalParryRateMultiplier * monsterMultiplier.criticalRateMultiplier;
            this.parryRate = BattleLogic.Instance.parryLevel * levelBased * prefixConfig.prefixParryRateMultiplier *difficultyConfig.monsterCriticalParryRateMultiplier * monsterMultiplier.parryRateMultiplier;
            if (this.criticalRate < 1)
            {
                this.criticalRate = 1;
            }
            if (this.parryRate < 1)
            {
                parryRate = 1;
            }
            
            this.criticalDamage = this.damageAttack * (prefixConfig.prefixExtraCriticalDamage	+ monsterMultiplier.criticalDamageMultiplier);
            this.parryDamage = this.damageAttack * (prefixConfig.prefixExtraParryDamage  + monsterMultiplier.parryDamageMultiplier);

            //如果参与计算的等级值依赖外界的类型 这里记录好了 只用进行计算 不用再算一遍了
            this.finalLevel = enemyLevel + difficultyConfig.monsterLevelBonous;
            int big = finalLevel / 100;
            int small = finalLevel % 100;
            this.ApplyFinalTuning(small, big);
            
        }


        // part 2 stirng
        this.enemyID = monsterMultiplier.ID;
        // At prefix rarity 2 or higher, the name is the colour code plus the prefix name alone;
        // below that, the prefix name is joined to the monster name.
        if (prefixConfig.prefixRarity >= 2)
        {
            this.name = BattleLogic.Instance.GetColorCodeForPrefixRarity(prefixConfig.prefixRarity) + prefixConfig.name;
        }
        else
        {
            this.name = BattleLogic.Instance.GetColorCodeForPrefixRarity(prefixConfig.prefixRarity) + prefixConfig.name + monsterMultiplier.name;
        }
        this.levelToShow = (enemyLevel + difficultyConfig.monsterLevelBonous).ToString();
        this.finalLevel = enemyLevel + difficultyConfig.monsterLevelBonous;

        // part 3 List
        if (monsterMultiplier.skillID1 > 0) { this.skillIDList.Add(monsterMultiplier.skillID1); }
        if (monsterMultiplier.skillID2 > 0) { this.skillIDList.Add(monsterMultiplier.skillID2); }
        if (monsterMultiplier.skillID3 > 0) { this.skillIDList.Add(monsterMultiplier.skillID3); }
        if (monsterMultiplier.skillID4 > 0) { this.skillIDList.Add(monsterMultiplier.skillID4); }

        // Prefix skills are appended only if not already present, so duplicates collapse.
        for (int i = 0; i < prefixConfig.extraSkillIDList.Count; i++)
        {
            if (!this.skillIDList.Contains(prefixConfig.extraSkillIDList[i]))
            {
                this.skillIDList.Add(prefixConfig.extraSkillIDList[i]);
            }
        }

        // More than four skills is only logged; the list is kept as it is.
        if (this.skillIDList.Count > 4)
        {
            Debug.LogError("技能超过四个 咬Dana去");
        }

        // part 4 部分数据类型是 百分比增减可能会在unity实例中配置
        this.attackDamageDelayInSecond = monsterMultiplier.attackDamageDelayInSecond;
        this.trickDamageDelayInSecond = monsterMultiplier.trickDamageDelayInSecond;
        this.skillDamageDelayInSecond = monsterMultiplier.skillDamageDelayInSecond;
        // The monster's cooldown multiplier is scaled by the prefix speed multiplier.
        this.coolDownMultiplier = monsterMultiplier.skillCoolDownMultiplier * prefixConfig.prefixSpeedMultiplier;
		this.decayString = PlayerEXPConfigManager.GetDecayString(enemyLevel + difficultyConfig.monsterLevelBonous,GameData.Instance.playerInfo.Lv);
        this.race = monsterMultiplier.race;
        this.enemyType = monsterMultiplier.smallEnemyType;

	}

    public EnemyBattleInfo()
    {
    }
}
