/*
 * Returns an int result, tab ID, a list of int IDs, talent and diamond counts.
 */
using System.Collections.Generic;

public class C_TalentRemoveResponse
{
    public int result;
    public int tabID;
    public List<int> idList = new List<int>();
    public long talent;
    public int diamond;
}
