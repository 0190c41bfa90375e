/*
 * Describes a spend item: ID, int current and maximum counts, rewards, a claimed flag and string
 * times.
 */
using System.Collections.Generic;

public class C_TLActivitySpendItem
{
    public int id;
    public int currentNum;
    public int maxNum;
    public List<C_RewardItem> reward = new List<C_RewardItem>();
    public bool rewardGotten;
    public string startTime;
    public string endTime;
}
