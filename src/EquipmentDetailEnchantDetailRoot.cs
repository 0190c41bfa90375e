/*
 * Fills every enchant slot display in array order with 1-based slot numbers, so element 0 shows
 * slot 1.
 */
using UnityEngine;

public class EquipmentDetailEnchantDetailRoot : MonoBehaviour
{
    public EquipmentDetailEnchantDetailProp[] theProps;

    public void ApplyInfo(C_Weapon inputInfo)
    {
        EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(inputInfo.ItemID);
        for (int i = 0; i < theProps.Length; i++)
        {
            theProps[i].ApplyInfo(i + 1, inputInfo);
        }
    }
}
