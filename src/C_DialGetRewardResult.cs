/*
 * Returns an int result with two item lists: rewards and new rewards.
 */
using System.Collections.Generic;

public class C_DialGetRewardResult
{
	public int result;
	public List<C_Item> rewardList = new List<C_Item>();
	public List<C_Item> newRewardList = new List<C_Item>();
}
