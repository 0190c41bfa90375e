/*
 * Shows one enchant slot of a weapon. When the weapon's rank is below the rank that slot needs,
 * the slot shows as locked. Otherwise it shows the enchant type icon, plus a full mark when the
 * enchant value equals the config's ceiling.
 */
using UnityEngine;

public class EquipmentDetailEnchantDetailProp : MonoBehaviour
{
    public GameObject enchantFullMark;
    public GameObject lockedMark;
    public UISprite enchantTypeIcon;



    /// <summary>
    /// targetSlot is 1-based as passed by EquipmentDetailEnchantDetailRoot.
    /// </summary>
    public void ApplyInfo(int targetSlot, C_Weapon inputWeapon)
    {
        EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(inputWeapon.ItemID);
        float maximumValue = ec.enchantEffectPercentageCeiling;
        int needRank = HelperTools.GetRankNeededForTargetEnchantSlot(targetSlot);
        if (inputWeapon.rank >= needRank)
        {
            SetToUnlockedVersion();
            C_WeaponEnchantInfo wei = inputWeapon.GetEnchantInfo(targetSlot);
            EquipmentConfigManger.EquipmentEnchantConfig eec = EquipmentConfigManger.GetEquipmentEnchantConfig(wei.type);
           
            // The full mark needs exact float equality with enchantEffectPercentageCeiling; any
            // value below the ceiling hides it.
            enchantFullMark.SetActive(wei.value == maximumValue);
            enchantTypeIcon.spriteName = eec.icon;
        }
        else
        {
            SetToLockedVersion();
        }
    }

    void SetToUnlockedVersion()
    {
        enchantTypeIcon.gameObject.SetActive(true);
        
        lockedMark.SetActive(false);
    }

    void SetToLockedVersion()
    {
        enchantTypeIcon.gameObject.SetActive(false);
        lockedMark.SetActive(true);
        // A locked slot also clears any full mark left from a previously shown weapon.
        enchantFullMark.SetActive(false);
    }
}
