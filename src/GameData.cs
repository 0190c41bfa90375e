/*
 * Holds the client's in-memory copy of player state behind one static instance, and applies server
 * results and pushes to it. Most Handle_ methods find the affected weapon, retinue, item or boss
 * by ID in playerInfo's lists, overwrite the changed fields, then call
 * playerInfo.CalculateBattleInfo, AttributeChangeManager.SetLandMark and a theSasayakiSystem
 * check, in that order, so stats are recomputed before the landmark and marks read them. Item
 * gains made during a stage collect in newlyGetItemList and are later folded into
 * observedNewlyGetItemList. Chat messages are kept per tab in time order with unread counts, and
 * GetNewBroadCast picks the highest-weight entry from the held broadcasts.
 */
using com.ootii.Messages;
using PMHJCG;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Linq;

public class GameData
{

    #region plain data
    public bool firstChargePanelEverEntered = false;
    public bool HookPanelEverOpened = false;

    public bool NoticeEverShowed = false;

    public int sevenDayTargetRecentDay;
    public int sevenDayTargetTargetDay;
    #endregion
    #region data structure data
    /// <summary>
    /// The handlers below call its CheckAllCWeaponSasayakiMark or CheckAllRetinueSasayakiMark after
    /// weapon or retinue data changes.
    /// </summary>
    public SasayakiSystem theSasayakiSystem = new SasayakiSystem();
    #endregion

    #region Server Data Need Update
    /// <summary>
    /// Root of the player state that nearly every handler reads and mutates. It starts as an empty
    /// object, and the handlers index into its nested lists without null checks, so those lists
    /// must be non-null before the handlers run.
    /// </summary>
    public C_PlayerInfo playerInfo = new C_PlayerInfo();
    public C_UnionDetail unionDetailCache = new C_UnionDetail();
    public List<SkillBossInfo> skillBattleBossInfo;
    /// <summary>
    /// Null until assigned elsewhere; the Handle_SocialFriend methods dereference it directly, so
    /// it must be set before they are called.
    /// </summary>
    public C_Relation Relation;
    public C_PVPResultResponse PVPResult;
    public C_SurvivorWaveInfo survivorWave;
    public C_NormalStageBrief recentNormalStageBrief = new C_NormalStageBrief();
    public C_BossStageBrief recentBossStageBrief = new C_BossStageBrief();
    public C_FunctionUnlock functionUnlock = new C_FunctionUnlock();
    //聊天用
    public List<int> chatUnReadNumList = new List<int>();
    /// <summary>
    /// One inner list per chat tab, indexed by tabId minus one. It is null until the first message
    /// arrives or InitChatList resets it, and Handle_ChatContent grows it on demand.
    /// </summary>
    public List<List<C_ChatContent>> chatContentList = null;
    public C_ReceiveChatContentResponse playerSendChat;
    public bool enterNextStageAfterBossBattle;//进入下一个stage专用
    public bool bossBattleResultIsWin = false;
    public int recentFightingSecretPlaceFloorID;
    public C_EndSecretPlaceResponse endSecretPlaceCache;
    public PlayerBattleInfo enemyArenaOpponentBattleInfo = new PlayerBattleInfo();
    public C_WantedBattleBegin wantedBattleBegin;
    public C_UnionSingleBossInfo unionBossInfo;

    public int preachingBossID;//HOTFIX
    public int preachingBossDifficulty = 0;//HOTFIX
    public int preachingBattleExtraBuffValue;//HOTFIX

    public C_BeliefGoResult goResult;
    #endregion



    #region 临时信息(不需联网更新，需要一定频率自动重置的)
    public List<C_Item> recentFightingSecretPlaceDropItemList = new List<C_Item>();
    /// <summary>
    /// Item gains collected while in the stage scene that have not been merged yet;
    /// CombineNewlyGetItemList moves them into observedNewlyGetItemList and empties this list.
    /// </summary>
    public List<C_Item> newlyGetItemList = new List<C_Item>();
    /// <summary>
    /// Accumulated merged gains; GetNewlyItemNum adds the counts from this list and the pending
    /// list together.
    /// </summary>
    public List<C_Item> observedNewlyGetItemList = new List<C_Item>();
    

    //子线offline 4.24修改
    public double newlyGetGoldNum;
    public double newlyGetExpNum;
    public double goblinClickGoldNum;//不是存档 用于显示哥布林点击产出的

    public int damageLadderEnemyID;

    public int unreadMailNum;
    public int availableAchievement;
    public int availableDailyTaskNum;
    public int availbleSevenDayTargetNum;
    public bool refreshArenaAlert = false;
    public bool refreshSecretAlert = false;
    public bool refreshDamageAlert = false;
    public bool refreshDeathCoinAlert = false; 
    public int agePeakAlert;
    public int agePersonalAlert;
    public int ageServerAlert;
    public int recentAgeID;
    public string recentAgeName;
    public string recentAgeDescription;
    public int recentAgeLeftDay;
    public double recentAgeRate1;
    public double recentAgeRate2;
    public double recentAgeRate3;

    public int guildAffairAlert;
    public int guildAltarAlert;
    public int guildShopAlert;
    public int guildBossAlert;

    public string gameNotice;
    

    public int difficultyID;
    public int bigStageID;

    public int recentFirstDifficultyForDMode;//便于模糊表现
    public int recentOperatingDifficultyForDMode;

    public bool inAuditionMode = false;
    /// <summary>
    /// Recomputed by each GetNewBroadCast call as the number of held broadcasts with a positive
    /// play weight, and zeroed by ClearBroadCast.
    /// </summary>
    public int recentBroadCastPreasure;

