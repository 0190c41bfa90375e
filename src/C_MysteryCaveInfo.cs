/*
 * Describes the mystery cave: advance experience, current level, remaining day and turn counts, a
 * countdown as a long, and lists of tools and items.
 */
using System.Collections.Generic;

public class C_MysteryCaveInfo
{
    public double advanceExp;
    public int curLevel;
    public int dayRemain;
    public int turnRemain;
    public long countDown;
    public List<C_Tool> toolList = new List<C_Tool>();
    public List<C_Item> itemList = new List<C_Item>();
}
