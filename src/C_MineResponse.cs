/*
 * Returns an int result, level, mine and accumulated counts, and a list of C_MineDetail entries.
 */
using System.Collections.Generic;

public class C_MineResponse
{
    public int result;
    public int level;
    public int mineTimes;
    public int accumulatedTimes;
    public List<C_MineDetail> mineDetailList = new List<C_MineDetail>();
}
