/*
 * Stage progress and stage message types. C_NormalStage tracks the furthest opened normal stage
 * through a C_NormalStageOpenInfo. It answers whether a given stage is opened, boss-unlocked or
 * boss-fought by comparing long IDs against it. C_NormalStageOpenInfo derives its long ID from
 * rank, big stage and small stage through HelperTools. The remaining classes carry boss battles,
 * clears, stage steps, blocks, rewards, enemies, revives, formations and levels, mostly as plain
 * fields with lists created by their constructors.
 */
using System.Collections.Generic;

/// <summary>
/// opendStageDetail has no initializer and starts null, so it must be assigned before any of the
/// methods below are called.
/// </summary>
public class C_NormalStage
{
    public int                                 currentStageID;

    public C_NormalStageOpenInfo               opendStageDetail;

    public int                                 level;

    public int                                 bossID;

    public double                              progress;

    public int                                 difficulty;

    /// <summary>
    /// Changes only process, leaving longID and bossFighted untouched. The boss-unlocked check for
    /// the current stage turns true once newProgress reaches 100.
    /// </summary>
    public void UpdateOpenStageDetailProgress(double newProgress)
    {
        opendStageDetail.process                      = newProgress;
    }

    /// <summary>
    /// Stages below the opened long ID count as fought and later ones as not; only the opened stage
    /// reads bossFighted. With longID 205, 204 gives true, 206 gives false, and 205 gives true only
    /// when bossFighted is above 0.
    /// </summary>
    public bool IsTargetLongIDStageBossFighted(int stageLongID)
    {
        if(stageLongID > opendStageDetail.longID)
        {
            return false;
        }

        if(stageLongID < opendStageDetail.longID)
        {
            return true;
        }

        return opendStageDetail.bossFighted>0;
    }

    /// <summary>
    /// Uses the same ordering as the fought check, but the opened stage counts as unlocked once
    /// process is at least 100. With longID 205 and process 99.5, 205 gives false.
    /// </summary>
    public bool IsTargetLongIDStageBossUnlocked(int stageLongID)
    {
        if(stageLongID > opendStageDetail.longID)
        {
            return false;
        }

        if(stageLongID < opendStageDetail.longID)
        {
            return true;
        }

        return opendStageDetail.process >= 100;
    }

    /// <summary>
    /// Every stage up to and including the opened long ID counts as opened, so against 205 both 204
    /// and 205 pass and 206 does not.
    /// </summary>
    public bool IsTargetLongIDOpend(int stageLongID)
    {
        return stageLongID <= opendStageDetail.longID;
    }

}


public class C_NormalStageOpenInfo
{ 
    /// <summary>
    /// rankID, bigStageId and smallStageId feed longID; process and bossFighted do not.
    /// </summary>
    public int                                 rankID;

    public int                                 bigStageId;

    public int                                 smallStageId;

    public double                                  process;

    public int                                 bossFighted;

    public int                                 longID;

    /// <summary>
    /// Starts at rank 1, big stage 1 and small stage 1 with no progress, and computes longID at
    /// once so comparisons work on a fresh instance.
    /// </summary>
    public C_NormalStageOpenInfo()
    {
        rankID                                        = 1;
        bigStageId                                    = 1;
        smallStageId                                  = 1;
        process                                       = 0;
        bossFighted                                   = 0;
        longID                                        = HelperTools.CalculateNormalStageOpenInfoLongID(rankID,bigStageId,smallStageId);
    }

    /// <summary>
    /// longID is stored rather than computed on read, so this must be called after changing rankID,
    /// bigStageId or smallStageId; otherwise C_NormalStage keeps comparing against the old value.
    /// </summary>
    public void CalculateLongID()
    {
        longID                                        = HelperTools.CalculateNormalStageOpenInfoLongID(rankID,bigStageId,smallStageId);
    }

    /// <summary>
    /// Prints the five source fields but not longID.
    /// </summary>
    public override string ToString()
    {
        return " rankID = " + rankID.ToString() + " bigStageID = " + bigStageId.ToString() + " smallStageID = " + smallStageId.ToString() + " process = " + process.ToString() + " bossFighted = " + bossFighted.ToString();
    }
};

