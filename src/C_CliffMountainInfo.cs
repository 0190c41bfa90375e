/*
 * Groups cliff mountain detail entries in one list, empty when constructed.
 */
using System.Collections.Generic;

public class C_CliffMountainInfo
{
	public List<C_CliffMountainDetailInfo> mountainDetailInfoList = new List<C_CliffMountainDetailInfo>();
}
