/*
 * Describes a cube activity by main ID, cost, remaining times and reward items.
 */
using System.Collections.Generic;

public class C_ActivityNewCubeInfo
{
	public int mainID;
	public int cost;
	public int remainTimes;
	public List<C_Item> rewardList = new List<C_Item>();
}
