/*
 * Groups upgrade items under one main ID; the list starts empty.
 */
using System.Collections.Generic;

public class C_TLActivityUpgradeInfo
{
    public int mainID;
    public List<C_TLActivityUpgradeItem> itemList = new List<C_TLActivityUpgradeItem>();
}
