/// <summary>
/// Returns an int result, the day, the item ID and the bought item.
/// </summary>
public class C_SevenDaysStoreBuyResult
{
    public int result;
    public int day;
    public int itemID;
    public C_Item item;
}
