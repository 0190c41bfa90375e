using UnityEngine;

/// <summary>
/// Details of one mystery stone. Opened from an equipment slot it offers upgrade, change and take
/// down; opened from the bag it offers upgrade, break down and, when the bag is filling a slot,
/// setting the stone into it.
/// </summary>
public class MysteryInfoPopUp : UIBasePopUpPanel
{
    /// <summary>
    /// What the button that closed the pop-up asked for, run once the close animation is over.
    /// </summary>
    private System.Action OnCloseAnimationFinishedImpl;

    public GeneralItem theGeneralItem;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel descriptionLabel;

    public GameObject upgradeBtn;
    public GameObject changeBtn;
    public GameObject takeDownBtn;
    public GameObject breakDownBtn;
    public GameObject insertBtn;

    C_MysteryStoneInfo stoneCache;
    C_Weapon weaponCache;
    int slotIDCache = -1;
    bool fromEquipmentDetail;

    public void ApplyInfoFromEquipmentDetail(C_MysteryStoneInfo inputStone, C_Weapon inputWeapon, int inputSlotID)
    {
        stoneCache = inputStone;
        weaponCache = inputWeapon;
        slotIDCache = inputSlotID;
        fromEquipmentDetail = true;
        PopUp();
        Refresh();
    }

    /// <summary>
    /// The slot being filled is the one the bag was opened for.
    /// </summary>
    public void ApplyInfoFromMysteryBag(C_MysteryStoneInfo inputStone, C_Weapon inputWeapon)
    {
        stoneCache = inputStone;
        weaponCache = inputWeapon;
        slotIDCache = UIMain.Instance.theMysteryStoneBagPanel.TargetSlotID;
        fromEquipmentDetail = false;
        PopUp();
        Refresh();
    }

    /// <summary>
    /// Reloads the stone from GameData by its id, so a level change from the server shows.
    /// </summary>
    public void Refresh()
    {
        if (stoneCache == null)
        {
            return;
        }
        stoneCache = GameData.Instance.playerInfo.GetMysteryStoneInfo(stoneCache.id);
        ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(stoneCache.stoneID);
        theGeneralItem.ApplyInfo(new C_Item(stoneCache.stoneID, 1));
        nameLabel.text = itemConfig.name;
        levelLabel.text = "Lv." + stoneCache.level.ToString();
        descriptionLabel.text = itemConfig.description;

        upgradeBtn.SetActive(true);
        changeBtn.SetActive(fromEquipmentDetail);
        takeDownBtn.SetActive(fromEquipmentDetail);
        breakDownBtn.SetActive(!fromEquipmentDetail);
        insertBtn.SetActive(!fromEquipmentDetail && weaponCache != null && slotIDCache >= 0);
    }

    public void OnUpgradeBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendOperateMysteryStone(stoneCache.id, 1, 0, 0);
        UIMain.Instance.RegisterGeneralActionForServerConfirm(Refresh);
    }

    public void OnBreakDownBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnBreakDownBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnBreakDownBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendOperateMysteryStone(stoneCache.id, 2, -1, -1);
        UIMain.Instance.RegisterGeneralActionForServerConfirm(UIMain.Instance.theMysteryStoneBagPanel.Refresh);
    }

    public void OnTakeDownBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnTakeDownBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnTakeDownBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendOperateMysteryStone(stoneCache.id, 5, weaponCache.ItemID, slotIDCache);
        UIMain.Instance.RegisterGeneralActionForServerConfirm(UIMain.Instance.theEquipmentDetailPanel.RefreshScreen);
    }

    /// <summary>
    /// Sets the stone into the slot the bag was opened for, then goes back to the equipment screen
    /// that opened the bag.
    /// </summary>
    public void OnInsertBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnInsertBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnInsertBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendOperateMysteryStone(stoneCache.id, 4, weaponCache.ItemID, slotIDCache);
        UIMain.Instance.RegisterGeneralActionForServerConfirm(UIMain.Instance.ReturnToLastUIState);
    }

    /// <summary>
    /// Opens the bag to pick another stone for this slot; the placeholder brings this pop-up back
    /// when the bag is left.
    /// </summary>
    public void OnChangeBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnChangeBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnChangeBtnClickedImpl()
    {
        UIMain.Instance.RegisterMysteryInfoInTheStateStack();
        UIMain.Instance.FadeToUIState(UIState.MysteryStoneBagState);
        UIMain.Instance.theMysteryStoneBagPanel.ApplyInfo(weaponCache, slotIDCache);
    }

    public void OnCloseBtnClicked()
    {
        OnCloseAnimationFinishedImpl = null;
        PlayCloseAnimation();
    }

    public void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        gameObject.SetActive(false);
        if (OnCloseAnimationFinishedImpl != null)
        {
            System.Action action = OnCloseAnimationFinishedImpl;
            OnCloseAnimationFinishedImpl = null;
            action();
        }
    }
}
