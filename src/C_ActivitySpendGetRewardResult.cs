/*
 * Pairs an int result with a single C_Reward for a spend-activity claim.
 */
using System.Collections.Generic;

public class C_ActivitySpendGetRewardResult
{
	public int result;
	public C_Reward reward;
}
