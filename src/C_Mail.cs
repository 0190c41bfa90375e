/*
 * Describes one mail: long ID, type group, title, content, sender name, send time as a long, an
 * int status and attached reward items.
 */
using System.Collections.Generic;

public class C_Mail
{
    public long mailId;
    public int typeGroup;
    public string title;
    public string content;
    public string senderName;
    public long sendTime;
    public int status;
    public List<C_Item> rewardItemList = new List<C_Item>();
}
