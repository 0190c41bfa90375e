/*
 * Snapshot of a stage in progress: stage ID and activity type, formation, current block index,
 * brief per-block info, current HPs as key pairs, energy, gold box count and an enemy attribute
 * value. The constructor creates Blocks and CurHps empty.
 */
using System.Collections.Generic;


//关卡战斗或挑战扃内中途退出时指出
//返回一次GOTO_STAGE
public class C_StageStateBrief
{
    public C_StageStateBrief()
    {
        Blocks                                        = new List<C_StageBlockBrief>();
        CurHps                                        = new List<C_KeyPair>();
    }
    
    public int                                 StageID;
    
    public ACTIVITY_TYPE                       StageType;
    
    public int                                 FormationID;
    
    public int                                 CurrentBlockIndex;
    
    public List<C_StageBlockBrief>             Blocks;
    
    public List<C_KeyPair>                     CurHps;

    public double                              Energy;
    
    public int                                 GoldBoxNum;
    
    public int                                 EnemyAttributeX;
}
