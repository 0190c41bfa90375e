/*
 * Groups login items under one main ID; the list starts empty.
 */
using System.Collections.Generic;

public class C_TLActivityLoginInfo
{
    public int mainID;
    public List<C_TLActivityLoginItem> itemList = new List<C_TLActivityLoginItem>();
}
