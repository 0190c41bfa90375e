/// <summary>
/// Carries a day, an item ID and its current count.
/// </summary>
public class C_SevenDaysStoreNumChange
{
    public int day;
    public int itemID;
    public int currenNum;
}
