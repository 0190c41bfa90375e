/*
 * Returns an int result, rank, battle times, opponents, a win flag, battle info and reward items
 * from one arena start.
 */
using System.Collections.Generic;

public class C_StartArenaResponse
{
    public int result;
    public int rank;
    public int battleTimes;
    public List<C_OpponentInfo> opponentList = new List<C_OpponentInfo>();
    public bool isWin;
    public C_ArenaBattleInfo battleInfo;
    public List<C_Item> rewardItems = new List<C_Item>();
}
