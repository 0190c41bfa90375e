/*
 * Fills one guild shop row from a C_GuildShopItem and forwards a buy click to the shop page with
 * the cached item.
 */
using UnityEngine;

/// <summary>
/// One offer of the guild shop: the goods, the price, how many are left and the guild level it
/// needs.
/// </summary>
public class GuildShopItemProp : UICustomProp
{
    public GeneralItem rewardItem;
    public GeneralItem costItem;
    public UILabel remainNumLabel;
    public UILabel needGuildLevelLabel;
    public GameObject buyBtn;
    public GameObject soldOutMark;

    C_GuildShopItem itemCache;

    public void ApplyInfo(C_GuildShopItem inputItem)
    {
        itemCache = inputItem;
        rewardItem.ApplyInfo(inputItem.reward);
        // Only the first cost entry is shown; a null or empty cost list hides the cost item.
        if (inputItem.cost != null && inputItem.cost.Count > 0)
        {
            costItem.ApplyInfo(inputItem.cost[0]);
        }
        else
        {
            costItem.Hide();
        }
        remainNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.军团剩余_件), inputItem.remainNum);
        needGuildLevelLabel.text = string.Format(LSCManager.GetLS(LSInfo.军团_级可购买), inputItem.guildLevel);
        // The level requirement shows only while the cached guild level is below it; for example
        // level 3 against a guildLevel of 5 shows it.
        needGuildLevelLabel.gameObject.SetActive(GameData.Instance.unionDetailCache.unionLevel < inputItem.guildLevel);
        // A remaining count of zero or less swaps the buy button for the sold-out mark.
        buyBtn.SetActive(inputItem.remainNum > 0);
        soldOutMark.SetActive(inputItem.remainNum <= 0);
    }

    public void OnBuyBtnClicked()
    {
        // Reaches the shop page through the global UI path, not through a reference held by this
        // row.
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildShopRoot.BuyItem(itemCache);
    }
}
