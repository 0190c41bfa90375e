/*
 * Store listing data. C_Store holds a store type with its card bags and items. C_StoreItem and
 * C_StoreCardBag each describe one offer, with prices, purchase limits, refresh type, status, icon
 * and sort priority. C_BuyCardBagResult reports a card bag purchase together with a list of card
 * IDs. Only C_Store's two lists and ShowCards are created by constructors.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_Store
{
    public C_Store()
    {
        CardBags                                      = new List<C_StoreCardBag>();
        Items                                         = new List<C_StoreItem>();
    }

    public int                                 StoreType;

    public List<C_StoreCardBag>                CardBags;

    public List<C_StoreItem>                   Items;
}

/// <summary>
/// Has no constructor, so every field takes its default: 0 for the numbers and null for Name, Desc,
/// SalesInfo, IconName and IconBorder.
/// </summary>
public class C_StoreItem
{
    public int                                 ItemID;

    public string                              Name;

    public string                              Desc;

    public int                                 BuyNumLeft;

    public long                                BuyTimeLeft;

    public int                                 RefreshType;

    public int                                 Price;

    public int                                 OriginalPrice;

    public int                                 MultiBuyNum;

    public int                                 MultiBuyPrice;

    public string                              SalesInfo;

    public int                                 Status;

    public string                              IconName;

    public string                              IconBorder;

    public int                                 BgID;

    public int                                 BuyNumTotal;

    public int                                 priority;
}

/// <summary>
/// Unlike C_StoreItem, pricing here is split into a consume item ID, a diamond price and a
/// multi-draw price. ShowCards lists card IDs and is created empty.
/// </summary>
public class C_StoreCardBag
{
    public C_StoreCardBag()
    {
        ShowCards                                     = new List<int>();
    }

    public int                                 CardBagID;
            
    public string                              Name;
            
    public string                              Desc;
            
    public int                                 BuyNumLeft;
                
    public long                                BuyTimeLeft;
                
    public int                                 RefreshType;
            
    public int                                 ConsumeItemID;
            
    public int                                 DiamondPrice;
            
    public int                                 MultiDrawNum;
            
    public int                                 MultiDrawPrice;

    public string                              SalesInfo;

    public int                                 Status;

    public int                                 IconType;

    public string                              IconName;

    public string                              IconBorder;

    public int                                 BgID;

    public int                                 BuyNumTotal;

    public int                                 priority;

    public List<int>                           ShowCards;
}

public class C_BuyCardBagResult
{
    public C_BuyCardBagResult()
    {
    }

    public int                                 result;

    public int                                 productID;

    public int                                 buyNumLeft;

    /// <summary>
    /// Left null by the constructor, so readers must check it before use.
    /// </summary>
    public List<int>                           cardIDList;
}
