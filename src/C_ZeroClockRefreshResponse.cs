/*
 * Counters delivered at the zero-clock refresh for several features: mystery cave progress, turns
 * and tools, black market capture, hit and refresh counts, secret place battles, wanted and wish
 * counts. Both lists start empty.
 */
using System.Collections.Generic;

public class C_ZeroClockRefreshResponse
{
    public double mysteryCaveAdvanceExp;
    public int mysteryCaveCurLevel;
    public int mysteryCaveDayRemain;
    public int mysteryCaveTurnRemain;
    public List<C_Tool> mysteryCaveTool = new List<C_Tool>();
    public int blackMarketCaptureNum;
    public int blackMarketHitNum;
    public int blackMarketRefreshNum;
    public int greateSecretPlaceBattleTimes;
    public List<int> wantedAlreadyGot = new List<int>();
    public int wantedChallengeTimes;
    public int wishTimes;
    public int wantedBossKillNum;
}
