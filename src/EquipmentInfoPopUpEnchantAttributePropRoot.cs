/*
 * Fills each enchant slot row with the weapon, numbering slots from 1 by array position.
 */
using UnityEngine;

public class EquipmentInfoPopUpEnchantAttributePropRoot : MonoBehaviour {
	
	public EquipmentInfoPopUpEnchantAttributeProp[] enchantProps;
	
	public void ApplyInfo(C_Weapon inputWeapon){
		for(int i=0;i<enchantProps.Length;i++){
			enchantProps[i].ApplyInfo(i+1,inputWeapon);
		}
	}
	
}
