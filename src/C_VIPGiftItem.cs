/*
 * One gift entry; its reward list starts empty and claimed starts false.
 */
using System.Collections.Generic;

public class C_VIPGiftItem
{
    public int id;
    public int vipLevel;
    public List<C_Item> reward = new List<C_Item>();
    public bool claimed;
}
