/*
 * Shows one drawn reward and forwards clicks on full retinues or equipment (types 6 and 7) to
 * whichever reward root filled it. Each ApplyInfo overload stores its own root and clears the
 * other, so OnClick calls at most one root. Other types ignore clicks here.
 */
using UnityEngine;

public class ShopRewardItem : MonoBehaviour
{
    public GeneralItem theGeneralItem;

    public GameObject theEffect;

    public bool isEntireRetinueOrEquipment = false;

    public C_DrawCardReward drawCardRewardCache;

    public C_Item itemCache;

    private ShopRewardRoot theShopRewardRootCache;

    private TimeLimitAwesomeHeroDrawCardRewardRoot theActivityDrawCardRootCache;

    public void ApplyInfo(C_DrawCardReward inputDrawCardReward, ShopRewardRoot inputShopRewardRoot)
    {
        // Displays the reward's crack-version item, while the type check below reads the reward's
        // own type.
        theGeneralItem.ApplyInfo(inputDrawCardReward.GetCItemCrackVersion());

        bool isEntireRetinueOrEquipment = inputDrawCardReward.type == 6 || inputDrawCardReward.type == 7;
        theEffect.SetActive(isEntireRetinueOrEquipment);
        // Full cards switch off the general item's own click handling, leaving clicks to OnClick
        // here.
        theGeneralItem.skipOnClick = isEntireRetinueOrEquipment;
        this.isEntireRetinueOrEquipment = isEntireRetinueOrEquipment;
        this.drawCardRewardCache = inputDrawCardReward;
        theShopRewardRootCache = inputShopRewardRoot;

        theActivityDrawCardRootCache = null;
    }

    public void ApplyInfo(C_Item inputItem, TimeLimitAwesomeHeroDrawCardRewardRoot inputDrawCardRewardRoot)
    {
        theGeneralItem.ApplyInfo(inputItem);

        bool isEntireRetinueOrEquipment = inputItem.type == 6 || inputItem.type == 7;
        theEffect.SetActive(isEntireRetinueOrEquipment);
        theGeneralItem.skipOnClick = isEntireRetinueOrEquipment;

        this.isEntireRetinueOrEquipment = isEntireRetinueOrEquipment;
        this.itemCache = inputItem;

        // Clearing the shop root means a later OnClick goes only to the activity root.
        theShopRewardRootCache = null;

        theActivityDrawCardRootCache = inputDrawCardRewardRoot;
    }

    public void OnClick()
    {
        if (isEntireRetinueOrEquipment)
        {
            if (theShopRewardRootCache != null)
            {
                theShopRewardRootCache.OnEntireCardRewardItemClicked(drawCardRewardCache);
            }

            if (theActivityDrawCardRootCache != null)
            {
                theActivityDrawCardRootCache.OnEntireCardRewardItemClicked(itemCache);
            }
        }
    }
}
