/*
 * Wraps a list of C_Item that the constructor creates empty.
 */
using UnityEngine;

using System.Collections.Generic;


public class C_Items
{
    public C_Items()
    {
        Items                                         = new List<C_Item>();
    }

    public List<C_Item>                           Items;
}
