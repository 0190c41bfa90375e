/// <summary>
/// Describes a sale item: item, price and original price, counts and the server's remaining number.
/// </summary>
public class C_TLSecKillItem
{
    public int id;
    public C_Item item;
    public int price;
    public int originalPrice;
    public int maxNum;
    public int currentNum;
    public int serverRestNum;
}
