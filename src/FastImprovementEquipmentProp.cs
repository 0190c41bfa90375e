using UnityEngine;

/// <summary>
/// One equipment row in the battle quick-upgrade tab: level, the gold for the next level and the
/// strengthen buttons. The first strengthen click reveals the button that levels up as far as the
/// gold and the player level allow.
/// </summary>
public class FastImprovementEquipmentProp : MonoBehaviour
{
    public UISprite equipmentIconSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel costGoldLabel;
    public GameObject strengthenBtn;
    public GameObject fastUpgradeBtn;

    C_Weapon weaponCache;
    FastImprovementHUD theHUD;
    int fastLevelUpTimesCache;

    public void ApplyInfo(C_Weapon inputWeapon, FastImprovementHUD inputHUD)
    {
        weaponCache = inputWeapon;
        theHUD = inputHUD;
        fastUpgradeBtn.SetActive(false);
        ApplyWeapon();
    }

    /// <summary>
    /// Only the change for this row's weapon is applied; the gold shown is recomputed for every
    /// row, since any strengthen spends gold.
    /// </summary>
    public void Refresh(C_WeaponChange change)
    {
        if (change.weaponID == weaponCache.ItemID && change.level > 0)
        {
            weaponCache.LV = change.level;
        }
        ApplyWeapon();
    }

    void ApplyWeapon()
    {
        EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(weaponCache.ItemID);
        equipmentIconSprite.spriteName = config.ID.ToString();
        nameLabel.text = HelperTools.AssembleEquimentName(weaponCache.rank, config.name);
        levelLabel.text = "Lv." + weaponCache.LV.ToString();
        costGoldLabel.text = HelperTools.TranslateDoubleToGString(EquipmentConfigManger.GetEquipmentLevelGoldCost(weaponCache.LV));

        // Levels are counted one by one while the summed cost stays within the gold held.
        double totalCost = 0;
        fastLevelUpTimesCache = 0;
        for (int i = weaponCache.LV; i < GameData.Instance.playerInfo.Lv; i++)
        {
            totalCost += EquipmentConfigManger.GetEquipmentLevelGoldCost(i);
            if (totalCost > GameData.Instance.playerInfo.Gold)
            {
                break;
            }
            fastLevelUpTimesCache++;
        }
    }

    public void OnStrengthenBtnClicked()
    {
        if (!CanStrengthen())
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_WEAPON_STRENGTHEN(weaponCache.ItemID, 1);
        theHUD.RegisterEquipmentFastImprovementClick(weaponCache.ItemID, this);
    }

    public void OnFastUpgradeBtnClicked()
    {
        if (!CanStrengthen())
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_WEAPON_STRENGTHEN(weaponCache.ItemID, fastLevelUpTimesCache);
    }

    bool CanStrengthen()
    {
        if (weaponCache.LV >= GameData.Instance.playerInfo.Lv)
        {
            AttributeChangeManager.PopUpStringLabel("[FF0000]" + LSCManager.GetLS(LSInfo.已经强化到最高等级) + "," + LSCManager.GetLS(LSInfo.提升玩家等级以提高上限) + "[-]", levelLabel.gameObject);
            return false;
        }
        if (fastLevelUpTimesCache <= 0)
        {
            AttributeChangeManager.PopUpStringLabel("[FF0000]" + LSCManager.GetLS(LSInfo.金币不足_无法强化) + "[-]", costGoldLabel.gameObject);
            return false;
        }
        return true;
    }

    public void ShowFastUpgradeBtn()
    {
        fastUpgradeBtn.SetActive(true);
    }
}
