/// <summary>
/// Reports an item gained: result, item type, ID and amount, advance experience as a double,
/// current level, and remaining day and turn counts.
/// </summary>
public class C_MysteryCaveGetItem
{
    public int result;
    public int itemtype;
    public int itemId;
    public int itemnum;
    public double advanceExp;
    public int curLevel;
    public int dayRemain;
    public int turnRemain;
}