public class C_BossStageBrief
{ 
    public int                                 stageID;

    public int                                 rankID;

    public int                                 difficulty;

    public int                                 enemyID;

    public List<C_Item>                        itemList;
    
    public int                                 enemyLevel;

    public double                              gold;

    public double                              exp;

    public int                                 result;
    
    /// <summary>
    /// Sets stage, enemy, enemy level and difficulty to 1 and creates itemList empty; rankID, gold,
    /// exp and result stay 0.
    /// </summary>
    public C_BossStageBrief()
    {
        stageID                                       = 1;
        enemyID                                       = 1;
        itemList                                      = new List<C_Item>();
        enemyLevel                                    = 1;
        difficulty                                    = 1;
    }

    //在客户端查询的时候返回
};

public class C_StageBossBattleResult
{ 
    public int                                 stageID;

    public int                                 rankID;

    public int                                 result;

    /// <summary>
    /// The next rank, big stage and small stage are the same three parts C_NormalStageOpenInfo
    /// builds its long ID from.
    /// </summary>
    public int                                 nextBigStageID;

    public int                                 nextSmallStageID;

    public int                                 nextRankID;

    public int                                 battleTimes;

    public int                                 stageTimes;       //1:星级 2:拿到过六星奖励 3:六星

    public int                                 star;             //客户端先保存一个历史最高的connec

    public int                                 maxStar;          //客户端先保存一个历史最高的connec

    public long                                 lastChallengeFailTime;

    public int                                 hardStageFailTimesToday;
};

/// <summary>
/// Names the boss stage to clear by stage ID and rank ID.
/// </summary>
public class C_StageBossClearBegin
{
    public C_StageBossClearBegin()
    {

    }

    public int stageID;
    public int rankID;
};

//返回值类型 
public class C_StageBossClearResult
{ 
    public int                                 stageID;

    public int                                 rankID;

    public int                                 result;

    public int                                 battleTimes;

    public int                                 bossID;

    public int                                 bossLevel;

    public double                                  gold;

    public double                                  exp;

    public int                                 stageTimes;       //1:星级 2:拿到过六星奖励 3:六星

    /// <summary>
    /// No constructor creates this list, so it starts null, unlike the list in C_BossStageBrief.
    /// </summary>
    public List<C_Item>                        itemList;
};

//返回值类型
public class C_StagePVEBeginResponse
{
    public C_StagePVEBeginResponse()
    {

    }

    public int                                 result;
    public int                                 stageID;
    public int                                 rankID;
    public int                                 progress;
    /// <summary>
    /// The seed is a long, as in C_StageBlock and C_StageReviveResult.
    /// </summary>
    public long                                seed;
}

public class C_NormalStageBrief//普通的返回值
{
    /// <summary>
    /// Fills in placeholder data: level 99, other scalars 1, and four details with enemy IDs 0 to
    /// 3, process 0, enemy level 1 and empty item lists. This constructor replaces the list from
    /// the field initializer, so a new instance holds exactly these four entries.
    /// </summary>
    public C_NormalStageBrief()
    {
        stageID = 1;
        stageType = 1;
        level = 99;
        bossID = 1;
        progress = 1;
        difficulty = 1;
        rankID = 1;
        normalStageDetailList = new List<C_NormalStageDetail>();
        for(int i = 0;i < 4;i++)
        {
            // A new detail is created on each pass, so the four list entries are separate objects.
            C_NormalStageDetail tempNormalStageDetail = new C_NormalStageDetail();
            tempNormalStageDetail.process = 0;
            tempNormalStageDetail.enemyID = i;
            tempNormalStageDetail.enemyPrefixID = 0;
            tempNormalStageDetail.itemlist = new List<C_Item>();
            tempNormalStageDetail.enemyLevel = 1;
            normalStageDetailList.Add(tempNormalStageDetail);
        }
        recentFightingEnemyID = 0;
        recentProgress = 0;
    }

    public int                                 stageID;

