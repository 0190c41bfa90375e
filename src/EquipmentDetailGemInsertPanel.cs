/*
 * Popup showing one gem for a weapon's gem slot: its rarity backing, icon, name, owned count and
 * bonus text. The insert button, shown only when requested, enters the server wait panel and sends
 * the cached weapon, slot and gem.
 */
using UnityEngine;

public class EquipmentDetailGemInsertPanel : UIBasePopUpPanel
{
    public UISprite gemSlotBackSprite;
    public UISprite gemSprite;
    public UILabel gemNameLabel;
    public UILabel recentGemNumLabel;
    public UILabel attributeLabel;
    public EquipmentDetailPanel theEquipmentDetailPanel;
    C_Weapon weaponCache;
    int gemSlotIDCache;
    int targetGemIDCache;
    public GameObject insertBtn;
    void PopUp()
    {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void Close()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// The button's visibility is set before the popup animation starts, so it does not change
    /// after the panel appears.
    /// </summary>
    public void PopUp(C_Weapon targetWeapon, int gemSlotId, int targetGemID, bool showInsertBtn)
    {
        insertBtn.SetActive(showInsertBtn);
        PopUp();
        ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(targetGemID);
        // The slot background sprite name is built from the gem's rarity name.
        gemSlotBackSprite.spriteName = "ItemBack_" + HelperTools.GetRarityName(itemConfig.rarity);
        gemSprite.spriteName = itemConfig.icon;
        weaponCache = targetWeapon;
        gemSlotIDCache = gemSlotId;
        targetGemIDCache = targetGemID;
        ItemConfigManager.ItemConfig ic = ItemConfigManager.GetItemConfig(targetGemID);
        gemNameLabel.text = ic.name;
        // Owned count comes from the player's current inventory at popup time and does not refresh
        // while the popup is open.
        recentGemNumLabel.text = GameData.Instance.playerInfo.GetItemNum(itemConfig.ID).ToString();
        attributeLabel.text = itemConfig.itemBonusBattleInfo.GetChineseString();
    }



    public void OnInsertBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        // The slot index is sent plus one, so a slot cached as 0 goes out as 1; the weapon is
        // identified by its ItemID.
        NetSender.instance.SEND_WEAPON_DIMAND_INLAY(weaponCache.ItemID, gemSlotIDCache + 1, targetGemIDCache);
    }

    public void OnCloseBtnClicked()
    {
        Close();
    }
}
