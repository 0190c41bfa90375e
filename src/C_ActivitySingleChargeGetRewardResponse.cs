/*
 * Pairs an int result with a single C_Reward for a single-charge claim.
 */
using System.Collections.Generic;

public class C_ActivitySingleChargeGetRewardResponse
{
	public int result;
	public C_Reward reward;
}
