/*
 * Reply data for skill battles. Entering reports hits, damage, rank and rewards; beginning lists
 * boss groups with appear times; ending reports hits, damage and rank.
 */
using System.Collections.Generic;
public class C_SkillBattleEnterResponse
{
    public int hitNum;
    public double damage;
    public int curRank;
    public List<C_Item> reward;
}

public class C_SkillBattleBeginResponse
{
    public int result;
    public List<SkillBossInfo> bossInfo;
}

public class C_SkillBattleEndResponse
{
    public int result;
    public int hitNum;
    public double damage;
    public int rank;
}

public class SkillBossInfo
{
    public List<int> bossId;
    public long appearTime;
}
