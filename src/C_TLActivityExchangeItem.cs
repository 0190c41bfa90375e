/*
 * Describes one exchange: ID, current and maximum counts, and required and reward items, both kept
 * as C_RewardItem lists.
 */
using System.Collections.Generic;

public class C_TLActivityExchangeItem
{
    public int id;
    public int currentNum;
    public int maxNum;
    public List<C_RewardItem> needItemList = new List<C_RewardItem>();
    public List<C_RewardItem> reward = new List<C_RewardItem>();
}
