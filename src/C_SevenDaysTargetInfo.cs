/*
 * Lists seven-days target items in a single list, empty when constructed.
 */
using System.Collections.Generic;

public class C_SevenDaysTargetInfo
{
    public List<C_SevenDaysTargetItem> itemList = new List<C_SevenDaysTargetItem>();
}