    public TLA.C_TLA_Status timeLimitActivityStatus = new TLA.C_TLA_Status();

    #endregion
    #region 客户端记录 已经弹过的商品不再弹
    public List<int> activitySecKillAlreadyAlertIDList = new List<int>();
    public List<int> activityExchangeAlreadyAlertIDList = new List<int>();

    #endregion

    //单例
    private static GameData instance = new GameData();
    /// <summary>
    /// The backing field is created during type initialization, so Instance is never null;
    /// ResetGameData swaps in a new object rather than clearing the current one.
    /// </summary>
    public static GameData Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Replaces the shared object with one that holds field defaults. Code that reads through
    /// Instance afterwards sees the new object, while any reference kept to the old one, including
    /// this, still points at the old data. Chat and broadcast state start empty again because they
    /// are fields of the new object.
    /// </summary>
    public void ResetGameData()
    {
        instance = new GameData();
    }


    #region Handle 被动的信息

    /// <summary>
    /// Stores level and exp as given, replacing the current values rather than adding to them.
    /// </summary>
    public void Handle_Human_Level_Experience_Change( int level, double exp, double increaseEXP)
    {
        playerInfo.Lv = level;
        playerInfo.Exp = exp;
    }

    /// <summary>
    /// The level, rank-up and raise handlers all forward to Handle_Weapon_Change, which treats -1
    /// in any of those fields as unchanged.
    /// </summary>
    public void Handle_WEAPON_LEVEL( C_WeaponChange result)
    {
        Handle_Weapon_Change(result);
    }

    public void Handle_WEAPON_RANKUP( C_WeaponChange result)
    {
        Handle_Weapon_Change(result);
    }

    public void Handle_WEAPON_RAISEUP( C_WeaponChange result)
    {
        Handle_Weapon_Change(result);
    }
    /// <summary>
    /// Zeroes every gem slot of the weapon with this ID in each of the three weapon lists; the
    /// mystery stone fields are not touched. No list stops at its first match, so the change
    /// reaches the weapon object in whichever lists it is held.
    /// </summary>
    public void ClearTargetWeaponInlay(int weaponId)
    {
        for (int i = 0; i < playerInfo.Weapons.Weapons.Count; ++i)
        {
            if (playerInfo.Weapons.Weapons[i].ItemID == weaponId)
            {
                for (int j = 0; j < playerInfo.Weapons.Weapons[i].gemSlotList.Count; ++j)
                {
                    playerInfo.Weapons.Weapons[i].gemSlotList[j] = 0;
                }
            }
        }
        for (int i = 0; i < playerInfo.equippedWeaponList.Count; ++i)
        {
            if (playerInfo.equippedWeaponList[i].ItemID == weaponId)
            {
                for (int j = 0; j < playerInfo.equippedWeaponList[i].gemSlotList.Count; ++j)
                {
                    playerInfo.equippedWeaponList[i].gemSlotList[j] = 0;
                }
            }
        }
        for (int i = 0; i < playerInfo.notEquipppedWeaponList.Count; ++i)
        {
            if (playerInfo.notEquipppedWeaponList[i].ItemID == weaponId)
            {
                for (int j = 0; j < playerInfo.notEquipppedWeaponList[i].gemSlotList.Count; ++j)
                {
                    playerInfo.notEquipppedWeaponList[i].gemSlotList[j] = 0;
                }
            }
        }
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
    }
    /// <summary>
    /// inlayNum selects the slot. 5 and 6 write the two mystery stone fields, and any other value
    /// is a one-based gem slot, so inlayNum 3 writes gemSlotList[2]. Each of the three lists stops
    /// at its first matching weapon.
    /// </summary>
    public void Handle_WEAPON_INLAY_CHANGE( C_WeaponInlayChange result)
    {
        for (int i = 0; i < playerInfo.Weapons.Weapons.Count; ++i)
        {
            if (playerInfo.Weapons.Weapons[i].ItemID == result.weaponID)
            {
                if(result.inlayNum == 5)
                {
                    playerInfo.Weapons.Weapons[i].mysteryStoneID1 = result.itemId;
                }
                else if(result.inlayNum == 6)
                {
                    playerInfo.Weapons.Weapons[i].mysteryStoneID2 = result.itemId;
                }
                else
                {
                    playerInfo.Weapons.Weapons[i].gemSlotList[result.inlayNum - 1] = result.itemId;
                }
                break;
            }
        }
        for (int i = 0; i < playerInfo.equippedWeaponList.Count; ++i)
        {
            if (playerInfo.equippedWeaponList[i].ItemID == result.weaponID)
            {
                if (result.inlayNum == 5)
                {
                    playerInfo.equippedWeaponList[i].mysteryStoneID1 = result.itemId;
                }
                else if (result.inlayNum == 6)
                {
                    playerInfo.equippedWeaponList[i].mysteryStoneID2 = result.itemId;
                }
                else
                {
                    playerInfo.equippedWeaponList[i].gemSlotList[result.inlayNum - 1] = result.itemId;
                }
                break;
            }
        }
        for (int i = 0; i < playerInfo.notEquipppedWeaponList.Count; ++i)
        {
            if (playerInfo.notEquipppedWeaponList[i].ItemID == result.weaponID)
            {
                if (result.inlayNum == 5)
                {
                    playerInfo.notEquipppedWeaponList[i].mysteryStoneID1 = result.itemId;
                }
                else if (result.inlayNum == 6)
                {
                    playerInfo.notEquipppedWeaponList[i].mysteryStoneID2 = result.itemId;
                }
                else
                {
                    playerInfo.notEquipppedWeaponList[i].gemSlotList[result.inlayNum - 1] = result.itemId;
                }
                break;
            }
        }
        // Stats are recomputed before SetLandMark and the mark check, so both see the new slot
        // contents.
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
    }

    
    /// <summary>
    /// Sets Energy to the diamond count from the result, replacing the old value rather than adding
    /// to it.
    /// </summary>
    public void Handle_Diamond_Compose( C_DiamondComposeResult result)
    {
        Debug.LogError("一键镶嵌 Handle_Diamond_Compose result.diamond = " + result.diamond.ToString());
        Instance.playerInfo.Energy = result.diamond;
    }

