/*
 * Groups recharge items under one main ID; the list starts empty.
 */
using System.Collections.Generic;

public class C_TLActivityRechargeInfo
{
    public int mainID;
    public List<C_TLActivityRechargeItem> itemList = new List<C_TLActivityRechargeItem>();
}
