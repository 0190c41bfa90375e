using UnityEngine;

/// <summary>
/// "How to get it" view of the tips pop-up. It shows the item (or the equipment type) and the
/// screens where it can be obtained; a jump leaves a placeholder in the state stack so coming back
/// reopens this view.
/// </summary>
public class TipsPanelHowToGetItPanel : UIBasePopUpPanel
{
    public TipsPanel theTipsPanel;

    public GeneralItem theGeneralItem;
    public UISprite equipmentTypeIcon;
    public UILabel nameLabel;
    public UILabel ownNumLabel;
    public UILabel descriptionLabel;

    C_Item targetItemCache;
    int equipmentTypeCache = -1;
    bool fromDetailPanelCache;

    /// <summary>
    /// For an empty equipment slot: only the slot type is known, so no count is shown.
    /// </summary>
    public void ApplyInfo(int inputEquipmentType)
    {
        targetItemCache = null;
        equipmentTypeCache = inputEquipmentType;
        fromDetailPanelCache = false;
        Show();
        Refresh();
    }

    public void ApplyInfo(C_Item inputItem, bool fromDetailPanel)
    {
        targetItemCache = inputItem;
        equipmentTypeCache = -1;
        fromDetailPanelCache = fromDetailPanel;
        Show();
        Refresh();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Re-reads the owned count, which changes after a sweep or a purchase made from a jump.
    /// </summary>
    public void Refresh()
    {
        if (targetItemCache != null)
        {
            ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(targetItemCache.ItemID);
            theGeneralItem.gameObject.SetActive(true);
            equipmentTypeIcon.gameObject.SetActive(false);
            theGeneralItem.ApplyInfo(targetItemCache);
            nameLabel.text = config.name;
            descriptionLabel.text = config.description;
            ownNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.GetItemNum(targetItemCache.ItemID)));
        }
        else if (equipmentTypeCache >= 0)
        {
            EquipmentSourceConfigManager.EquipmentSourceConfig config = EquipmentSourceConfigManager.GetEquipmentSource(equipmentTypeCache);
            theGeneralItem.gameObject.SetActive(false);
            equipmentTypeIcon.gameObject.SetActive(true);
            equipmentTypeIcon.spriteName = config.equipmentIcon;
            nameLabel.text = string.Empty;
            descriptionLabel.text = string.Empty;
            ownNumLabel.text = string.Empty;
        }
    }

    public void OnCloseBtnClicked()
    {
        theTipsPanel.OnTipsHowToGetItPanelCloseBtnClicked(fromDetailPanelCache);
    }

    public void OnJumpTo_LevelSelectBtnClicked()
    {
        LeaveForJump();
        UIMain.Instance.FadeToLevelSelectState();
    }

    public void OnJumpTo_ShopBtnClicked()
    {
        LeaveForJump();
        UIMain.Instance.FadeToShopPanel();
    }

    /// <summary>
    /// Through the smelt screen, so the package's pick comes back to it to smelt.
    /// </summary>
    public void OnJumpTo_SmeltBtnClicked()
    {
        LeaveForJump();
        UIMain.Instance.FadeToUIState(UIState.SmeltState);
        UIMain.Instance.theSmeltPanel.OnSelectItemBtnClicked();
    }

    void LeaveForJump()
    {
        theTipsPanel.Close();
        UIMain.Instance.RegisterTipsHowToGetInTheStateStack();
    }
}
