/*
 * Groups the mine entries of one cliff mountain; the list starts empty.
 */
using System.Collections.Generic;

public class C_CliffMountainDetailInfo
{
	public List<C_CliffMountainMineInfo> cliffMountainMineInfoList = new List<C_CliffMountainMineInfo>();
}
