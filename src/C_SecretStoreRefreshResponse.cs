/*
 * Reply to a secret store refresh, carrying the store ID and its new item list.
 */
using System.Collections.Generic;

public class C_SecretStoreRefreshResponse
{
    public int result;
    public int storeID;
    public List<C_SecretStoreItem> secretStoreItemList;
}
