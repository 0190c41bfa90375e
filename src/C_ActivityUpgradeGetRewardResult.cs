/*
 * Pairs an int result with a single C_Reward for an upgrade-activity claim.
 */
using System.Collections.Generic;

public class C_ActivityUpgradeGetRewardResult
{
	public int result;
	public C_Reward reward;
}
