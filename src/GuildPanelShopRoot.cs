using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild shop: goods paid for with guild currency, some limited in number or needing a guild
/// level.
/// </summary>
public class GuildPanelShopRoot : UICustomPropRoot
{
    public UIScrollView theScrollView;

    C_GuildShop shopCache;

    public void OnEnterUnionShopServerConfirmed(C_GuildShop response)
    {
        shopCache = response;
        theScrollView.ResetPosition();
        Refresh();
    }

    void Refresh()
    {
        CreateProp(shopCache.itemList.Count);
        for (int i = 0; i < shopCache.itemList.Count; i++)
        {
            customPropList[i].GetComponent<GuildShopItemProp>().ApplyInfo(shopCache.itemList[i]);
        }
    }

    public void BuyItem(C_GuildShopItem item)
    {
        if (GameData.Instance.unionDetailCache.unionLevel < item.guildLevel)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.军团_级可购买), item.guildLevel));
            return;
        }
        if (item.remainNum <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.购买次数已用完));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_GUILD_BUYITEM(item.shopType, item.ID);
    }

    /// <summary>
    /// The reply carries the whole shop again, with the new counts.
    /// </summary>
    public void OnBuyGuildItemServerResponse(C_GuildShopBuyResponse response)
    {
        UIMain.Instance.PopUpGetItemPanel(response.reward);
        if (response.itemList != null)
        {
            shopCache.itemList = response.itemList;
        }
        Refresh();
        UIMain.Instance.theGuildPanel.UpdateUnionGold();
    }
}
