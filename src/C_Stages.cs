/*
 * Stage progress: the current stage, per-small-stage explore counts, opened stage IDs, reward
 * states, two PvP counters and the claimed PvP daily rewards. The constructor creates all four
 * collections empty.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_Stages
{
    public C_Stages()
    {
        OpenedStageList                               = new List<int>();
        SmallStageExploreNum                          = new Dictionary<int, int>();
        PvPDailyRewardGotten                          = new List<int>();
        RewardGottenList                              = new List<int>();
    }

    public int                                 CurrentStageID;
            
    public Dictionary<int, int>                SmallStageExploreNum;
            
    /// <summary>
    /// Holds stage IDs as plain ints; nothing here keeps the list sorted or free of duplicates.
    /// </summary>
    public List<int>                           OpenedStageList;

    public List<int>                           RewardGottenList;
    //0：不可领取；1：可领取；2：已领取

    public int                                 PvPContNum;

    public int                                 PvPDailyContNum;
    //客户端主动查询PVP信息时获取

    public List<int>                           PvPDailyRewardGotten;
    //已领取的PVP每日奖励，每日重置
}
