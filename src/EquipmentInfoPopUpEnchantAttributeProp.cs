/*
 * Shows one enchant slot of a weapon as locked or unlocked by comparing the weapon's rank with the
 * rank that slot needs. Unlocked slots show the icon and description, filled from the slot's
 * enchant when one exists.
 */
using UnityEngine;

public class EquipmentInfoPopUpEnchantAttributeProp : MonoBehaviour {
	
	public UISprite enchantTypeIcon;
	
	public GameObject lockedMark;
	
	public UILabel enchantDescriptionLabel;
	
	public GameObject enchantDescriptionLockedVersion;
	
	
	public void ApplyInfo(int slotNo, C_Weapon targetWeapon){		
		
		
		EquipmentConfigManger.EquipmentConfig equipConfig=EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);
		
		// Floor and ceiling are fractions shown as percentages with one decimal: 0.05 and 0.15
		// give "(5.0% - 15.0%)" after the enchant text.
		float eff=equipConfig.enchantEffectPerfentageFloor;
		float ceiling=equipConfig.enchantEffectPercentageCeiling;
		
		int rankNeeded=HelperTools.GetRankNeededForTargetEnchantSlot(slotNo);
		
		if(targetWeapon.rank>=rankNeeded){
			SetToUnlocked();
			C_WeaponEnchantInfo enchantInfo=targetWeapon.GetEnchantInfo(slotNo);
			
			// An enchant ID of zero or less keeps the icon's previous sprite and writes a fixed
			// text instead.
			if(enchantInfo.ID>0){
				EquipmentConfigManger.EquipmentEnchantConfig recentConfig=EquipmentConfigManger.GetEquipmentEnchantConfig(enchantInfo.type);
				
				enchantTypeIcon.spriteName=recentConfig.icon;
				
				string effStr="[808080]("+(eff*100).ToString("f1")+"% - "+(ceiling*100).ToString("f1")+"%)";
				
				
				enchantDescriptionLabel.text=enchantInfo.GetChineseString()+effStr;
			}else{
				enchantDescriptionLabel.text="是不是旧号是不是旧号";
			}

		}else{
			SetToLocked();
		}
	}
	
	public void SetToLocked(){
		enchantTypeIcon.gameObject.SetActive(false);
		lockedMark.SetActive(true);
		enchantDescriptionLabel.gameObject.SetActive(false);
		enchantDescriptionLockedVersion.SetActive(true);
	}
	
	public void SetToUnlocked(){
		enchantTypeIcon.gameObject.SetActive(true);
		lockedMark.SetActive(false);
		enchantDescriptionLabel.gameObject.SetActive(true);
		enchantDescriptionLockedVersion.SetActive(false);
	}
	
}
