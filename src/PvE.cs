/*
 * Messages for PvE battles. C_PveBattleRequest reports a block's outcome with both sides' current
 * HPs, an action list, energy and check data. C_PveBattleResult answers with the winner,
 * experience gains, energy, drop and catch info, and level-up records for cards and the master.
 * C_CardLevelUp and C_MasterLevelUp each pair old and new level and experience values.
 */
using System.Collections.Generic;

//关卡战斗结束时发送（不包括
//返回一次RESENT_BLOCK（关卡事件的结果）
public class C_PveBattleRequest
{
    /// <summary>
    /// Only the two HP lists are created here; ActionList and CheckInfo start null.
    /// </summary>
    public C_PveBattleRequest()
    {
        MyCurHps                                      = new List<C_KeyPair>();
        EnemyCurHps                                   = new List<C_KeyPair>();
    }

    public int                                 StageID;
            
    public int                                 BlockIndex; 
            
    public int                                 Winner;
            
    public List<C_KeyPair>                     MyCurHps;
    
    public List<C_KeyPair>                     EnemyCurHps;
    
    public List<C_BattleAction>                ActionList;

    public int                                 Energy;
    
    public lanmetia.BattleCheckProto             CheckInfo;
}

//协议的格式改了，这个废弃不用
public class C_BattleRequest
{
    public C_BattleRequest()
    {
        Action                                        = new List<C_BattleAction>();
    }
    
    public int                                 Winner;
    
    public List<C_BattleAction>                Action; 
}

/// <summary>
/// Has no constructor; an action is just an ID, a type and one int parameter.
/// </summary>
public class C_BattleAction
{
    public int                                 ActionID;
            
    public int                                 Type;
            
    public int                                 Param;
}

public class C_PveBattleResult
{
    /// <summary>
    /// ExpGain and CardCurHps start empty, but LevelUpCards and LevelUpMaster stay null until
    /// assigned.
    /// </summary>
    public C_PveBattleResult()
    {
        ExpGain                                       = new List<double>();
        CardCurHps                                    = new List<C_KeyPair>();
    }

    public int                                 Winner;

    /// <summary>
    /// A plain list of doubles with no key, so this type does not record which entry belongs to
    /// which card.
    /// </summary>
    public List<double>                     ExpGain;

    public double                              Energy;

    public int                                 DropCardId;

    public int                                 CatchRate;
    
    public int                                 SurpriseBossId;
    
    public List<C_KeyPair>                     CardCurHps;        //如果需要的话

    public C_CardsLevelUp                      LevelUpCards;

    public C_MasterLevelUp                     LevelUpMaster;
}

public class C_CardLevelUp
{
    public C_CardLevelUp()
    {

    }

    public int InstanceID;
    public int OldLevel;
    public int NewLevel;
    public double OldExp;
    public double NewExp;
}

public class C_CardsLevelUp
{
    public C_CardsLevelUp()
    {
        Cards                                         = new List<C_CardLevelUp>();
    }

    public List<C_CardLevelUp>                    Cards;
}

public class C_MasterLevelUp
{
    /// <summary>
    /// IsLevelUp is set to false explicitly and the level and experience fields default to 0.
    /// increaseExp is a separate value from the old and new experience.
    /// </summary>
    public C_MasterLevelUp()
    {
        IsLevelUp                                     = false;
    }

    public bool                                IsLevelUp;

    public int                                 OldLevel;

    public int                                 NewLevel;

    public double                                  OldExp;

    public double                                  NewExp;

    public double                              increaseExp;
};
