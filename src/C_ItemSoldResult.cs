/*
 * Holds a result code and the sale details as one C_IntPair.
 */
using UnityEngine;


public class C_ItemSoldResult
{
    public C_ItemSoldResult()
    {
    }
    
    public int                                 result;

    public C_IntPair                           soldInfo;
}
