/// <summary>
/// Describes a store item: day, item ID, item, price and original price, and maximum and current
/// counts.
/// </summary>
public class C_SevenDaysStoreItem
{
    public int day;
    public int itemID;
    public C_Item item;
    public int price;
    public int originalPrice;
    public int maxNum;
    public int currentNum;
}
