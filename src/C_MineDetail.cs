/*
 * Holds crit and luck values together with a list of mined items.
 */
using System.Collections.Generic;

public class C_MineDetail
{
    public int critValue;
    public int luckValue;
    public List<C_Item> itemList = new List<C_Item>();
}
