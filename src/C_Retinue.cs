/*
 * State of one retinue: item ID, level, experience, rank, raise, formation link, four rune slots,
 * rune-derived ability, set info, god-hood info and two UI flags. It is built either with neutral
 * defaults or from RetinueConfigManger's config for an item ID. After that it is kept current by
 * Copy, which overwrites it from another retinue, and by ApplyRetinueChange, which merges a
 * C_RetinueChange into it.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_Retinue
{
    /// <summary>
    /// Field initializers run before this body, so runeInSlotList already exists and receives four
    /// 0 entries. ItemID and relatedFormationID start at -1 rather than 0.
    /// </summary>
    public C_Retinue()
    {
        this.ItemID  = -1;
        LV           = 1;
        Exp          = 0;
        rank         = 1;
        raise        = 1;
        relatedFormationID = -1;
       
        for(int i = 0;i < 4;i++)
        {
            runeInSlotList.Add(0);
        }
    }

    /// <summary>
    /// Reads start level, start raise, hero type and set info from the config for inputItemID,
    /// while rank always starts at 1. retinueSetInfoList is replaced with a new list holding the
    /// config's entries, so adding or removing entries later does not change the config's list.
    /// </summary>
    public C_Retinue(int inputItemID)
    {
        RetinueConfigManger.RetinueConfig tempRetinueConfig = RetinueConfigManger.GetRetinueConfig(inputItemID);
        ItemID                                        = inputItemID;
        LV                                            = tempRetinueConfig.startLevel;
        Exp                                           = 0;
        rank                                          = 1;
        raise                                         = tempRetinueConfig.startRaise;
        relatedFormationID                            = -1;
        for(int i = 0;i < 4;i++)
        {
            runeInSlotList.Add(0);
        }
        retinueType                                   = tempRetinueConfig.heroType;
        retinueSetInfoList                            = new List<RetinueConfigManger.RetinueSetInfo>();
        retinueSetInfoList.AddRange(tempRetinueConfig.retinueSetInfoList);
    }

    /// <summary>
    /// True when either haveRuneToInsert or canRaise is set; this class never sets those flags
    /// itself.
    /// </summary>
    public bool needToShowWarningMark
    {
        get
        {
            if(haveRuneToInsert||canRaise)
            {
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Overwrites this retinue in place. Both lists are cleared and refilled, so their instances
    /// are kept, and runeAbility receives field copies. specialWeaponID, specialRetinueID, the two
    /// UI flags, godHoodsInfo and isSpecialRetinueInOtherRetinue are not copied and keep their
    /// current values.
    /// </summary>
    public void Copy(C_Retinue target)
    {
        ItemID                                        = target.ItemID;
        LV                                            = target.LV;
        Exp                                           = target.Exp;
        rank                                          = target.rank;
        raise                                         = target.raise;
        relatedFormationID                            = target.relatedFormationID;
        runeInSlotList.Clear();
        runeInSlotList.AddRange(target.runeInSlotList);
        retinueType                                   = target.retinueType;
        retinueSetInfoList.Clear();
        retinueSetInfoList.AddRange(target.retinueSetInfoList);
        runeAbility.CopyFrom(target.runeAbility);
    }

    /// <summary>
    /// Only positive values are applied, so 0 means unchanged. For example, level 0 with raise 3
    /// leaves LV as it is and sets raise to 3. A null newRuneAbility keeps runeAbility, and Exp is
    /// never touched here.
    /// </summary>
    public void ApplyRetinueChange(C_RetinueChange change)
    {
        if(change.level > 0)
        {
            LV                                     = change.level;
        }

        if(change.raise > 0)
        {
            raise                                  = change.raise;
        }

        if(change.rank > 0)
        {
            rank                                   = change.rank;
        }
        
        if(change.newRuneAbility!=null)
        {
            runeAbility.CopyFrom(change.newRuneAbility);
        }
        
    }

    public override string ToString()
    {
        return "itemID = " + ItemID.ToString() + " Lv = " + LV.ToString()+" EXP = " + Exp.ToString() + " relatedFormationID = " + relatedFormationID.ToString() + " rank = " + rank.ToString() + " raise = " + raise.ToString() + " retinueType = " + retinueType.ToString();
    }
    
    public int                                 ItemID;

    public int                                 LV;

    public double                                  Exp;
    
    public int                                 rank;

    public int                                 raise;

    public int                                 relatedFormationID;

    public int                                 specialWeaponID;

    public int                                 specialRetinueID;

    public int                                 retinueType;

    public List<int>                           runeInSlotList=new List<int>();

    public C_WeaponAbility                     runeAbility=new C_WeaponAbility();

    public bool                                haveRuneToInsert;

    public bool                                canRaise;

    public List<RetinueConfigManger.RetinueSetInfo> retinueSetInfoList=new List<RetinueConfigManger.RetinueSetInfo>();

    public C_GodHoodsInfo                      godHoodsInfo=new C_GodHoodsInfo();


    public bool                                isSpecialRetinueInOtherRetinue;
}
