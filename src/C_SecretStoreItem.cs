/// <summary>
/// One secret-store entry with a linked item, quantity, type, cost type, a long cost and a sold
/// flag; ToString joins all seven fields into one name = value line.
/// </summary>
public class C_SecretStoreItem
{
    public C_SecretStoreItem()
    {

    }

    public override string ToString()
    {
        return "storeItemID = " + storeItemID.ToString() + " relatedItemID = " + relatedItemID.ToString() + " num = " + num.ToString() + " type = " + type.ToString() + " costType = " + costType.ToString() + " cost = " + cost.ToString() + " isSold = " + isSold.ToString();
    }

    public int 	storeItemID;
	public int	relatedItemID;
	public int	num;
	public int	type;
	public int	costType;
	public long	cost;
    public bool isSold;
}
