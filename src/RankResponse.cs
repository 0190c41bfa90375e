/*
 * Ranking list reply data: a rank type plus one detail per listed player. Each detail can
 * recompute its battlePower from its stat fields through CalculteBattlePower, which reads one
 * divisor per stat from BattleLogic.Instance.
 */
using System.Collections.Generic;

public class C_RankListResponse
{
    public int rankType;
    public List<C_RankListResponseDetail> rankListDetailList = new List<C_RankListResponseDetail>();
}

/// <summary>
/// 1 伤害 2 等级 3 重置
/// </summary>
public class C_RankListResponseDetail
{
    public int rank;
    public int playerID;
    public string playerName;
    public int playerLevel;
    public int playerIcon;
    public int reborns;
    public int hitNum;
    public double damage;//伤害排行榜的权重
    public double battlePower;
    public long hp;//生命值
    public long clickDamage;//点击伤害值
    public long reduceDamage;//减伤值
    public long dps;//秒伤值
    public long hpps;//回血值
    public long criticalRate;//暴击率
    public long criticalDamage;//暴击伤害
    public long parryRate;//格挡率
    public long parryDamage;//格挡伤害
    public C_Reward rewardItems;
    public bool isMale;
    public List<C_ArenaRetinueInfo> arenaRetinueInfoList = new List<C_ArenaRetinueInfo>();

    /// <summary>
    /// 由单项属性计算玩家战力
    /// </summary>
    public double CalculteBattlePower()
    {
        // Resets battlePower, then adds each stat divided by its own BattleLogic divisor, stores
        // the total and returns it. A value already in battlePower is overwritten. For example, an
        // hp of 1000 with an HPMultiplier of 10 adds 100.
        battlePower = 0;
        battlePower += this.hp / BattleLogic.Instance.HPMultiplier;
        battlePower += this.clickDamage / BattleLogic.Instance.damageMultiplier;
        battlePower += this.reduceDamage / BattleLogic.Instance.playerDamageMultiplier;
        battlePower += this.dps / BattleLogic.Instance.dpsMultiplier;
        battlePower += this.hpps / BattleLogic.Instance.hppsMultiplier;
        battlePower += this.criticalRate / BattleLogic.Instance.criticalLevel;
        battlePower += this.criticalDamage / BattleLogic.Instance.criticalDamage;
        battlePower += this.parryRate / BattleLogic.Instance.parryLevel;
        battlePower += this.parryDamage / BattleLogic.Instance.parryDamage;
        return this.battlePower;
    }
}
