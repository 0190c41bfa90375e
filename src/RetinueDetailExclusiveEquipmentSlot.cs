/*
 * Slot for a retinue's exclusive equipment. ApplyInfo reads the retinue's rank, the equipped item
 * ID and the player's weapons, sets the visible sprites and stores a status. OnClick branches only
 * on that stored status, so it reflects the data as of the last ApplyInfo. Depending on the
 * status, a click shows a lock message, a how-to-obtain screen, a confirmation or equipment tips,
 * or sends the equip request straight to the server.
 */
using UnityEngine;

public class RetinueDetailExclusiveEquipmentSlot : MonoBehaviour
{

    public UISprite equipmentRaritySprite;
    public UISprite equipmentIconSprite;
    public UISprite lockedMark;
    public UISprite equipmentExpectedSprite;
    public UISprite plusMark;
    public GameObject shinningBack;

    /// <summary>
    /// None means no retinue was given, and NotOpen means the rank is below 11. The two
    /// NotYetEquipped values record whether the player is wearing the item themselves, which
    /// decides whether equipping asks for confirmation first.
    /// </summary>
    private enum ExclusiveEquipmentStatus
    {
        None = -1,
        NotOpen = 0,
        LackEquipment = 1,
        NotYetEquippedAndNotEquippedInPlayer = 2,
        NotYetEquippedButEquippedInPlayer = 3,
        Equipped = 4,

    }


    private ExclusiveEquipmentStatus exclusiveEquipmentStatus;
    private C_Retinue baseRetinueCache;
    private int equipmentIDCache;
    /// <summary>
    /// Name of the retinue's exclusive equipment, used in the locked-slot message.
    /// </summary>
    private string equipmentNameCache;

    public void ApplyInfo(C_Retinue inputBaseRetinue, int inputEquipmentID)
    {
        baseRetinueCache = inputBaseRetinue;
        equipmentIDCache = inputEquipmentID;
        // A null retinue hides everything except the lock mark and sets None, which makes clicks
        // do nothing.
        if (inputBaseRetinue == null)
        {
            lockedMark.gameObject.SetActive(true);
            equipmentRaritySprite.gameObject.SetActive(false);
            equipmentIconSprite.gameObject.SetActive(false);
            equipmentExpectedSprite.gameObject.SetActive(false);
            plusMark.gameObject.SetActive(false);
            shinningBack.SetActive(false);
            exclusiveEquipmentStatus = ExclusiveEquipmentStatus.None;
            return;
        }

        // The exclusive item is the one named in the retinue's config, independent of
        // inputEquipmentID.
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(inputBaseRetinue.ItemID);
        EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(retinueConfig.exclusiveEquipment);

        equipmentNameCache = equipmentConfig.name;

        //Only After Rank 11
        if (inputBaseRetinue.rank >= 11)
        {
            lockedMark.gameObject.SetActive(false);
            // A positive inputEquipmentID means the slot already holds an item, while zero or
            // below means it is empty.
            if (inputEquipmentID > 0)
            {
                EquipmentConfigManger.EquipmentConfig theEquipment = EquipmentConfigManger.GetEquipmentConfig(inputEquipmentID);
                equipmentIconSprite.gameObject.SetActive(true);
                equipmentIconSprite.spriteName = theEquipment.ID.ToString();


                C_Weapon equipmentInfo = GameData.Instance.playerInfo.GetWeapon(theEquipment.ID);
                // The frame's rarity comes from the rank of the player's own copy of the weapon,
                // not from the equipment config.
                EquipmentConfigManger.EquipmentRankConfig rankConfig = EquipmentConfigManger.GetEquipmentRankConfig(equipmentInfo.rank);
                equipmentRaritySprite.gameObject.SetActive(true);
                equipmentRaritySprite.spriteName = "ItemBack_" + HelperTools.GetRarityName(rankConfig.rarityColorID);

                equipmentExpectedSprite.gameObject.SetActive(false);
                plusMark.gameObject.SetActive(false);
                exclusiveEquipmentStatus = ExclusiveEquipmentStatus.Equipped;

                // Rarity ids of 9 and above also get the shining backdrop, tinted for that rarity.
                if (rankConfig.rarityColorID >= 9)
                {
                    shinningBack.SetActive(true);
                    HelperTools.SetShinningEffectColor(shinningBack, rankConfig.rarityColorID);

                }
                else
                {
                    shinningBack.SetActive(false);
                }
            }
            else
            {
                equipmentIconSprite.gameObject.SetActive(false);
                equipmentRaritySprite.gameObject.SetActive(false);
                equipmentExpectedSprite.gameObject.SetActive(false);
                // An ItemID above 0 on the returned weapon is taken to mean the player owns the
                // exclusive item.
                C_Weapon equipInfo = GameData.Instance.playerInfo.GetWeapon(equipmentConfig.ID);
                if (equipInfo.ItemID > 0)
                {//Equip Belongs To Player
                    bool equippedInPlayer = false;
                    // Scans the player's own equipped weapons for the same ItemID and stops at the
                    // first match.
                    for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
                    {
                        if(GameData.Instance.playerInfo.equippedWeaponList[i].ItemID == equipInfo.ItemID)
                        {
                        //Same equip id
                            equippedInPlayer = true;
                            break;
                        }
                    }

                    // Both owned cases show a plus: yellow when the player is wearing the item,
                    // green when it is free.
                    if(equippedInPlayer)
                    {//Player Equipped
                        plusMark.gameObject.SetActive(true);
                        plusMark.spriteName = "yellowPlus";
                        exclusiveEquipmentStatus = ExclusiveEquipmentStatus.NotYetEquippedButEquippedInPlayer;

                    }
                    else
                    {
                        plusMark.gameObject.SetActive(true);
                        plusMark.spriteName = "greenPlus";
                        exclusiveEquipmentStatus = ExclusiveEquipmentStatus.NotYetEquippedAndNotEquippedInPlayer;
                    }
                }
                else
                {//lack
                    // When the item is not owned, the slot shows a yellow plus, and a click leads
                    // to where the item can be obtained.
                    plusMark.gameObject.SetActive(true);
                    plusMark.spriteName = "yellowPlus";
                    exclusiveEquipmentStatus = ExclusiveEquipmentStatus.LackEquipment;
                }
                shinningBack.SetActive(false);

            }

        }
        else
        {
            lockedMark.gameObject.SetActive(true);
            equipmentRaritySprite.gameObject.SetActive(false);
            equipmentIconSprite.gameObject.SetActive(false);
            equipmentExpectedSprite.gameObject.SetActive(false);
            plusMark.gameObject.SetActive(false);
            shinningBack.SetActive(false);
            exclusiveEquipmentStatus = ExclusiveEquipmentStatus.NotOpen;
        }

    }

