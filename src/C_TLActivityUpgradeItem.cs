/*
 * Describes an upgrade item with double current and maximum values, rewards and a claimed flag.
 */
using System.Collections.Generic;

public class C_TLActivityUpgradeItem
{
    public int id;
    public double currentNum;
    public double maxNum;
    public List<C_RewardItem> reward = new List<C_RewardItem>();
    public bool rewardGotten;
}
