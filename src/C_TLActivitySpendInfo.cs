/*
 * Groups spend items under one main ID; the list starts empty.
 */
using System.Collections.Generic;

public class C_TLActivitySpendInfo
{
    public int mainID;
    public List<C_TLActivitySpendItem> itemList = new List<C_TLActivitySpendItem>();
}
