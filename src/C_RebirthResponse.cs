/*
 * Returns an int result, the rebirth items and the reward items.
 */
using System.Collections.Generic;

public class C_RebirthResponse
{
    public int result;
    public List<C_RebirthItem> rebirthItemList = new List<C_RebirthItem>();
    public List<C_Item> reward = new List<C_Item>();
}
