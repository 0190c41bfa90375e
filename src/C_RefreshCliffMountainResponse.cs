/*
 * Returns an int result together with the refreshed mine list.
 */
using System.Collections.Generic;

public class C_RefreshCliffMountainResponse
{
    public int result;
    public List<C_CliffMountainMineInfo> mineDetailList = new List<C_CliffMountainMineInfo>();
}
