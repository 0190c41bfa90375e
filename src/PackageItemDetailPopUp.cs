/*
 * Quantity popup for a smelt selection. PopUP shows the item's name and GeneralItem and starts the
 * number input at the item's count. Each button writes an amount into CheckedItemRecord.itemCount
 * and then hides the popup.
 */
using UnityEngine;

public class PackageItemDetailPopUp : MonoBehaviour {

    public UILabel itemNameLabel;

    public NumInputRoot theNumInputRoot;

    public GeneralItem theGeneralItem;


    public void PopUP(C_Item targetItem)
    {
        gameObject.SetActive(true);
        ItemConfigManager.ItemConfig theItemConfig = ItemConfigManager.GetItemConfig(targetItem.ItemID);
        itemNameLabel.text = theItemConfig.name;
        theNumInputRoot.Init(targetItem.Num);
        theGeneralItem.ApplyInfo(targetItem);

    }


    private void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnCloseBtnClicked()
    {
        // Closing without confirming records a count of 1 for the most recently appended selection
        // entry.
        CheckedItemRecord.itemCount[CheckedItemRecord.checkedItemList.Count - 1] = 1;
        Close();
    }

    public void OnConfirmBtnClicked()
    {
        Debug.LogWarning("RecentValue = " + theNumInputRoot.RecentValue);
        // The chosen value is cast from RecentValue to int and stored at the slot indexed by
        // checkedItemConut minus one.
        CheckedItemRecord.itemCount[CheckedItemRecord.checkedItemConut-1] = (int)theNumInputRoot.RecentValue;
        Close();
    }
}
