/*
 * Shared reply data types, chiefly C_FunctionUnlock, which tracks which numbered game features are
 * open. Its constructor creates one locked entry per ID. AddNewFunctionUnlocked flips matching
 * entries to open, at login or on a new unlock. targetFunctionIDIsUnlocked answers queries in
 * three steps: it checks the server block list, then the function version required by
 * UnlockConfigManager, then the entry's own flag. The other classes are plain field holders for
 * login, rebirth items and hang-up bag replies.
 */
using System.Collections.Generic;

public class C_StringString
{
    public string stringValue1;
    public string stringValue2;
}

public class C_LogInUserInfo
{
    public string session;
    public string userInfoJson;//返回给登陆响应中的玩家数据json
}

public class C_RebirthItem
{
    public int rebirthType;//12圣药 13魔药
    public int id;
}

//挂机背包

public class C_HangUpBagReceive
{
    public int result;
    public List<C_Item> itemList;
    public double gold;
    public double exp;
}

public class C_HangUpItemNumChange
{
    public List<C_Item> itemList;
}

#region functionUnlock

public class C_FunctionUnlock
{
    /// <summary>
    /// Feature IDs here run from 1 to 59, so each one has an entry from the constructor, which
    /// covers 1 through 99.
    /// </summary>
    public const int HangUpFunction = 1;
    public const int EquipmentRaiseUp = 2;
    public const int EquipmentRankUp = 3;
    public const int RetinueRaiseUp = 4;
    public const int RetinueRankUp = 5;
    public const int Tournament = 6;
    public const int SecretPlace = 7;
    public const int DamageLadder = 8;
    public const int Goblin = 9;
    public const int BossFight = 10;

    public const int MainRetinueSlot1 = 11;
    public const int MainRetinueSlot2 = 12;
    public const int MainRetinueSlot3 = 13;
    public const int MainRetinueSlot4 = 14;
    public const int MainRetinueSlot5 = 15;
    public const int AuxRetinueSlot1 = 16;
    public const int AuxRetinueSlot2 = 17;
    public const int AuxRetinueSlot3 = 18;
    public const int AuxRetinueSlot4 = 19;
    public const int AuxRetinueSlot5 = 20;

    public const int SecretShop = 21;

    public const int Mining = 22;
    public const int BlackSmith = 23;
    public const int Talent = 24;
    public const int Reborn = 25;
    public const int BlackMarket = 26;
    public const int CaveExploring = 27;
    public const int FixSoulByRiver = 28;

    public const int FastImprovementEquipment = 29;
    public const int FastImprovementRecentGot = 30;
    public const int FastImprovementRetinue = 31;
    public const int FastImprovementMainMenu = 32;

    public const int EncounterBlueMonster = 33;
    public const int EncounterGoldMonster = 34;

    public const int DropRune = 35;
    public const int DropGem = 36;
    public const int DailyTask = 37;
    public const int EncounterSpecial = 38;

    public const int ShopTypeTwoBagFree = 39;

    public const int GrandSecret = 40;

    public const int GambleStone = 41;

    public const int WantedBoss = 42;

    public const int Wish = 43;

    public const int Enchant = 44;

    public const int Survivor = 45;

    public const int Skill = 46;

    public const int Guild = 47;

    public const int GambleStoneRefine = 48;

    public const int Rule = 49;

    public const int BackYardMine = 50;
    public const int CliffMountainMine = 51;
    public const int Alchemy = 52;
    public const int Preaching = 53;
    public const int Deity = 54;

    public const int AdvancedTalent = 55;

    public const int TalentTab = 56;
    public const int HuiYin = 57;
    public const int DeathMode = 58;
    public const int SoulTransfer = 59;

    /// <summary>
    /// After construction this holds one entry per ID in ascending order; lookups scan it linearly
    /// by functionID rather than by index.
    /// </summary>
    public List<C_FunctionUnlockItem> functionUnlockItemList = new List<C_FunctionUnlockItem>();

    //已经屏蔽功能的ID集合
    public List<int> extraServerForbiddenFunctionList = new List<int>();

    public C_FunctionUnlock()
    {
        // Creates 99 locked entries for IDs 1 to 99. An ID outside that range has no entry, so
        // queries on it return false and unlock calls on it do nothing.
        for (int i = 1; i < 100; i++)
        {
            functionUnlockItemList.Add(new C_FunctionUnlockItem(i, false));
        }
    }

    /// <summary>
    /// 查询功能是否解锁
    /// </summary>
    /// <param name="targetFunctionID"></param>
    /// <returns></returns>
	public bool targetFunctionIDIsUnlocked(int targetFunctionID)
    {
        for (int i = 0; i < this.functionUnlockItemList.Count; i++)
        {
            if (this.functionUnlockItemList[i].functionID == targetFunctionID)
            {
                // The server block list overrides everything: a blocked feature reads as locked
                // even if its entry is flagged, and the config lookup is skipped.
                if (this.targetFunctionIDIsForbiddenByServer(targetFunctionID))
                {
                    return false;
                }
                UnlockConfigManager.UnlockConfig unlockItem = UnlockConfigManager.GetUnlockConfig(targetFunctionID);
                // Both conditions must hold. For example, a client function version of 3 against a
                // functionVersionNeeded of 4 stays locked even when isUnlocked is true.
                return FunctionVersionManager.Instance.FunctionVersion >= unlockItem.functionVersionNeeded &&
                    this.functionUnlockItemList[i].isUnlocked;
            }
        }
        // Reached only when no entry carries the requested ID.
        return false;
    }

    /// <summary>
    /// 查询功能是否被后台屏蔽
    /// </summary>
    /// <param name="targetFunctionID"></param>
    /// <returns></returns>
    public bool targetFunctionIDIsForbiddenByServer(int targetFunctionID)
    {
        return this.extraServerForbiddenFunctionList.Contains(targetFunctionID);
    }

    /// <summary>
    /// 调用时机：1 登陆 2 新解锁功能
    /// </summary>
    /// <param name="targetFunctionID"></param>
    public void AddNewFunctionUnlocked(int targetFunctionID)
    {
        // Scans every entry instead of stopping at the first match, so each entry with this ID is
        // set. Calling it again for an already open ID changes nothing.
        for (int i = 0; i < this.functionUnlockItemList.Count; i++)
        {
            if (this.functionUnlockItemList[i].functionID == targetFunctionID)
            {
                this.functionUnlockItemList[i].isUnlocked = true;
            }
        }
    }
}

public class C_FunctionUnlockItem
{
    public int functionID;
    public bool isUnlocked;

    /// <summary>
    /// Used by the constructor above; the parameterless constructor leaves functionID at 0 and
    /// isUnlocked false.
    /// </summary>
    public C_FunctionUnlockItem(int inputFunctionID, bool inputIsUnlocked)
    {
        this.functionID = inputFunctionID;
        this.isUnlocked = inputIsUnlocked;
    }

    public C_FunctionUnlockItem() { }
}
#endregion
