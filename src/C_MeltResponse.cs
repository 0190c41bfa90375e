/*
 * Returns an int result together with the melt reward items.
 */
using System.Collections.Generic;

public class C_MeltResponse
{
    public int result;
    public List<C_Item> reward = new List<C_Item>();
}
