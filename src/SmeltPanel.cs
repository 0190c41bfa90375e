using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The smithy's smelting: up to six items picked in the package are melted down into rune mana
/// and other goods. Reborn items coming back from the smithy are shown here as well.
/// </summary>
public class SmeltPanel : MonoBehaviour
{
    public GeneralItem[] selectedItemSlots = new GeneralItem[0];
    public UILabel runeManaLabel;
    public GameObject meltBtn;
    public GameObject emptyHintRoot;

    /// <summary>
    /// Redraws the picked items; called each time the smelt screen is entered, also when coming
    /// back from picking.
    /// </summary>
    public void ApplyInfo()
    {
        for (int i = 0; i < selectedItemSlots.Length; i++)
        {
            if (i < CheckedItemRecord.checkedItemList.Count)
            {
                C_Item picked = CheckedItemRecord.checkedItemList[i];
                C_Item shown = new C_Item(picked.ItemID, CheckedItemRecord.itemCount[i]);
                shown.type = picked.type;
                selectedItemSlots[i].ApplyInfo(shown);
            }
            else
            {
                selectedItemSlots[i].Hide();
            }
        }
        bool anyPicked = CheckedItemRecord.checkedItemList.Count > 0;
        meltBtn.SetActive(anyPicked);
        emptyHintRoot.SetActive(!anyPicked);
        runeManaLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.runeMana);
    }

    /// <summary>
    /// Starts a new pick in the package, which lists only the items that can be smelted.
    /// </summary>
    public void OnSelectItemBtnClicked()
    {
        CheckedItemRecord.Clear();
        UIMain.Instance.FadeToSmeltPanel(true);
    }

    public void OnMeltBtnClicked()
    {
        if (CheckedItemRecord.checkedItemList.Count == 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.请选择需要熔炼的物品));
            return;
        }
        List<C_Item> meltList = new List<C_Item>();
        for (int i = 0; i < CheckedItemRecord.checkedItemList.Count; i++)
        {
            C_Item picked = CheckedItemRecord.checkedItemList[i];
            C_Item toMelt = new C_Item(picked.ItemID, CheckedItemRecord.itemCount[i]);
            toMelt.type = picked.type;
            meltList.Add(toMelt);
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_BLACKSMITH_MELT(meltList);
    }

    /// <summary>
    /// The picked items are gone, so the pick is emptied.
    /// </summary>
    public void ApplyMeltReward(C_MeltResponse response)
    {
        CheckedItemRecord.Clear();
        UIMain.Instance.PopUpGetItemPanel(response.reward);
        ApplyInfo();
    }

    public void ApplyRebornReward(C_RebirthResponse response)
    {
        UIMain.Instance.PopUpGetItemPanel(response.reward);
        ApplyInfo();
    }

    public void OnReturnBtnClicked()
    {
        CheckedItemRecord.Clear();
        UIMain.Instance.ReturnToLastUIState();
    }
}
