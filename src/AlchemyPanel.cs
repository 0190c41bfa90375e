/*
 * Lets the player pick an equipment, choose one of the offered formulas, and request alchemy, a
 * break, or a new batch of formulas. Two caches are kept: the formula info from the server and the
 * chosen weapon. Every entry point stores into one of them and then calls Refresh. Refresh redraws
 * the equipment from the latest GameData copy and marks the formula slots. Each button shows the
 * wait panel before it sends its request.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Alchemy: a red-rank equipment is treated with one of the offered formulas, which raises its
/// alchemy attributes; the break raises their cap. The formulas can be renewed for diamonds, or
/// free once the timer has run.
/// </summary>
public class AlchemyPanel : MonoBehaviour
{
    public UISprite equipmentIconSprite;
    public UILabel equipmentNameLabel;
    public GameObject noEquipmentHint;
    public GameObject equipmentRoot;
    public UILabel attributeLabel;
    public UILabel breakRankLabel;
    public UISprite[] formulaSprites = new UISprite[0];
    public GameObject[] formulaSelectedMarks = new GameObject[0];
    public SelfUpdateTimeLabel nextFreeTimeLabel;

    /// <summary>
    /// Null until the first ApplyInfo. While null, Refresh draws no formulas and the alchemy button
    /// does nothing.
    /// </summary>
    C_AlchemyInfo infoCache;
    /// <summary>
    /// Only its ItemID is relied on, because Refresh swaps it for the current GameData copy.
    /// </summary>
    C_Weapon weaponCache;
    /// <summary>
    /// An index into formulaList. It is reset to 0 whenever a new list arrives.
    /// </summary>
    int selectedFormulaIndex;

    public void ApplyInfo(C_AlchemyInfo inputInfo)
    {
        infoCache = inputInfo;
        selectedFormulaIndex = 0;
        Refresh();
    }

    public void ApplyEquipmentInfo(C_Weapon inputWeapon)
    {
        weaponCache = inputWeapon;
        Refresh();
    }

    /// <summary>
    /// The formula just used is replaced by the new one in the same place.
    /// </summary>
    public void UpdateFormula(C_AlchemyFormula newFormula)
    {
        // If there is no info or the index is past the list, the replacement is skipped, but the
        // panel is still redrawn.
        if (infoCache != null && selectedFormulaIndex < infoCache.formulaList.Count)
        {
            infoCache.formulaList[selectedFormulaIndex] = newFormula;
        }
        Refresh();
    }

    /// <summary>
    /// Treated like ApplyInfo: the new batch replaces the old one and the selection goes back to
    /// the first slot.
    /// </summary>
    public void RefreshRecipe(C_AlchemyInfo inputInfo)
    {
        infoCache = inputInfo;
        selectedFormulaIndex = 0;
        Refresh();
    }

    /// <summary>
    /// Re-reads the weapon from GameData, where the alchemy replies write.
    /// </summary>
    public void Refresh()
    {
        noEquipmentHint.SetActive(weaponCache == null);
        equipmentRoot.SetActive(weaponCache != null);
        if (weaponCache != null)
        {
            // Looked up again by ItemID so the attributes and break rank reflect the latest
            // replies, not the copy that was picked.
            weaponCache = GameData.Instance.playerInfo.GetWeapon(weaponCache.ItemID);
            EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(weaponCache.ItemID);
            equipmentIconSprite.spriteName = config.ID.ToString();
            equipmentNameLabel.text = HelperTools.AssembleEquimentName(weaponCache.rank, config.name);
            C_AlchemyAttribute attribute = weaponCache.alchemyAttribute;
            attributeLabel.text =
                LSCManager.GetLS(LSInfo.生命) + "+" + attribute.HP + "\n" +
                LSCManager.GetLS(LSInfo.攻击) + "+" + attribute.damageATK + "\n" +
                LSCManager.GetLS(LSInfo.防御) + "+" + attribute.damageReduction + "\n" +
                LSCManager.GetLS(LSInfo.暴击等级) + "+" + attribute.criticalRate + "\n" +
                LSCManager.GetLS(LSInfo.暴击伤害) + "+" + attribute.criticalDamage + "\n" +
                LSCManager.GetLS(LSInfo.格挡等级) + "+" + attribute.parryRate + "\n" +
                LSCManager.GetLS(LSInfo.格挡减伤) + "+" + attribute.parryDamage;
            breakRankLabel.text = attribute.curBreakRank.ToString();
        }
        if (infoCache == null)
        {
            return;
        }
        // Slots beyond the formula count are hidden. With 3 slots and 2 formulas, slot 2 and its
        // mark are off. formulaSelectedMarks must be at least as long as formulaSprites.
        for (int i = 0; i < formulaSprites.Length; i++)
        {
            bool hasFormula = i < infoCache.formulaList.Count;
            formulaSprites[i].gameObject.SetActive(hasFormula);
            formulaSelectedMarks[i].SetActive(hasFormula && i == selectedFormulaIndex);
            if (hasFormula)
            {
                formulaSprites[i].spriteName = "AlchemyFormula" + infoCache.formulaList[i].ID;
            }
        }
        // The countdown is restarted on every redraw, from the cached nextFreeTime.
        nextFreeTimeLabel.Init(infoCache.nextFreeTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);
    }

    void SelectFormula(int index)
    {
        selectedFormulaIndex = index;
        Refresh();
    }

    public void OnFormula1Clicked() { SelectFormula(0); }
    public void OnFormula2Clicked() { SelectFormula(1); }
    public void OnFormula3Clicked() { SelectFormula(2); }

    public void OnSelectEquipmentBtnClicked()
    {
        UIMain.Instance.FadeToUIState(UIState.EquipmentListStateForAlchemyPanel);
    }

    public void OnAlchemyBtnClicked()
    {
        if (weaponCache == null)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.先选择装备));
            return;
        }
        // Quietly does nothing when there are no formulas or the selected slot is empty.
        if (infoCache == null || selectedFormulaIndex >= infoCache.formulaList.Count)
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ALCHEMY(weaponCache.ItemID, infoCache.formulaList[selectedFormulaIndex].ID);
    }

    public void OnBreakBtnClicked()
    {
        if (weaponCache == null)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.先选择装备));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ALCHEMY_BREAK(weaponCache.ItemID);
    }

    /// <summary>
    /// Free once the timer has run, otherwise it costs diamonds after a confirmation.
    /// </summary>
    public void OnRefreshRecipeBtnClicked()
    {
        // Free when the local milliseconds have reached nextFreeTime. Without info, the click
        // falls through to the paid confirmation.
        if (infoCache != null && GameTimeManager.instance.Local_MS >= infoCache.nextFreeTime)
        {
            SendRefreshRecipe();
            return;
        }
        // SendRefreshRecipe runs only if the player confirms. Cancelling does nothing.
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您确定花费100钻石刷新一批新的配方吗), SendRefreshRecipe, null);
    }

    void SendRefreshRecipe()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ALCHEMY_REFRESH();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
