using System.Collections.Generic;

/// <summary>
/// One tier of the single-recharge activity: the recharge it needs, its claim state and its reward.
/// </summary>
public class C_ActivitySingleChargeItem
{
	public int ID;
	public int rechargeNum;
	public int state;
	public C_Reward reward;
}
