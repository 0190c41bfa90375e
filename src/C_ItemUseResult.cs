/*
 * Holds a result code, a C_IntPair of use details and the items gained; getItemList starts null.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_ItemUseResult
{
    public C_ItemUseResult()
    {
    }

    public int                                 Result;
    
    public C_IntPair                           UseInfo;

    public List<C_Item>                        getItemList;
}
