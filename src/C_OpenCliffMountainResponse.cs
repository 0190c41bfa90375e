/*
 * Returns an int result together with the opened cliff mountain details.
 */
using System.Collections.Generic;

public class C_OpenCliffMountainResponse
{
    public int result;
    public List<C_CliffMountainDetailInfo> detailInfoList = new List<C_CliffMountainDetailInfo>();
}
