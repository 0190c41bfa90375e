/*
 * Pairs an int Result with a C_Reward, using capitalized field names.
 */
using System.Collections.Generic;

public class C_CouponReward
{
	public int Result;
	public C_Reward Reward;
}
