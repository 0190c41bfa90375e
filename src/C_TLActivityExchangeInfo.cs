/*
 * Describes an exchange activity: main ID, string start and end times, and its exchange items.
 */
using System.Collections.Generic;

public class C_TLActivityExchangeInfo
{
    public int mainID;
    public string startTime;
    public string endTime;
    public List<C_TLActivityExchangeItem> itemList = new List<C_TLActivityExchangeItem>();
}