    public int                                 stageType;

    public int                                 level;

    public int                                 bossID;

    public double                                  progress;

    public int                                 difficulty;

    public int                                 rankID;

    public int                                 result;

    public List<C_NormalStageDetail>           normalStageDetailList = new List<C_NormalStageDetail>();
    
    public int                                 recentFightingEnemyID;
    
    public double                                  recentProgress;
};

/// <summary>
/// itemlist has no initializer, so a detail from this constructor has it null, and ToString throws
/// until it is set.
/// </summary>
public class C_NormalStageDetail//普通关卡中成功内的条目内容
{
    public C_NormalStageDetail()
    {

    }

    /// <summary>
    /// Prints every field except type, with the item list reduced to its count.
    /// </summary>
    public override string ToString()
    {
        return "process = " + process.ToString() + " enemyID = " + enemyID.ToString() + " enemyPrefixID = " + enemyPrefixID.ToString() + " itemList.Count = " + itemlist.Count.ToString() + " enemyLevel = " + enemyLevel.ToString() + " gold = " + gold.ToString() + " exp = " + exp.ToString();
    }

    public int                                 process;

    public int                                 enemyID;

    public int                                 enemyPrefixID;

    public List<C_Item>                        itemlist;

    public int                                 enemyLevel;

    public double                                  gold;            //金币

    public double                                  exp;             //exp

    public int                                 type;            //0不可飞  1
};

//推进关卡的返回值
public class C_StageStep
{ 
    public int                                 currentStageID;   //当前关卡

    public int                                 rankID;   //当前关卡

    public double                                  progress;  //当前关卡进度

    /// <summary>
    /// Typed as C_MasterLevelUp, the same record C_PveBattleResult and C_StageBlock use for master
    /// level changes.
    /// </summary>
    public C_MasterLevelUp                     heroLevelUp;

    public C_NormalStageDetail                 detail;    //当前关卡进度变化详细信息

    //以下为返回值

    public int                                 result;  //1表成功 2表victory 18表示战败  0表失败

    /// <summary>
    /// nextProcessID and nextDetail sit beside detail, so one step response holds two
    /// C_NormalStageDetail values.
    /// </summary>
    public int                                 nextProcessID;

    public C_NormalStageDetail                 nextDetail;
};

public class C_DropBox
{
    public C_DropBox()
    {

    }


    public int boxID;

    /// <summary>
    /// Holds item IDs as plain ints, unlike the C_Item lists elsewhere, and starts null.
    /// </summary>
    public List<int> itemList;


};


/// <summary>
/// Brief form of a block: index, event type, enemy ID and an awaken flag, as listed in
/// C_StageStateBrief.Blocks.
/// </summary>
public class C_StageBlockBrief
{
    public C_StageBlockBrief()
    {

    }

    public int                                 Index;
            
    public EVENT_TYPE                          Type;
            
    public int                                 EnemyID;
            
    public bool                                Awaken;
}

public class C_StageBlock
{
    /// <summary>
    /// Only EliteAPct is created here. Reward, Enemy, Boss, PvpBrief, PlayerInfo, LevelUpMaster and
    /// StaminaChange start null, so readers must check whichever one they use.
    /// </summary>
    public C_StageBlock()
    {
        EliteAPct                                     = new List<int>();
    }
    
    public int                                 Index;

    public EVENT_TYPE                          Type;
            
    public int                                 ContentID;
            
    public long                                Seed;

    public C_Reward                            Reward;
            
    public C_StageBattleBlockEnemy             Enemy;
    
    public C_Boss                              Boss;
            
    public C_PvPBrief                          PvpBrief;
    
    public C_StageBlockPlayer                  PlayerInfo;

    public C_MasterLevelUp                     LevelUpMaster;
            
    public List<int>                           EliteAPct;

    public double                              EmptyBlockExp;
    
    public C_StaminaChange                     StaminaChange;
}


/// <summary>
/// A player's ID, name, level and icon, with a help type and value as plain ints.
/// </summary>
public class C_StageBlockPlayer
{
    public C_StageBlockPlayer()
    {


    }

