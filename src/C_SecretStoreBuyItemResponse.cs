/// <summary>
/// Reply to buying a secret store item, naming the store and the bought entry.
/// </summary>
public class C_SecretStoreBuyItemResponse
{
    public int result;
    public int storeID;
    public int storeItemID;
}
