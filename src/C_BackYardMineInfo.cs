/*
 * Wraps a list of backyard mine detail entries, empty when constructed.
 */
using System.Collections.Generic;

public class C_BackYardMineInfo
{
	public List<C_BackYardMineDetailInfo> backYardMineDetailInfoList = new List<C_BackYardMineDetailInfo>();
}