    public int PlayerID;
    
    public string PlayerName;
    
    public int PlayerLevel;
    
    public int PlayerIcon;
    
    public int HelpType;
    
    public int HelpValue;
};

/// <summary>
/// Daily activity counters: remaining and maximum attempts, the next attack time as a long, and the
/// opened difficulty.
/// </summary>
public class C_DailyStage
{
    public C_DailyStage()
    {

    }

    public int ActivityID;
    public int LeftNum;
    public int MaxNum;
    public long NextAttackTime;
    public int OpenedDifficulty;

};

//通用的奖励
public class C_Reward
{
    /// <summary>
    /// Items starts empty, so an empty reward is a list with no entries rather than null.
    /// </summary>
    public C_Reward()
    {
        Items                                         = new List<C_RewardItem>();
    }

    public List<C_RewardItem>                  Items;
}

public class C_RewardItem
{
    public C_RewardItem()
    {

    }

    /// <summary>
    /// Builds a C_Item through its parameterless constructor, so no item config lookup runs. Type
    /// is cast to its int value, and Level and CardFromMarket are not carried over.
    /// </summary>
    public C_Item GetCItemVersion()
    {
        C_Item tempItem                               = new C_Item();
        tempItem.type                                 = (int)Type;
        tempItem.ItemID                               = ID;
        tempItem.Num                                  = Num;
        return tempItem;
    }

    public REWARD_ITEM_TYPE                    Type;
            
    public int                                 ID;

    /// <summary>
    /// A double, matching C_Item.Num, so GetCItemVersion copies it unchanged.
    /// </summary>
    public double                              Num;
    
    public int                                 Level;

    public C_Card                              CardFromMarket;
}

//通用的敌方
public class C_StageBattleBlockEnemy
{
    public C_StageBattleBlockEnemy()
    {
        Enemies                                       = new List<C_StageBattleEnemy>();
    }

    public List<C_StageBattleEnemy>            Enemies;
}


public class C_StageBattleEnemy
{
    public C_StageBattleEnemy()
    {

    }

    /// <summary>
    /// ID, SlotID and CardID are separate ints, so an enemy's slot and its card are stored apart.
    /// </summary>
    public int                                 ID;

    public int                                 SlotID;

    public int                                 CardID;

    public int                                 Level;

    public int                                 Awake;     //不影响战斗力
}

public class C_StageReviveResult
{
    /// <summary>
    /// EnemyHps and EliteAPct start empty, while Enemy stays null until set.
    /// </summary>
    public C_StageReviveResult()
    {
        EnemyHps                                      = new List<C_KeyPair>();
        EliteAPct                                     = new List<int>();
    }

    public bool                                Revive;

    public int                                 Index;
            
    public C_StageBattleBlockEnemy             Enemy;
            
    public List<C_KeyPair>                     EnemyHps;

    public long                                Seed;

    public List<int>                           EliteAPct;
}

/// <summary>
/// Has no constructor, so Reward starts null.
/// </summary>
public class C_StageExploreReward
{
    public int                                 StageID;

    public C_Reward                            Reward;
}

public class C_Formations
{
    /// <summary>
    /// Formations starts empty and LastUsedFormationId defaults to 0.
    /// </summary>
    public C_Formations()
    {
        Formations                                    = new List<C_Formation>();
    }

    public List<C_Formation>                      Formations;

    public int                                    LastUsedFormationId;
}

public class C_Formation
{
    /// <summary>
    /// Holds SlotCards as C_KeyPair entries, created empty.
    /// </summary>
    public C_Formation()
    {
        SlotCards                                     = new List<C_KeyPair>();
    }

    public int                                 FormationID;

    public List<C_KeyPair>                     SlotCards;
}

public class C_LevelStatus
{
    /// <summary>
    /// HeroLvList holds C_IntPair entries and starts empty; MasterLv is a single int.
    /// </summary>
    public C_LevelStatus()
    {
        HeroLvList                                    = new List<C_IntPair>();
    }
    public int                                    MasterLv;

    public List<C_IntPair>                        HeroLvList;
}