    /// <summary>
    /// Looks up the weapon only in playerInfo.Weapons.Weapons and stops at the first match. Level,
    /// rank and raise are each written only when not -1. A new ability is copied into the existing
    /// gemAbility object, and a new enchant entry is appended to the list.
    /// </summary>
    void Handle_Weapon_Change( C_WeaponChange result)
    {
        for (int i = 0; i < playerInfo.Weapons.Weapons.Count; ++i)
        {
            if (playerInfo.Weapons.Weapons[i].ItemID == result.weaponID)
            {
                // The popup must be built before LV is overwritten below, because it shows the
                // difference: moving from level 10 to 12 shows +2.
                if (result.level != -1)
                {
                    AttributeChangeManager.PopUpStringLabel("[00FF00]" + LSCManager.GetLS(LSInfo.装备) + LSCManager.GetLS(LSInfo.等级) + "+" + (result.level - playerInfo.Weapons.Weapons[i].LV).ToString(), null);
                }
                if (result.level != -1)
                {
                    playerInfo.Weapons.Weapons[i].LV = result.level;
                }
                if (result.rank != -1)
                {
                    playerInfo.Weapons.Weapons[i].rank = result.rank;
                }
                if (result.raise != -1)
                {
                    playerInfo.Weapons.Weapons[i].raise = result.raise;
                }
                if (result.newWeaponAbility != null)
                {
                    
                    // CopyFrom fills the existing gemAbility object, so the field keeps referring
                    // to the same instance.
                    playerInfo.Weapons.Weapons[i].gemAbility.CopyFrom(result.newWeaponAbility);
                }
                if (result.newEnchantInfo != null)
                {
                    playerInfo.Weapons.Weapons[i].enchantInfoList.Add(result.newEnchantInfo);
                }
                break;
            }
        }
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
    }


    /// <summary>
    /// Stores the rune mana total from the compose result, replacing the previous amount.
    /// </summary>
    public void Handle_Rune_Compose( C_RuneComposeResult result)
    {
        Instance.playerInfo.runeMana = result.runeMana;
    }

    /// <summary>
    /// For each entry in the server list, finds the first retinue with that ID and overwrites its
    /// LV and Exp; IDs the player does not own are skipped. levelUpRetinueList receives the
    /// retinue's relatedFormationID whenever the level differs at all, so going from 4 to 5 adds
    /// one entry. The out list is always created and is empty when no level changed.
    /// </summary>
    public void HandleRetinueExpChange(C_RetinueExpChange retinueExpChange,out List<int> levelUpRetinueList)
    {
        levelUpRetinueList = new List<int>();
        for (int i = 0; i < retinueExpChange.retinueExpInfoList.Count; ++i)
        {
            for (int j = 0; j < Instance.playerInfo.retinueList.Count; ++j)
            {
                if (Instance.playerInfo.retinueList[j].ItemID == retinueExpChange.retinueExpInfoList[i].retinueID)
                {
                    // Compared before the assignment below; after it, the levels would always
                    // match.
                    if (Instance.playerInfo.retinueList[j].LV != retinueExpChange.retinueExpInfoList[i].level)
                    {
                        levelUpRetinueList.Add(Instance.playerInfo.retinueList[j].relatedFormationID);
                    }
                    Instance.playerInfo.retinueList[j].LV = retinueExpChange.retinueExpInfoList[i].level;
                    Instance.playerInfo.retinueList[j].Exp = retinueExpChange.retinueExpInfoList[i].exp;
                    break;
                }
            }
        }
        Instance.playerInfo.CalculateBattleInfo();
    }

    /// <summary>
    /// Writes the four rune holes into slots 0 to 3 of every retinue with the given ID, so
    /// runeInSlotList needs at least four entries.
    /// </summary>
    public void Handle_Retinue_InLayOneKey( C_RetinueInLayOneKey result)
    {
        for (int i = 0; i < Instance.playerInfo.retinueList.Count; ++i)
        {
            if (Instance.playerInfo.retinueList[i].ItemID == result.id)
            {
                Instance.playerInfo.retinueList[i].runeInSlotList[0] = result.runeHole0;
                Instance.playerInfo.retinueList[i].runeInSlotList[1] = result.runeHole1;
                Instance.playerInfo.retinueList[i].runeInSlotList[2] = result.runeHole2;
                Instance.playerInfo.retinueList[i].runeInSlotList[3] = result.runeHole3;
            }
        }
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
    }
    

