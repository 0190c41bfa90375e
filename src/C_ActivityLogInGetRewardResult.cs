/*
 * Pairs an int result with a single C_Reward for a login-activity claim.
 */
using System.Collections.Generic;

public class C_ActivityLogInGetRewardResult
{
	public int result;
	public C_Reward reward;
}
