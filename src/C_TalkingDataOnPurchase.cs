/// <summary>
/// Holds an item name, an item count and a price as a double.
/// </summary>
public class C_TalkingDataOnPurchase
{
    public string item;
    public int itemNumber;
    public double price;
}
