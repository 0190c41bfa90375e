/*
 * Holds a related main ID, a draw count and a list of cube items.
 */
using System.Collections.Generic;

public class C_TLActivityCubeInfo
{
    public int relatedMainID;
    public int drawTimes;
    public List<C_TLActivityCubeItem> itemList = new List<C_TLActivityCubeItem>();
}
