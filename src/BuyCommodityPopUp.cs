using UnityEngine;

/// <summary>
/// Asks how many of a commodity to buy with diamonds. It works in the main screen and in battle;
/// in battle the battle stays paused while it is open.
/// </summary>
public class BuyCommodityPopUp : UIBasePopUpPanel
{
    /// <summary>
    /// What the button that closed the pop-up asked for, run once the close animation is over.
    /// </summary>
    private System.Action OnCloseAnimationFinishedImpl;

    public GeneralItem theGeneralItem;
    public UILabel nameLabel;
    public UILabel descriptionLabel;
    public UILabel quantityLabel;
    public UILabel ownNumLabel;

    C_Item commodityCache;
    int quantity;

    /// <summary>
    /// The item's Num is the amount offered at first; the buttons change it in steps of one.
    /// </summary>
    public void PopUp(C_Item inputCommodity)
    {
        commodityCache = inputCommodity;
        quantity = (int)inputCommodity.Num;
        if (quantity < 1)
        {
            quantity = 1;
        }
        gameObject.SetActive(true);
        PlayPopUpAnimation();

        ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(inputCommodity.ItemID);
        theGeneralItem.ApplyInfo(inputCommodity);
        nameLabel.text = config.name;
        descriptionLabel.text = config.description;
        ownNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.GetItemNum(inputCommodity.ItemID)));
        UpdateQuantityLabel();
    }

    void UpdateQuantityLabel()
    {
        quantityLabel.text = quantity.ToString();
    }

    public void OnAddBtnClicked()
    {
        quantity++;
        UpdateQuantityLabel();
    }

    public void OnMinusBtnClicked()
    {
        if (quantity > 1)
        {
            quantity--;
            UpdateQuantityLabel();
        }
    }

    public void OnConfirmBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnConfirmBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnConfirmBtnClickedImpl()
    {
        gameObject.SetActive(false);
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            UIMain.Instance.BuyCommodity(commodityCache.ItemID, quantity);
        }
        else
        {
            // The pop-up's pause is handed over to the purchase, whose reply resumes the battle.
            BattleManager.Instance.Resume(BattleManager.PopUpPause);
            BattleManager.Instance.Pause(PanelIndex.DiamondBuyPanel);
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.DiamondBuyCommodity(commodityCache.ItemID, quantity);
        }
    }

    public void OnCloseBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnCloseBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnCloseBtnClickedImpl()
    {
        gameObject.SetActive(false);
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {
            BattleManager.Instance.Resume(BattleManager.PopUpPause);
        }
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        if (OnCloseAnimationFinishedImpl != null)
        {
            System.Action action = OnCloseAnimationFinishedImpl;
            OnCloseAnimationFinishedImpl = null;
            action();
        }
    }
}