    /// <summary>
    /// Stores the new reborn count and recomputes stats. It then queues a single-line notice with
    /// the restored stamina amount before setting the landmark and re-checking both the weapon and
    /// the retinue marks.
    /// </summary>
    public void Handle_HUMAN_REBORN(int inputRebornTimes,int recoverStaminaAmount)
    {
        Debug.LogError("gamedata Handle_HUMAN_REBORN inputRebornTimes = " + inputRebornTimes.ToString());
        Instance.playerInfo.rebornTimes = inputRebornTimes;
        playerInfo.CalculateBattleInfo();
        AttributeChangeSingleLine attributeChange = new AttributeChangeSingleLine(LSCManager.GetLS(LSInfo.体力恢复) + recoverStaminaAmount.ToString());
        AttributeChangeManager.attributeChangeSingleLineQueue.Enqueue(attributeChange);

        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);

        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
    }
    
    #endregion

    /// <summary>
    /// num is the new total held, not a delta. The gain is new minus old, so holding 3 and
    /// receiving 5 gives changeNum 2. An item not yet held is added only if its config exists (ID
    /// not -1), and changeNum is then num. A held item whose total drops to 0 or below is removed.
    /// In the stage scene, positive gains are summed per item into newlyGetItemList and the stage
    /// alert marks are refreshed.
    /// </summary>
    public void Handle_ITEM_NUM_CHANGE(int itemID, int num)
    {
        

        bool getNewItem = false;
        double changeNum = 0;
        int changeIndex = -1;

        ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(itemID);
        // If the ID appears more than once, each entry is set to num and changeIndex ends on the
        // last one.
        for (int j = 0; j < playerInfo.Items.Items.Count; ++j)
        {
            
            if (playerInfo.Items.Items[j].ItemID == itemID)
            {
                changeNum = num - playerInfo.Items.Items[j].Num;
                playerInfo.Items.Items[j].Num = num;
                getNewItem = true;
                changeIndex = j;
            }
        }
        if (!getNewItem)
        {
            if (itemConfig.ID != -1)
            {
                playerInfo.Items.Items.Add(new C_Item { ItemID = itemID, Num = num, type = itemConfig.itemType });
                changeNum = num;
            }
        }
        else if (num <= 0)
        {
            // The index recorded above is used, so only the last matching entry is removed.
            playerInfo.Items.Items.RemoveAt(changeIndex);
        }

        // Gains made outside the stage scene still update the item list but are not collected for
        // display.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {
            if (changeNum > 0)
            {
                bool combined = false;

                for (int i = 0; i < newlyGetItemList.Count; ++i)
                {
                    if (newlyGetItemList[i].ItemID == itemID)
                    {
                        newlyGetItemList[i].Num += changeNum;
                        combined = true;
                    }
                }
                if (!combined)
                {
                    C_Item newItem = new C_Item();
                    newItem.ItemID = itemID;
                    newItem.Num = changeNum;
                    newItem.type = itemConfig.itemType;
                    newlyGetItemList.Add(newItem);
                }
            }
            BattleManager.Instance.UpdateSingleAlertMarks();
        }
        // Two specific IDs and two item types decide which mark check runs. Only one branch runs,
        // so the ID checks take precedence over the type checks.
        if (itemID == 50001)
        {
            Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
        }
        else if (itemID == 50003)
        {
            Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        }
        else if (itemConfig.itemType == 3)
        {
            Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
        }
        else if (itemConfig.itemType == 4)
        {
            Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        }
    }

    /// <summary>
    /// Returns the total count of pending and merged gains regardless of item ID; for example, 2
    /// pending and 5 merged give 7.
    /// </summary>
    public double GetNewlyItemNum()
    {
        double num = 0;
        for (int i = 0; i < Instance.newlyGetItemList.Count; ++i)
        {
            num += Instance.newlyGetItemList[i].Num;
        }
        for (int i = 0; i < Instance.observedNewlyGetItemList.Count; ++i)
        {
            num += Instance.observedNewlyGetItemList[i].Num;
        }
        return num;
    }


    /// <summary>
    /// Merges pending gains into observedNewlyGetItemList by ItemID, adding the count onto a
    /// matching entry or appending the pending object itself when none matches, then empties the
    /// pending list. Because an unmatched item is moved by reference, the observed list holds that
    /// same C_Item afterwards.
    /// </summary>
    public void CombineNewlyGetItemList()
    {
        Debug.LogError("GameDate CombineNewlyGetItemList called");
        for (int i = 0; i < newlyGetItemList.Count; ++i)
        {
            bool combined = false;
            for (int j = 0; j < observedNewlyGetItemList.Count; ++j)
            {
                if (newlyGetItemList[i].ItemID == observedNewlyGetItemList[j].ItemID)
                {
                    observedNewlyGetItemList[j].Num += newlyGetItemList[i].Num;
                    combined = true;
                }
            }
            if (!combined)
            {
                observedNewlyGetItemList.Add(newlyGetItemList[i]);

            }
        }
        newlyGetItemList.Clear();
    }


    #region 以下为通用方法，用于处理简单的数据请求

    /// <summary>
    /// Marks the weapon unequipped and puts the same object into both the full weapon list and the
    /// unequipped list, so edits made through either list are seen through both.
    /// </summary>
    public void Handle_WEAPON_ADD( C_Weapon weapon)
    {
        weapon.Equipped = false;
        playerInfo.Weapons.Weapons.Add(weapon);
        playerInfo.notEquipppedWeaponList.Add(weapon);
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
    }

    /// <summary>
    /// Moves the weapon with this ID from the unequipped list to the equipped list, after
    /// unequipping the weapon currently held in the same equipmentType slot. If the ID is not in
    /// the unequipped list, equipWeapon stays a new default C_Weapon and nothing is added.
    /// </summary>
    public void Handle_WEAPON_EQUIP( int weaponID)
    {
        C_Weapon equipWeapon = new C_Weapon();
        int findIndex = -1;
        for (int i = 0; i < playerInfo.notEquipppedWeaponList.Count; ++i)
        {
            if (playerInfo.notEquipppedWeaponList[i].ItemID == weaponID)
            {
                findIndex = i;
                equipWeapon = playerInfo.notEquipppedWeaponList[i];
                equipWeapon.Equipped = true;
            }
        }
        // Only the first same-type weapon is unequipped. This search runs before the Add below, so
        // it cannot find the weapon being equipped.
        for (int i = 0; i < playerInfo.equippedWeaponList.Count; ++i)
        {
            if (playerInfo.equippedWeaponList[i].equipmentType == equipWeapon.equipmentType)
            {
                // The nested call recomputes stats, the landmark and the marks on its own, so an
                // equip that replaces a weapon runs those steps twice.
                Handle_WEAPON_UNEQUIP(playerInfo.equippedWeaponList[i].ItemID);
                break;
            }
        }
        if (findIndex != -1)
        {
            playerInfo.equippedWeaponList.Add(equipWeapon);
            playerInfo.notEquipppedWeaponList.RemoveAt(findIndex);
        }

        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        EquipmentConfigManger.UpdateEquipmentENnum();
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
    }

    /// <summary>
    /// Moves the weapon with this ID from the equipped list to the unequipped list and sets
    /// Equipped to false. An unknown ID leaves both lists as they were but still recomputes stats
    /// and marks.
    /// </summary>
    public void Handle_WEAPON_UNEQUIP( int weaponID)
    {
        C_Weapon unEquipWeapon = new C_Weapon();
        int findIndex = -1;
        for (int i = 0; i < playerInfo.equippedWeaponList.Count; ++i)
        {
            if (playerInfo.equippedWeaponList[i].ItemID == weaponID)
            {
                findIndex = i;
                unEquipWeapon = playerInfo.equippedWeaponList[i];
                unEquipWeapon.Equipped = false;
            }
        }
        if (findIndex != -1)
        {
            playerInfo.notEquipppedWeaponList.Add(unEquipWeapon);
            playerInfo.equippedWeaponList.RemoveAt(findIndex);
        }
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        EquipmentConfigManger.UpdateEquipmentENnum();
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
    }

    /// <summary>
    /// Writes the four returned gems into slots 0 to 3 of the matching weapon, checking every entry
    /// of both the unequipped and the equipped lists.
    /// </summary>
    public void Handle_Weapon_InLay_OneKey( C_WeaponInlayOneKeyResponse response)
    {
        for (int i = 0; i < playerInfo.notEquipppedWeaponList.Count; ++i)
        {
            if (playerInfo.notEquipppedWeaponList[i].ItemID == response.weaponID)
            {
                playerInfo.notEquipppedWeaponList[i].gemSlotList[0] = response.inlay1;
                playerInfo.notEquipppedWeaponList[i].gemSlotList[1] = response.inlay2;
                playerInfo.notEquipppedWeaponList[i].gemSlotList[2] = response.inlay3;
                playerInfo.notEquipppedWeaponList[i].gemSlotList[3] = response.inlay4;
            }
        }
        for (int i = 0; i < playerInfo.equippedWeaponList.Count; ++i)
        {
            if (playerInfo.equippedWeaponList[i].ItemID == response.weaponID)
            {
                playerInfo.equippedWeaponList[i].gemSlotList[0] = response.inlay1;
                playerInfo.equippedWeaponList[i].gemSlotList[1] = response.inlay2;
                playerInfo.equippedWeaponList[i].gemSlotList[2] = response.inlay3;
                playerInfo.equippedWeaponList[i].gemSlotList[3] = response.inlay4;
            }
        }
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
    }

    /// <summary>
    /// Replaces the stage detail list with a new list holding the result's entries, so earlier
    /// details are dropped rather than merged.
    /// </summary>
    public void Handle_Stage_Complete( C_StageComplete result)
    {

        recentNormalStageBrief.normalStageDetailList = new List<C_NormalStageDetail>();
        recentNormalStageBrief.normalStageDetailList.AddRange(result.detailList);
    }

    public void Handle_BossStageResult( C_StageBossBattleResult proto)
    {
        //这个函数leave stage的情况下会被两次调用 分别在challenge boss之后的那一下和share boss之后的那一下
        C_NormalStageOpenInfo newOpenStageInfo = new C_NormalStageOpenInfo();
        // Builds the next opened stage from the result, with process and bossFighted starting at
        // 0.
        newOpenStageInfo.rankID = proto.nextRankID;
        newOpenStageInfo.bigStageId = proto.nextBigStageID;
        newOpenStageInfo.smallStageId = proto.nextSmallStageID;
        newOpenStageInfo.process = 0;
        newOpenStageInfo.bossFighted = 0;

        newOpenStageInfo.longID = HelperTools.CalculateNormalStageOpenInfoLongID(proto.nextRankID, proto.nextBigStageID, proto.nextSmallStageID);
        // The opened stage only moves forward. The new record is stored only when its combined
        // longID is greater than the current one, so a repeated or older result keeps the existing
        // detail.
        if (instance.playerInfo.normalStageInfo.opendStageDetail.longID < newOpenStageInfo.longID)
        {
            instance.playerInfo.normalStageInfo.opendStageDetail = newOpenStageInfo;
        }
        else
        {
            Debug.LogWarning("GameData Handle_BossStageResult called an old stage was opened again ==> donnot need to overwrite openedStageDetail");
        }
    }

    /// <summary>
    /// Adds a new retinue built from the composed ID, then refreshes stats, the landmark, the
    /// retinue marks and the main-UI alerts.
    /// </summary>
    public void Handle_RetinueCompose( C_RetinueComposeResponse result)
    {
        instance.playerInfo.retinueList.Add(new C_Retinue(result.id));
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        UIMain.Instance.UpdateAlerts();
    }
    /// <summary>
    /// Sets every rune slot of the retinue with this ID to -1. Only the change's id is read, and no
    /// stats are recomputed.
    /// </summary>
    public void ClearRetinueRuneInLay(C_RetinueChange result)
    {
        for (int i = 0; i < instance.playerInfo.retinueList.Count; ++i)
        {
            if (instance.playerInfo.retinueList[i].ItemID == result.id)
            {
                for (int j = 0; j < instance.playerInfo.retinueList[i].runeInSlotList.Count; ++j)
                {
                    instance.playerInfo.retinueList[i].runeInSlotList[j] = -1;
                }
            }
        }
    }
    /// <summary>
    /// Applies the change to the first retinue with the ID. The level popup appears only on an
    /// increase and is built before ApplyRetinueChange, so the difference uses the old level: going
    /// from 7 to 9 shows +2. Alerts are updated only when UIMain.Instance exists.
    /// </summary>
    public void Handle_RetinueChange( C_RetinueChange result)
    {
        for (int i = 0; i < Instance.playerInfo.retinueList.Count; ++i)
        {
            if (Instance.playerInfo.retinueList[i].ItemID == result.id)
            {
                if (result.level > Instance.playerInfo.retinueList[i].LV)
                {
                    AttributeChangeManager.PopUpStringLabel("[00FF00]" + LSCManager.GetLS(LSInfo.随从) + LSCManager.GetLS(LSInfo.等级) + "+" + (result.level - Instance.playerInfo.retinueList[i].LV).ToString(), null);
                }
                Instance.playerInfo.retinueList[i].ApplyRetinueChange(result);
                break;
            }
        }
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        if(UIMain.Instance != null)
        {
            UIMain.Instance.UpdateAlerts();
        }
        
    }

    /// <summary>
    /// runesHole is used directly as a zero-based index into runeInSlotList, unlike the one-based
    /// weapon inlayNum.
    /// </summary>
    public void Handle_Retinue_RuneInLay( C_RetinueRunesInLay result)
    {
        for (int i = 0; i < Instance.playerInfo.retinueList.Count; ++i)
        {
            if (Instance.playerInfo.retinueList[i].ItemID == result.id)
            {
                Instance.playerInfo.retinueList[i].runeInSlotList[result.runesHole] = result.runesID;
                break;
            }
        }
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        RetinueConfigManger.UpdateRetinueENnum();
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        UIMain.Instance.UpdateAlerts();
    }

    /// <summary>
    /// Assigns result.id to the formation matching formatioin and secondID to the one matching
    /// secondFormation in a single pass. If both formation IDs are equal, the second assignment
    /// wins. RefreshRetinueAttendBattleState runs before stats are recomputed.
    /// </summary>
    public void Handle_RetinueInBattleResult( C_RetinueInBattleResponse result)
    {
        for (int i = 0; i < instance.playerInfo.retinueFormationList.Count; ++i)
        {
            if (instance.playerInfo.retinueFormationList[i].formationID == result.formatioin)
            {
                instance.playerInfo.retinueFormationList[i].retinueID = result.id;
            }
            if (instance.playerInfo.retinueFormationList[i].formationID == result.secondFormation)
            {
                instance.playerInfo.retinueFormationList[i].retinueID = result.secondID;
            }
        }
        instance.playerInfo.RefreshRetinueAttendBattleState();
        playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        RetinueConfigManger.UpdateRetinueENnum();
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        UIMain.Instance.UpdateAlerts();
    }

    /// <summary>
    /// Replaces maxBattlePower with the server value, even if the new value is lower.
    /// </summary>
    public void Handle_AchievementPowerChange( long newBattlePower)
    {
        Instance.playerInfo.maxBattlePower = newBattlePower;
    }

    /// <summary>
    /// Removes only the first pending request from this player; the friends list is not changed
    /// here.
    /// </summary>
    public void Handle_SocialFriendAccept( int playerID)
    {
        for (int i = 0; i < Relation.beFriendRequests.players.Count; ++i)
        {
            C_BriefPlayer player = Relation.beFriendRequests.players[i];
            if (player.id == playerID)
            {
                Relation.beFriendRequests.players.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Same removal as accepting: the first pending request with this player ID is dropped.
    /// </summary>
    public void Handle_SocialFriendReject( int playerID)
    {
        for (int i = 0; i < Relation.beFriendRequests.players.Count; ++i)
        {
            C_BriefPlayer player = Relation.beFriendRequests.players[i];
            if (player.id == playerID)
            {
                Relation.beFriendRequests.players.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Appends without looking for an existing entry with the same ID.
    /// </summary>
    public void Handle_SocialFriendAdd( C_BriefPlayer player)
    {
        Relation.friends.players.Add(player);
    }

    /// <summary>
    /// Removes only the first friend with this ID.
    /// </summary>
    public void Handle_SocialFriendDelete( int playerID)
    {
        for (int i = 0; i < Relation.friends.players.Count; ++i)
        {
            C_BriefPlayer player = Relation.friends.players[i];
            if (player.id == playerID)
            {
                Relation.friends.players.RemoveAt(i);

                break;
            }
        }
    }

    public void Handle_SocialFriendGetReq( C_BriefPlayer player)
    {
        Relation.beFriendRequests.players.Add(player);
    }

    /// <summary>
    /// Takes the server's list object itself as the new wanted list.
    /// </summary>
    public void Handle_RefreshWantedList( C_RefreshWanted result)
    {
        playerInfo.wantedInfo.wantedList = result.wantedList;
    }
    public void Handle_BossInfoChange( C_BossListChange result)
    {
        // Case 1 appends the received boss object. Case 2 copies five fields onto the existing
        // entry with the same instanceID, so references to that entry see the update. Case 3 drops
        // entries with that instanceID. Any other changeType does nothing.
        switch (result.changeType)//1new 2change 3remove
        {
            case 1:
                playerInfo.wantedInfo.shareList.Add(result.BossInfo);
                break;
            case 2:
                if (playerInfo == null) return;
                for (int i = 0; i < playerInfo.wantedInfo.shareList.Count; ++i)
                {
                    C_WantedBoss wantedBoss = playerInfo.wantedInfo.shareList[i];
                    if (wantedBoss.instanceID == result.BossInfo.instanceID)
                    {
                        wantedBoss.curHp = result.BossInfo.curHp;
                        wantedBoss.isAttack = result.BossInfo.isAttack;
                        wantedBoss.killerID = result.BossInfo.killerID;
                        wantedBoss.killerName = result.BossInfo.killerName;
                        wantedBoss.isShare = result.BossInfo.isShare;
                        break;
                    }
                }
                break;
            case 3:
                for (int i = 0; i < playerInfo.wantedInfo.shareList.Count; ++i)
                {
                    C_WantedBoss wantedBoss = playerInfo.wantedInfo.shareList[i];
                    if (wantedBoss.instanceID == result.BossInfo.instanceID)
                    {
                        playerInfo.wantedInfo.shareList.RemoveAt(i);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Removes the first shared boss whose instanceID matches, logging each compared pair on the
    /// way.
    /// </summary>
    public void Handle_BossOpreate( C_BossOperate result)
    {
        for (int i = 0; i < playerInfo.wantedInfo.shareList.Count; ++i)
        {
            C_WantedBoss wantedBoss = playerInfo.wantedInfo.shareList[i];
            Debug.Log(wantedBoss.instanceID + "  " + result.instanceID);
            if (wantedBoss.instanceID == result.instanceID)
            {
                playerInfo.wantedInfo.shareList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Keeps the battle start for later reads; when this player is the finder, the personal wanted
    /// list is cleared.
    /// </summary>
    public void Handle_BeginWantedBoss( C_WantedBattleBegin result)
    {
        wantedBattleBegin = result;
        if (result.bossInfo.finderID == playerInfo.ID)
        {
            playerInfo.wantedInfo.wantedList.Clear();
        }
    }

    /// <summary>
    /// Always stores the kill count; the shared boss entry is removed only when the reported HP is
    /// exactly 0.
    /// </summary>
    public void Handle_EndWantedBoss( C_WantedBattleEnd result)
    {
        playerInfo.wantedInfo.killNum = result.killNum;
        if (result.bossCurHp == 0)
        {
            for (int i = 0; i < playerInfo.wantedInfo.shareList.Count; ++i)
            {
                C_WantedBoss wantedBoss = playerInfo.wantedInfo.shareList[i];
                if (wantedBoss.instanceID == result.instanceID)
                {
                    playerInfo.wantedInfo.shareList.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Records the reward ID as already claimed, without checking for a duplicate.
    /// </summary>
    public void Handle_WantedDamageReward( C_WantedDamageReward result)
    {
        playerInfo.wantedInfo.alreadyGotList.Add(result.reward.id);
    }

    /// <summary>
    /// Overwrites diamondTimes with the given count.
    /// </summary>
    public void Handle_WantedChallengeTimes( int times)
    {
        playerInfo.wantedInfo.diamondTimes = times;
    }

    #endregion






    #region 聊天

    /// <summary>
    /// Resets the chat store and replays every message through Handle_ChatContent, so sorting, the
    /// 30-message cap and unread counting apply to the initial list too. Unread counts are not
    /// reset here, so they rise by one for each replayed message that is not shown.
    /// </summary>
    public void InitChatList(List<C_ReceiveChatContentResponse> chatList)
    {
        chatContentList = null;
        foreach (C_ReceiveChatContentResponse chat in chatList)
        {
            Handle_ChatContent(chat);
        }
    }
    public void Handle_ChatContent( C_ReceiveChatContentResponse result)
    {
        // tabId is one-based and must be at least 1; tab 3 stores into chatContentList[2].
        int chatIndex = result.tabId;
        C_ChatContent chatContent = new C_ChatContent();
        chatContent.playerName = result.playerName;
        chatContent.content = result.content;
        chatContent.sendTime = result.sendTime;
        chatContent.playerId = result.playerId;
        if(chatContentList == null)
        {
            chatContentList = new List<List<C_ChatContent>>();
        }
        // Grows the outer list with empty tabs up to tabId, so a first message for tab 3 creates
        // tabs 1 to 3.
        while(chatContentList.Count<chatIndex)
        {
            chatContentList.Add(new List<C_ChatContent>());
        }

        // Keeps each tab sorted by ascending sendTime. A message with the same time as existing
        // ones goes after them because the comparison is strict. If no later message is found, the
        // loop ends with insertIndex equal to Count and the message is appended below.
        int insertIndex = 0;
        for (; insertIndex < chatContentList[chatIndex - 1].Count; ++insertIndex)
        {
            if (chatContent.sendTime < chatContentList[chatIndex - 1][insertIndex].sendTime)
            {
                chatContentList[chatIndex - 1].Insert(insertIndex, chatContent);
                break;
            }
        }
        if (insertIndex >= chatContentList[chatIndex - 1].Count)
        {
            chatContentList[chatIndex - 1].Add(chatContent);
        }

        // Caps each tab at 30 by dropping the oldest message at index 0; each call adds one
        // message, so one removal is enough.
        if(chatContentList[chatIndex - 1].Count > 30)
        {
            chatContentList[chatIndex - 1].RemoveAt(0);
        }

        if (UIMain.Instance != null)
        {
            ChatPanel chatPanel = UIMain.Instance.theChatPanel;
            // currentChatType is zero-based while tabId is one-based, hence the +1. When the open
            // panel shows this tab, it refreshes instead of counting the message as unread.
            if (chatPanel != null && chatPanel.gameObject.activeSelf && ((int)chatPanel.currentChatType + 1 == chatIndex))
            {
                chatPanel.ApplyInfo();
            }
            else
            {
                // The unread list is grown like the content list, then the count for this tab goes
                // up by one.
                while (chatUnReadNumList.Count < chatIndex)
                {
                    chatUnReadNumList.Add(0);
                }
                List<int> temp = chatUnReadNumList;
                int index = chatIndex - 1;
                ++temp[index];
            }
            // The alert marks are refreshed only in the main scene.
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
            {
                if(chatPanel != null)
                {
                    chatPanel.UpdateSingleAlertMark();
                }
                
                UIMain.Instance.UpdateAlerts();
            }
        }
        else
        {
            // Without a main UI, every message counts as unread.
            while (chatUnReadNumList.Count < chatIndex)
            {
                chatUnReadNumList.Add(0);
            }
            List<int> temp = chatUnReadNumList;
            int index = chatIndex - 1;
            ++temp[index];
        }
    }
    /// <summary>
    /// Sums the unread counts across all tabs.
    /// </summary>
    public int GetAllUnReadChatNum()
    {
        int allNum = 0;
        foreach(int num in chatUnReadNumList)
        {
            allNum += num;
        }
        return allNum;
    }



    #endregion

    #region BrodCast
    /// <summary>
    /// Broadcasts that can be played; ReceiveBroadCastInfo replaces the contents and
    /// Handle_Broadcast_Add appends to them.
    /// </summary>
    List<C_Broadcast> broadCastList = new List<C_Broadcast>();
    /// <summary>
    /// IDs passed to Handle_Broadcast_Remove; ClearBroadCast empties it.
    /// </summary>
    List<int> broadCastRemoveIDList = new List<int>();
    /// <summary>
    /// Replaces the held broadcasts with the full set from the server message.
    /// </summary>
    public void ReceiveBroadCastInfo(C_WorldBroadcast inputBroadCast)
    {
        broadCastList.Clear();
        broadCastList.AddRange(inputBroadCast.Broadcasts);
    }
    /// <summary>
    /// Adds the broadcast only when no held entry has the same BroadcastID, so a repeated push
    /// keeps the existing object and any play time recorded on it.
    /// </summary>
    public void Handle_Broadcast_Add(C_Broadcast inputBroadCast)
    {
        bool has = false;
        for (int i = 0; i < broadCastList.Count; ++i)
        {
            if (broadCastList[i].BroadcastID == inputBroadCast.BroadcastID)
            {
                has = true;
            }
        }
        if (!has)
        {
            broadCastList.Add(inputBroadCast);
        }
    }

    /// <summary>
    /// Records the ID and drops any held broadcast with that ID, so GetNewBroadCast no longer picks
    /// it.
    /// </summary>
    public void Handle_Broadcast_Remove(int inputBroadcastId)
    {
        broadCastRemoveIDList.Add(inputBroadcastId);
        broadCastList.RemoveAll(b => b.BroadcastID == inputBroadcastId);
    }

    /// <summary>
    /// Empties both lists and resets the pressure counter.
    /// </summary>
    public void ClearBroadCast()
    {
        broadCastList.Clear();
        broadCastRemoveIDList.Clear();
        recentBroadCastPreasure = 0;
    }

    /// <summary>
    /// Scores every held broadcast with GetPlayWeight at the current local time and returns the one
    /// with the highest weight. It returns null when the list is empty or no weight is above 0.
    /// </summary>
    public C_Broadcast GetNewBroadCast()
    {
        recentBroadCastPreasure = 0;
        if (broadCastList.Count == 0)
        {
            return null;
        }
        long maxWeight = 0;
        int findIndex = -1;
        long curTimeMS = GameTimeManager.instance.Local_MS;
        for (int i = 0; i < broadCastList.Count; ++i)
        {
            long weight = broadCastList[i].GetPlayWeight(curTimeMS);
            if(weight>0)
            {
                ++recentBroadCastPreasure;
            }
            // The strict comparison keeps the earliest entry on ties: weights 4, 7, 7 select index
            // 1.
            if (weight > maxWeight)
            {
                maxWeight = weight;
                findIndex = i;
            }
        }
        if (findIndex > -1)
        {
            C_Broadcast findResult = broadCastList[findIndex];
            // The time is recorded on the returned object, which stays in the list for later
            // calls.
            findResult.RecoradPlayTime(curTimeMS);
            return findResult;
        }
        return null;
    }
    #endregion


}
