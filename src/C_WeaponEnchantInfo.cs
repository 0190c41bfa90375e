/*
 * One enchant entry, matched to a slot by ID, which defaults to -1, with a type and a fractional
 * value.
 */
using UnityEngine;


public class C_WeaponEnchantInfo
{
    public C_WeaponEnchantInfo()
    {
        ID                                            = -1;
    }

    /// <summary>
    /// Appends value as a percent with one decimal to the config description, so a value of 0.125
    /// yields "12.5%".
    /// </summary>
    public string GetChineseString()
    {
        EquipmentConfigManger.EquipmentEnchantConfig tempEquipmentEnchantConfig = EquipmentConfigManger.GetEquipmentEnchantConfig(type);
        return tempEquipmentEnchantConfig.description + (value * 100).ToString("f1") + "%";
    }

    /// <summary>
    /// Scales value by 100, as GetChineseString does, and passes it as a percentage increase for
    /// type.
    /// </summary>
    public BonusBattleInfo GetBonusBattleInfo()
    {
        BonusBattleInfo tempBonusBattleInfo = new BonusBattleInfo();
        tempBonusBattleInfo.AddAttributePercentageUP(type, value * 100);
        return tempBonusBattleInfo;
    }
    
    public int                                 ID;

    public int                                 type;

    public float                               value;
}
