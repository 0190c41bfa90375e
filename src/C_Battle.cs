/*
 * Describes one battle. C_BattleDetailInfo wraps timing, click statistics, the enemy and the
 * result around a C_BattlePersonInfo. That object holds combat stats, level, reborn count and the
 * weapons and retinues taken along, each listed as id, level, rank and raise. personInfo and both
 * nested lists come from field initializers, so a new instance has them empty rather than null.
 */
using System.Collections.Generic;

public class C_BattleDetailInfo
{
    public C_BattleDetailInfo()
    {
    }

    public string macAddress;
    public C_BattlePersonInfo personInfo = new C_BattlePersonInfo();
    public long battleBeginTime;
    public long battleEndTime;
    public int clickTimes;
    public int enemyID;
    public int enemyLevel;
    public int battleResult;//1:胜利 2:失败
    public string description;
    public double remainingHP;
    public float clickIntervalVariance;//标准差
    public float clickPosDistanceVariance;//标准差
    public int version;
}

public class C_BattlePersonInfo
{
    public C_BattlePersonInfo()
    {
    }
    //enemyInfo这个字段已废弃不用
    public double HP;
    public double clickDamage;
    public double reduceDamage;
    public double secondDamage;
    public double recoverHP;
    public double criX;
    public double criDamage;
    public double blockX;
    public double blockDamage;
    public int lv;
    public int reborns;
    public List<C_BattleWeapon> battleWeaponInfoList = new List<C_BattleWeapon>();
    public List<C_BattleRetinue> battleRetinueInfoList = new List<C_BattleRetinue>();
}

public class C_BattleWeapon
{
    public C_BattleWeapon()
    {
    }

    public int id;
    public int lv;
    public int rank;
    public int raise;
}

public class C_BattleRetinue
{
    public C_BattleRetinue()
    {
    }

    public int id;
    public int lv;
    public int rank;
    public int raise;
}
