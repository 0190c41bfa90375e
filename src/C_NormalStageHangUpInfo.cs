using System.Collections.Generic;

/// <summary>
/// The idle (hang-up) state of the normal stage: what has been gathered so far and since when.
/// Times are server milliseconds.
/// </summary>
public class C_NormalStageHangUpInfo
{
    public long currentHangUpTime;
    public double gold;
    public double exp;
    public int killMonsterNum;
    public List<C_Item> itemList = new List<C_Item>();
    public long lastCalculationTime;

    /// <summary>
    /// Called after currentHangUpTime is set: the idle time is counted from the start time the
    /// server sent.
    /// </summary>
    public void PostProcess()
    {
        lastCalculationTime = currentHangUpTime;
    }
}
