/*
 * Lists seven-days store items in a single list, empty when constructed.
 */
using System.Collections.Generic;

public class C_SevenDaysStoreInfo
{
    public List<C_SevenDaysStoreItem> itemList = new List<C_SevenDaysStoreItem>();
}
