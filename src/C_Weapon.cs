/*
 * State of one weapon: item ID, level, equipped flag, rank, raise, four gem slots and their
 * combined ability, two mystery stones, equipment type and name, set and enchant info, an alchemy
 * attribute and two UI flags. It is built blank or from EquipmentConfigManger's config. It can be
 * copied in place from another weapon and queried for enchant info by slot.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_Weapon
{
    /// <summary>
    /// Only ItemID is set, so gemSlotList stays empty, unlike the four -1 entries the config
    /// constructor adds.
    /// </summary>
    public C_Weapon()
    {
        ItemID                                        = -1;
    }

    public C_Weapon(int targetWeaponID)
    {
        EquipmentConfigManger.EquipmentConfig tempWeaponConfig     = EquipmentConfigManger.GetEquipmentConfig(targetWeaponID);
        ItemID                                        = targetWeaponID;
        LV                                            = 1;
        Equipped                                      = false;
        rank                                          = 1;
        raise                                         = 1;
        
        // gemSlotList was created with capacity 4, so this loop adds exactly four -1 entries;
        // adding them does not grow the capacity the loop reads.
        for(int i = 0;i < gemSlotList.Capacity;i++)
        {
            gemSlotList.Add(-1);
        }
        equipmentType                                 = tempWeaponConfig.itemType;
        name                                          = tempWeaponConfig.name;
        setInfoList.AddRange(tempWeaponConfig.equipmentSetInfoList);
    }

    public bool needToShowWarningMark
    {
        get
        {
            // haveGemToInsert alone is enough, while canRaise counts only once function ID 4 is
            // unlocked. GameData is not consulted when haveGemToInsert is already true.
            if(haveGemToInsert||(canRaise&&GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(4)))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// gemSlotList and enchantInfoList are refilled in place, while setInfoList gets a new list.
    /// Enchant entries are objects, so both weapons then share them. mysteryStoneID1,
    /// mysteryStoneID2 and the two UI flags are not copied.
    /// </summary>
    public void Copy(C_Weapon target)
    {
        ItemID                                        = target.ItemID;
        LV                                            = target.LV;
        Equipped                                      = target.Equipped;
        rank                                          = target.rank;
        raise                                         = target.raise;
        gemSlotList.Clear();
        gemSlotList.AddRange(target.gemSlotList);
        gemAbility.CopyFrom(target.gemAbility);
        equipmentType                                 = target.equipmentType;
        name                                          = target.name;
        setInfoList                                   = new List<EquipmentConfigManger.EquipmentSetInfo>();
        setInfoList.AddRange(target.setInfoList);
        enchantInfoList.Clear();
        enchantInfoList.AddRange(target.enchantInfoList);
        alchemyAttribute                              = target.alchemyAttribute;
    }

    /// <summary>
    /// Returns the first entry whose ID equals targetSlot. On a miss it returns a fresh entry with
    /// ID -1, type 0 and value 0 that is not added to the list, so changes made to it are not kept.
    /// </summary>
    public C_WeaponEnchantInfo GetEnchantInfo(int targetSlot)
    {
        for(int i = 0;i < enchantInfoList.Count;i++)
        {
            if(enchantInfoList[i].ID == targetSlot)
            {
                return enchantInfoList[i];
            }
        }
        return new C_WeaponEnchantInfo();
    }
    
    public int                                    ItemID;

    public int                                    LV;

    public bool                                   Equipped;

    public int                                    rank;

    public int                                    raise;

    public List<int>                              gemSlotList=new List<int>(4);

    public C_WeaponAbility                        gemAbility=new C_WeaponAbility();

    public int                                    mysteryStoneID1;

    public int                                    mysteryStoneID2;

    public int                                    equipmentType;

    public string                                 name;

    public List<EquipmentConfigManger.EquipmentSetInfo> setInfoList=new List<EquipmentConfigManger.EquipmentSetInfo>();

    public List<C_WeaponEnchantInfo>              enchantInfoList=new List<C_WeaponEnchantInfo>();

    public C_AlchemyAttribute                     alchemyAttribute=new C_AlchemyAttribute();

    public bool                                   haveGemToInsert;

    public bool                                   canRaise;
}
