/*
 * Vitality state: a result code, the current vitality and an item list that starts empty.
 */
using System.Collections.Generic;

public class C_VitalityInfo
{
    public int result;
    public int vitality;
    public List<C_VitalityItem> itemList = new List<C_VitalityItem>();
}
