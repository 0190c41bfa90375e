/*
 * Wish reply: result, item id, three counters and two int lists that both start empty.
 */
using System.Collections.Generic;

public class C_WishResponse
{
    public int result;
    public int itemID;
    public int itemTimes;
    public int chargeTimes;
    public int itemTotalTimes;
    public List<int> newItemIDList = new List<int>();
    public List<int> newItemRankList = new List<int>();
}
