/*
 * An item reference made of a type, an item ID and a count. It can be built from a colon-separated
 * string, from an ID whose type is looked up in ItemConfigManager, or left empty.
 */
using UnityEngine;


using System;

public class C_Item:VellaVexPropData
{
    /// <summary>
    /// Expects "type:itemID[:num]". For example, "3:1001:5" gives type 3, ItemID 1001 and Num 5,
    /// while "3:1001" gives Num 1. Input with fewer than two parts throws IndexOutOfRangeException,
    /// and a part that is not an integer throws FormatException.
    /// </summary>
    public C_Item(string inputString)
    {
        string[] tempSplit                            = inputString.Split(':');
        type                                          = System.Convert.ToInt32(tempSplit[0]);
        ItemID                                        = System.Convert.ToInt32(tempSplit[1]);
        if(tempSplit.Length > 2)
        {
            Num                                       = System.Convert.ToInt32(tempSplit[2]);
        }
        else
        {
            Num                                       = 1;
        }
    }
    
    public C_Item(int inputID,double inputNum)
    {
        type                                          = ItemConfigManager.GetItemConfig(inputID).itemType;
        ItemID                                        = inputID;
        Num                                           = inputNum;
    }
    
    public C_Item()
    {
    }

    public int                                 ItemID;

    public double                              Num;

    public int                                 type;
}
