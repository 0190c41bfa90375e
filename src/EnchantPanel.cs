using UnityEngine;

/// <summary>
/// Enchanting: a chosen equipment's enchant slots, each with its rolled bonus. A slot can be
/// rolled again, or all slots at once.
/// </summary>
public class EnchantPanel : MonoBehaviour
{
    public UISprite equipmentIconSprite;
    public UILabel equipmentNameLabel;
    public GameObject noEquipmentHint;
    public GameObject equipmentRoot;
    public UILabel[] slotLabels = new UILabel[0];
    public GameObject[] slotSelectedMarks = new GameObject[0];

    C_Weapon weaponCache;
    int selectedSlot = 1;

    /// <summary>
    /// Entering the screen shows the equipment picked before, or asks for one.
    /// </summary>
    public void ApplyInfo()
    {
        Refresh();
    }

    public void ApplyInfo(C_Weapon inputWeapon)
    {
        weaponCache = inputWeapon;
        Refresh();
    }

    /// <summary>
    /// Slots are numbered from 1.
    /// </summary>
    public void SelectSlot(int inputSlot)
    {
        selectedSlot = inputSlot;
        Refresh();
    }

    /// <summary>
    /// Re-reads the weapon from GameData, where the enchant replies write.
    /// </summary>
    public void Refresh()
    {
        noEquipmentHint.SetActive(weaponCache == null);
        equipmentRoot.SetActive(weaponCache != null);
        if (weaponCache == null)
        {
            return;
        }
        weaponCache = GameData.Instance.playerInfo.GetWeapon(weaponCache.ItemID);
        EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(weaponCache.ItemID);
        equipmentIconSprite.spriteName = config.ID.ToString();
        equipmentNameLabel.text = HelperTools.AssembleEquimentName(weaponCache.rank, config.name);
        for (int i = 0; i < slotLabels.Length; i++)
        {
            C_WeaponEnchantInfo enchantInfo = weaponCache.GetEnchantInfo(i + 1);
            // A slot whose ID is still -1 has never been enchanted.
            slotLabels[i].text = enchantInfo != null && enchantInfo.ID >= 0 ? enchantInfo.GetChineseString() : LSCManager.GetLS(LSInfo.未解锁);
            slotSelectedMarks[i].SetActive(i + 1 == selectedSlot);
        }
    }

    public void OnSlot1Clicked() { SelectSlot(1); }
    public void OnSlot2Clicked() { SelectSlot(2); }
    public void OnSlot3Clicked() { SelectSlot(3); }
    public void OnSlot4Clicked() { SelectSlot(4); }

    public void OnSelectEquipmentBtnClicked()
    {
        UIMain.Instance.FadeToUIState(UIState.EquipmentListStateForEnchantPanel);
    }

    public void OnEnchantBtnClicked()
    {
        if (weaponCache == null)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.先选择装备));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_WEAPONENCHANT_REFRESH(weaponCache.ItemID, selectedSlot);
    }

    public void OnEnchantAllBtnClicked()
    {
        if (weaponCache == null)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.先选择装备));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_WEAPONENCHANT_ALLREFRESH(weaponCache.ItemID);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