    public void OnClick()
    {
        if (exclusiveEquipmentStatus == ExclusiveEquipmentStatus.None)
        {
            return;
        }
        else if (exclusiveEquipmentStatus == ExclusiveEquipmentStatus.NotOpen)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.槽位未解锁),
                 string.Format(LSCManager.GetLS(LSInfo.专属装备槽位尚未解锁_需要随从进阶至紫色后开启_此随从的专属装备是_将专属装备交给出阵随从后_它会如同装备在主角身上一样提供属性_并能够触发套装效果), equipmentNameCache));
        }
        else if (exclusiveEquipmentStatus == ExclusiveEquipmentStatus.LackEquipment)
        {
            // Looks up the item config by the equipment's crackID and wraps it in a C_Item with
            // count 0 for the how-to-get screen.
            RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(baseRetinueCache.ItemID);
            EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(retinueConfig.exclusiveEquipment);
            ItemConfigManager.ItemConfig iConfig = ItemConfigManager.GetItemConfig(equipmentConfig.crackID);
            
            C_Item theItem = new C_Item();
            theItem.ItemID = iConfig.ID;
            theItem.Num = 0;
            theItem.type = 1;
            UIMain.Instance.ShowHowToGetIt(theItem);
        
        }
        else if(exclusiveEquipmentStatus == ExclusiveEquipmentStatus.NotYetEquippedAndNotEquippedInPlayer)
        {
            //Do Up
            SendRetinueMyWeaponOnImpl();
        }
        else if(exclusiveEquipmentStatus == ExclusiveEquipmentStatus.NotYetEquippedButEquippedInPlayer)
        {
            RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(baseRetinueCache.ItemID);
            EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(retinueConfig.exclusiveEquipment);

            // The confirmation names the equipment and the retinue, and the request is sent only
            // if the player accepts.
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), 
                string.Format(LSCManager.GetLS(LSInfo.你正装备着这件装备_你确定要将_交给_吗_在_出阵时_它会如同装备在主角身上一样提供属性和触发套装效果),equipmentConfig.name,retinueConfig.name),
                SendRetinueMyWeaponOnImpl, null);
        }
        else if(exclusiveEquipmentStatus == ExclusiveEquipmentStatus.Equipped)
        {
            // The tips are built from the item ID cached by ApplyInfo, with a count of 1.
            C_Item theItem = new C_Item();
            theItem.ItemID = equipmentIDCache;
            theItem.type = 6;
            theItem.Num = 1;
            UIMain.Instance.theTipsPanel.ShowTips(theItem, TipsFromScreenType.RetinueDetail);
        }
        else
        {
            Debug.LogError("NotExpcted");
        }
    }

    //ActualOperation
    private void SendRetinueMyWeaponOnImpl()
    {
        // The wait panel goes up before sending, so input is held until the server answers. Only
        // the retinue's ItemID is sent.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RetinueMyweaponOn(baseRetinueCache.ItemID);
    }
}
