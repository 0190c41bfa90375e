/// <summary>
/// One wish-rank row: rank, item id, item count and myNum, all ints.
/// </summary>
public class C_WishRankDetail
{
    public int rank;
    public int itemID;
    public int itemNum;
    public int myNum;
}
