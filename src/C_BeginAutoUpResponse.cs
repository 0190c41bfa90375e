/*
 * Reply data for starting an auto climb; itemList starts as an empty list rather than null.
 */
using System.Collections.Generic;

public class C_BeginAutoUpResponse
{
    public int result;
    public int highestFloor;
    public double energy;
    public int nextFloor;
    public List<C_Item> itemList = new List<C_Item>();
}
