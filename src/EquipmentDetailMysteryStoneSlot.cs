/*
 * One of two mystery stone sockets on the equipment detail screen. ApplyInfo picks a locked, empty
 * or filled state from the weapon's rank and the given stone ID. It caches the weapon, the
 * looked-up stone info and that state, and toggles the matching markers. OnClick uses the cached
 * values to show an unlock message, open the stone bag targeted at this weapon and slot, or show
 * tips for the inserted stone. slotID 5 or 6 selects both the rank needed to unlock and the
 * message shown.
 */
using UnityEngine;

public class EquipmentDetailMysteryStoneSlot : MonoBehaviour 
{
    public int slotID;
    public UISprite mysteryStoneInsertedIcon;
    public UISprite rarityBack;
    public GameObject lockMark;
    public GameObject noMStoneMark;
    public UISprite plusIcon;
    public GameObject shinningBack;

    /// <summary>
    /// This stays null while the slot is locked or empty. OnClick relies on that to choose between
    /// opening the bag and showing tips.
    /// </summary>
    C_MysteryStoneInfo relatedMysteryStoneInfoCache;
    C_Weapon weaponCache;
    MysteryStoneSlotStatus state;


    enum MysteryStoneSlotStatus
    {
        NotOpen,
        NotEquipped,
        Equipped
    }

    /// <summary>
    /// This only shows the lock mark. It changes neither the cached state nor the other markers.
    /// </summary>
    public void SetToLock()
    {
        lockMark.SetActive(true);
    }

    public void ApplyInfo(int inputMysteryStoneID, C_Weapon inputWeapon)
    {
        weaponCache = inputWeapon;
        // The unlock rank defaults to 11, and only slot 6 raises it to 16. For example, a rank 12
        // weapon has slot 5 open and slot 6 locked. Any other slotID uses 11.
        int enoughRank = 11;
        if (slotID == 5)
        {
            enoughRank = 11;
        }
        else if (slotID == 6)
        {
            enoughRank = 16;
        }

        if (inputWeapon.rank < enoughRank)
        {
            //显示未开启标记
            mysteryStoneInsertedIcon.gameObject.SetActive(false);
            rarityBack.gameObject.SetActive(false);
            relatedMysteryStoneInfoCache = null;
            lockMark.SetActive(true);
            noMStoneMark.SetActive(false);
            plusIcon.gameObject.SetActive(false);
            shinningBack.SetActive(false);

            state = MysteryStoneSlotStatus.NotOpen;
        }
        else if (inputMysteryStoneID <= 0)
        {
            mysteryStoneInsertedIcon.gameObject.SetActive(false);
            rarityBack.gameObject.SetActive(false);
            relatedMysteryStoneInfoCache = null;
            lockMark.SetActive(false);
            shinningBack.SetActive(false);

            // The nested scan checks whether the player owns any stone that is installed on no
            // weapon, comparing against both stone IDs of every weapon. It stops at the first
            // spare found.
            bool hasNoStillalledSpare = false;
            for (int i = 0; i < GameData.Instance.playerInfo.mysteryStoneInfoList.Count; ++i)
            {
                bool isStillInstalled = false;
                for (int j = 0; j < GameData.Instance.playerInfo.Weapons.Weapons.Count; ++j)
                {
                    if (GameData.Instance.playerInfo.mysteryStoneInfoList[i].id == GameData.Instance.playerInfo.Weapons.Weapons[j].mysteryStoneID1
                        || GameData.Instance.playerInfo.mysteryStoneInfoList[i].id == GameData.Instance.playerInfo.Weapons.Weapons[j].mysteryStoneID2)
                    {
                        isStillInstalled = true;
                        break;
                    }
                }
                if (!isStillInstalled)
                {
                    hasNoStillalledSpare = true;
                    break;
                }
            }

            // A green plus means a spare, uninstalled stone exists. A yellow plus means every
            // owned stone already sits on some weapon; for example, owning two stones that are
            // both installed gives yellow. Owning no stones at all shows the no-stone mark
            // instead.
            if (GameData.Instance.playerInfo.mysteryStoneInfoList.Count > 0)
            {
                if (hasNoStillalledSpare)
                {
                    noMStoneMark.SetActive(false);
                    plusIcon.gameObject.SetActive(true);
                    plusIcon.spriteName = "greenPlus";
                }
                else
                {
                    noMStoneMark.SetActive(false);
                    plusIcon.gameObject.SetActive(true);
                    plusIcon.spriteName = "yellowPlus";
                }
            }
            else
            {
                noMStoneMark.SetActive(true);
                plusIcon.gameObject.SetActive(false);
            }

            state = MysteryStoneSlotStatus.NotEquipped;
        }
        else
        {
            //显示镶嵌情况
            mysteryStoneInsertedIcon.gameObject.SetActive(true);
            rarityBack.gameObject.SetActive(true);
            // The installed ID is resolved to player stone info, and that info's stoneID selects
            // the item config used for the icon and rarity.
            relatedMysteryStoneInfoCache = GameData.Instance.playerInfo.GetMysteryStoneInfo(inputMysteryStoneID);
            lockMark.SetActive(false);
            noMStoneMark.SetActive(false);
            plusIcon.gameObject.SetActive(false);

            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(relatedMysteryStoneInfoCache.stoneID);
            mysteryStoneInsertedIcon.spriteName = itemConfig.icon;
            // The frame sprite name is the prefix plus the helper's rarity name.
            rarityBack.spriteName = "MysteryStoneSlotBack_" + HelperTools.GetRarityName(itemConfig.rarity);
            // Rarity 9 or above shows the shining backdrop. Unlike the gem slot, no rarity tint is
            // applied here.
            if (itemConfig.rarity >= 9)
            {
                shinningBack.SetActive(true);
            }
            else
            {
                shinningBack.SetActive(false);
            }
            state = MysteryStoneSlotStatus.Equipped;
        }
    }

    public void OnClick()
    {
        if (state == MysteryStoneSlotStatus.NotOpen)
        {
            // A locked slot whose slotID is neither 5 nor 6 shows no message.
            if (slotID == 5)
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.槽位未解锁),LSCManager.GetLS(LSInfo.该秘石槽位未解锁_需要装备进阶至紫色后开启));
            }else if (slotID == 6)
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.槽位未解锁),LSCManager.GetLS(LSInfo.该秘石槽位未解锁_需要装备进阶至橙色后开启));
            }
        }
        else
        {
            // The empty and filled states are distinguished only by whether stone info was cached
            // in ApplyInfo.
            if (relatedMysteryStoneInfoCache == null)
            {
                //无镶嵌情况打开秘石列表
                UIMain.Instance.FadeToUIState(UIState.MysteryStoneBagState);
                // The bag receives the weapon and slot, so a stone chosen there knows where to go.
                UIMain.Instance.theMysteryStoneBagPanel.ApplyInfo(weaponCache, slotID);
            }
            else
            {
                UIMain.Instance.ShowTipsForMysteryStone(relatedMysteryStoneInfoCache, weaponCache, slotID, TipsFromScreenType.MysteryStoneFromEquipmentDetail);
            }
        }
    }
}
