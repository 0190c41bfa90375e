/*
 * Plain data holders for the arena. C_ArenaInfo carries the player's rank, daily counters, the
 * opponent list and the retinue formation list. Each C_OpponentInfo carries one opponent's profile
 * and the retinues that fight for them, matched to formations through formationID and retinueID.
 * Only the lists with field initializers start empty; C_OpponentInfo.retinueInfoList and
 * baseBattleInfo start null.
 */
using System.Collections.Generic;

public class C_RetinueFormation
{
    public C_RetinueFormation()
    {

    }

    public int formationID;
    public int retinueID;
}

public class C_ArenaRetinueInfo
{
    public C_ArenaRetinueInfo()
    {

    }

    public int formationID;
    //同阵容下的用Formation做索引
    public int retinueID;
    public double HP;
    //生命
    public double secondDamage;
    public int pvpSkillID;
    //为空表示没有技能
    public int openFlag;
    public double hps;

    public int lv;
    public int rank;
    public int raise;
}

public class C_ArenaInfo
{
    public C_ArenaInfo()
    {

    }

    public int rank;
    public List<C_OpponentInfo> opponentList = new List<C_OpponentInfo>();
    public int refreshTimes;
    public int buyTimes;
    public int winBattleTimes;
    public bool isBattleFirst;
    public List<C_RetinueFormation> retinueFormationList = new List<C_RetinueFormation>();

    // 阵容
}

public class C_SecretPlaceInfo
{
    public C_SecretPlaceInfo()
    {

    }

    public int currentFloor;
    public int preFloor;
    public int highestFloor;
    public long autoUpEndTime;
    public int resetTimes;
}

public class C_OpponentInfo
{
    public C_OpponentInfo()
    {

    }

    public int ID;
    public string name;
    public int level;
    public bool isMale;
    /// <summary>
    /// Left null by the constructor, so readers must check it before iterating.
    /// </summary>
    public List<C_ArenaRetinueInfo> retinueInfoList;
    public int rank;
    public double battlePower;
    public BaseBattleInfo baseBattleInfo;

    public int rebornTimes;

    public bool isReal;
}
