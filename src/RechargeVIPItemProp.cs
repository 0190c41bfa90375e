/*
 * Drives one recharge shop entry. ApplyInfo fills the labels and mark sprite from a recharge
 * config and keeps that config. Diamond clicks copy the pay fields from it, so ApplyInfo must run
 * before them; month card clicks set only a fixed ID. Each buy passes through IOSCheckVistor,
 * which either lets BuyGoodsFunc run at once or leaves it to a message box button.
 */
using System;
using UnityEngine;



public class RechargeVIPItemProp : MonoBehaviour
{
    public UISprite diamondIcon;

    public UILabel itemNameLabel;
    public GameObject diamondOnItemName;

    public UILabel itemDescriptionLabel;

    public UILabel effctLabel;

    public UILabel priceLabel;

    public UISprite buyBtn;

    public UISprite markSprite;

    /// <summary>
    /// Pay fields shared by the click handlers and BuyGoodsFunc; month card clicks overwrite only
    /// mPayGoodsID, so the others keep their last stored values.
    /// </summary>
    int mPayGoodsID;
    float mPayGoodsPrice;
    string mPayGoodsName = string.Empty;
    double mVirtualCurrencyAmount;
    RechargeConfigManager.RechargeConfig rechargeItem;



    public void ApplyInfo(RechargeConfigManager.RechargeConfig item, int index)
    {
        rechargeItem = item;
        markSprite.gameObject.SetActive(false);
        // Icon names are 1-based: index 0 gives DiamondIcon1.
        diamondIcon.spriteName = "DiamondIcon" + (index + 1).ToString();
        itemNameLabel.text = item.name;
        // Puts the diamond marker just past the right edge of the rendered name text.
        diamondOnItemName.transform.localPosition = itemNameLabel.transform.localPosition + new Vector3(itemNameLabel.printedSize.x, 0f, 0f);
        priceLabel.text = string.Format(LSCManager.GetLS(LSInfo._元), item.price.ToString()) ;
        // A price not yet in the player's bought list shows the double-reward mark and
        // first-charge text; config text holds line breaks as a literal backslash-n, which is
        // turned into a real newline.
        if (!GameData.Instance.playerInfo.doubleAmountEverBoughtList.Contains(item.price))
        {
            markSprite.gameObject.SetActive(true);
            markSprite.spriteName = "DoubleReward";
            var outT =item.descriptionForFirstCharge ;
            outT = outT.Replace("\\n", "\n");
            itemDescriptionLabel.text = outT ;
        }
        else
        {
            if (item.mark == "最热")
            {
                markSprite.gameObject.SetActive(true);
                markSprite.spriteName = "HOT";
            }

            var outT = item.description;
            outT = outT.Replace("\\n", "\n");
            itemDescriptionLabel.text = outT ;
        }
        // Runs last so it overrides any mark or description chosen above.
        if (GameData.Instance.inAuditionMode)
        {
            markSprite.gameObject.SetActive(false);
            itemDescriptionLabel.text = string.Empty;
        }
    }
    public static long GetTimeStamp()
    {
        return Convert.ToInt64((DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
    }

    public void MonthCardRefresh(long result)
    {
        // A zero result leaves the label as it was. Otherwise the date shown is now plus the gap
        // between result and the current stamp, so a result 259,200,000 ms ahead shows the date
        // three days from today.
        if (result != 0)
        {
            effctLabel.gameObject.SetActive(true);
            long tempResult = result - GetTimeStamp();
            effctLabel.text = string.Format(LSCManager.GetLS(LSInfo.持续至_), DateTime.Now.AddMilliseconds(result - GetTimeStamp()).ToString("yyyy/MM/dd"));
        }
    }
    public void SetMonthCardNormal(string priceInfo)
    {
        priceLabel.text = priceInfo;
        buyBtn.color = Color.white;
        buyBtn.gameObject.GetComponent<Collider>().enabled = true;
    }
    /// <summary>
    /// Greys the button and disables its collider so it takes no clicks; SetMonthCardNormal
    /// reverses both.
    /// </summary>
    void SetMonthCardCantBuy()
    {
        priceLabel.text = "已订阅";
        buyBtn.color = new Color(0.3f, 0.3f, 0.3f);
        buyBtn.gameObject.GetComponent<Collider>().enabled = false;
    }

    public void BuyDiamondClick()
    {
        mPayGoodsID = rechargeItem.id;
        mPayGoodsPrice = rechargeItem.price;
        mPayGoodsName = rechargeItem.name;
        mVirtualCurrencyAmount = rechargeItem.getCryStal;
        if (!IOSCheckVistor())
        {
            return;
        }
        BuyGoodsFunc();
    }
    public void ClaimFirstChargeReward() {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendClaimFirstChargeReward();
    }

    public void BuyMonthCardClick()
    {
        mPayGoodsID = 20001;
        if (!IOSCheckVistor())
        {
            return;
        }
        BuyGoodsFunc();
    }

    public void BuyLuxuryMonthCardClick()
    {
        mPayGoodsID = 20002;
        if (!IOSCheckVistor())
        {
            return;
        }
        BuyGoodsFunc();
    }

    public void BuyLifeLongMonthCardClick()
    {
        mPayGoodsID = 20004;
        if (!IOSCheckVistor())
        {
            return;
        }
        BuyGoodsFunc();
    }

    bool IOSCheckVistor()
    {
        // Returns true to let the caller buy at once; only when THIRD_PARTY_ID is 100 and
        // mAccountType is 1 does it show the bind prompt instead.
        if (GameDefine.THIRD_PARTY_ID != 100)
        {
            return true;
        }
        if (GameMain.mAccountType != 1)
        {
            return true;
        }

		UIMain.Instance.PopUpMessageBox (LSCManager.GetLS (LSInfo.帐号绑定), LSCManager.GetLS (LSInfo.您当前是游客账号_为确保您的权益不受到损害_请尽快绑定账号), LSCManager.GetLS (LSInfo.绑定), LSCManager.GetLS (LSInfo.继续充值), StartBinding, BuyGoodsFunc);

        
		
        // False stops the caller, since the prompt's second button calls BuyGoodsFunc itself.
        return false;
    }

    public void StartBinding()
    {
        UIMain.Instance.theBindingPanel.EnterPanel();
        
    }

    public void BuyGoodsFunc()
    {
        // Chooses by the ten-thousands digit: 20001 gives 2, a 1xxxx ID gives 1, and any other ID
        // starts no payment.
        switch (mPayGoodsID / 10000)
        {
            case 1:
                GameMain.instance.EnterWaitServerPanel();
                GameMain.instance.StartToPay(mPayGoodsID, mPayGoodsPrice, mPayGoodsName, mVirtualCurrencyAmount);
                break;
            case 2:
                GameMain.instance.EnterWaitServerPanel();
                GameMain.instance.StartToPay(mPayGoodsID, mPayGoodsPrice, mPayGoodsName, mVirtualCurrencyAmount);
                break;
            default:
                break;
        }
    }
}
