/*
 * Reply data for ending an auto climb, with itemList initialised to an empty list.
 */
using System.Collections.Generic;

public class C_EndAutoUpResponse
{
    public int result;
    public double energy;
    public int nextFloor;
    public List<C_Item> itemList = new List<C_Item>();
}
