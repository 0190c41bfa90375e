/*
 * Shows one flash sale offer and handles its purchase. ApplyInfo caches the offer and the page,
 * and Refresh derives the counts and the buy button from that cache. A purchase sets a waiting
 * flag before sending. When the page passes the server's success to every prop, only this one then
 * counts the sale.
 */
using UnityEngine;

/// <summary>
/// One flash-sale offer: the goods, the sale and former price, what the player may still buy and
/// what is left on the server.
/// </summary>
public class TimeLimitSecKillItemProp : UICustomProp
{
    public GeneralItem theGeneralItem;
    public UILabel priceLabel;
    public UILabel originalPriceLabel;
    public UILabel restNumLabel;
    public UILabel serverRestNumLabel;
    public GameObject buyBtn;
    public GameObject soldOutMark;

    C_TLSecKillItem itemCache;
    TimeLimitSecKillActivity theActivity;
    bool waitingForServerConfirmed;

    public void ApplyInfo(C_TLSecKillItem inputItem, TimeLimitSecKillActivity inputActivity)
    {
        itemCache = inputItem;
        theActivity = inputActivity;
        // Clears any pending purchase left from before this offer was bound.
        waitingForServerConfirmed = false;
        theGeneralItem.ApplyInfo(inputItem.item);
        priceLabel.text = inputItem.price.ToString();
        originalPriceLabel.text = inputItem.originalPrice.ToString();
        Refresh();
    }

    void Refresh()
    {
        // With maxNum 3 and currentNum 1, the player may buy 2 more.
        int restNum = itemCache.maxNum - itemCache.currentNum;
        restNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.可购买_次), restNum);
        serverRestNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.全服剩余_个), itemCache.serverRestNum);
        // The buy button shows only while both the player's count and the server's count are above
        // zero; otherwise the sold-out mark takes its place.
        bool canBuy = restNum > 0 && itemCache.serverRestNum > 0;
        buyBtn.SetActive(canBuy);
        soldOutMark.SetActive(!canBuy);
    }

    public void OnBuyBtnClicked()
    {
        if (itemCache.currentNum >= itemCache.maxNum)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.购买次数已用完));
            return;
        }
        if (itemCache.serverRestNum <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.该商品已售完));
            return;
        }
        if (GameData.Instance.playerInfo.Diamond < itemCache.price)
        {
            // The popup is given the shortfall in diamonds.
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(itemCache.price - GameData.Instance.playerInfo.Diamond);
            return;
        }
        waitingForServerConfirmed = true;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACTIVITY_SECKILL_BUY(theActivity.MainID, itemCache.id);
    }

    public void OnServerConfirmed()
    {
        if (!waitingForServerConfirmed)
        {
            return;
        }
        waitingForServerConfirmed = false;
        // The purchase is applied locally, one more bought and one fewer left on the server,
        // without waiting for fresh counts.
        itemCache.currentNum++;
        itemCache.serverRestNum--;
        Refresh();
    }

    public void OnServerFailedConfirmed()
    {
        // A failure changes no counts.
        waitingForServerConfirmed = false;
    }
}
