/*
 * Describes one target: ID, day, description, current and maximum progress as doubles, reward
 * items and a claimed flag.
 */
using System.Collections.Generic;

public class C_SevenDaysTargetItem
{
    public int id;
    public int day;
    public string description;
    public double currentNum;
    public double maxNum;
    public List<C_Item> reward = new List<C_Item>();
    public bool rewardGotten;
}
