/*
 * Reply data for a first recharge reward claim: a result code plus the rewarded items.
 */
using System.Collections.Generic;

public class C_FirstRechargeReward
{
    public int result;//0 成功 1 未知错误
    public List<C_Item> rewardItemList;
}
