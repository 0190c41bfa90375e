/*
 * Asks the base to create one prop per item, then fills prop i from item i through its
 * GeneralItemProp component.
 */
using System.Collections.Generic;
using UnityEngine;

public class GeneralItemPropRoot : UICustomPropRoot
{
    public void ApplyInfo(List<C_Item> inputItemList)
    {
        CreateProp(inputItemList.Count);
        for (int i = 0; i < inputItemList.Count; i++)
        {
            customPropList[i].GetComponent<GeneralItemProp>().ApplyInfo(inputItemList[i]);
        }
    }
}
