/*
 * Hands each tool in the list to the item view at the same index and skips null slots; the list
 * must not be longer than the mysteryCaveItemTool array.
 */
using System.Collections.Generic;
using UnityEngine;
public class EnchantingRockCaveExplorationPropRoot : MonoBehaviour
{

    public EnchantingRockCaveExplorationItemProp[] mysteryCaveItemTool;


    public void ApplyInfo(List<C_Tool> toolList,bool isInit)
    {
        for (int i = 0; i < toolList.Count; i++)
        {
            if(mysteryCaveItemTool[i] != null)
            {
                mysteryCaveItemTool[i].ApplyInfo(toolList[i],isInit);
            }
        }
    }
 
}
