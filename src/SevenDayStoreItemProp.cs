using UnityEngine;

/// <summary>
/// One offer of a seven-day store: the goods, the discounted and former diamond price, and how
/// many are left.
/// </summary>
public class SevenDayStoreItemProp : UICustomProp
{
    public GeneralItem theGeneralItem;
    public UILabel priceLabel;
    public UILabel originalPriceLabel;
    public UILabel restNumLabel;
    public GameObject buyBtn;
    public GameObject soldOutMark;

    C_SevenDaysStoreItem itemCache;

    public void ApplyInfo(C_SevenDaysStoreItem inputItem)
    {
        itemCache = inputItem;
        theGeneralItem.ApplyInfo(inputItem.item);
        priceLabel.text = inputItem.price.ToString();
        originalPriceLabel.text = inputItem.originalPrice.ToString();
        int restNum = inputItem.maxNum - inputItem.currentNum;
        restNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.可购买_次), restNum);
        buyBtn.SetActive(restNum > 0);
        soldOutMark.SetActive(restNum <= 0);
    }

    public void OnBuyBtnClicked()
    {
        UIMain.Instance.theSevenDayTargetPanel.OnBuyStoreItem(itemCache);
    }
}
