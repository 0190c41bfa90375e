/*
 * Returns an int result, the reward list, and master info as a nested list whose inner lists hold
 * C_GambleStoneMasterInfo entries; both outer lists start empty.
 */
using System.Collections.Generic;

public class C_GambleStoneResponse
{
	public int result;
	public List<C_GambleStoneReward> gamebleStoneRewardList = new List<C_GambleStoneReward>();
	public List<List<C_GambleStoneMasterInfo>> masterInfoListList = new List<List<C_GambleStoneMasterInfo>>();
}
