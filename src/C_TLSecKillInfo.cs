/*
 * Holds a main ID, string start and end times and a list of sale items.
 */
using System.Collections.Generic;

public class C_TLSecKillInfo
{
    public int mainID;
    public string startTime;
    public string endTime;
    public List<C_TLSecKillItem> itemList = new List<C_TLSecKillItem>();
}
