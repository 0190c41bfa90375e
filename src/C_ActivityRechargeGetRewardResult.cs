/*
 * Pairs an int result with a single C_Reward for a recharge-activity claim.
 */
using System.Collections.Generic;

public class C_ActivityRechargeGetRewardResult
{
	public int result;
	public C_Reward reward;
}
