using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items picked in the package for smelting, at most six, with how many of each. The
/// selection is static so the smelt screen reads what the package screen picked; the component
/// shows the count while picking and sends the player back when done.
/// </summary>
public class CheckedItemRecord : MonoBehaviour
{
    public const int MaxCheckedItemNum = 6;

    public static List<C_Item> checkedItemList = new List<C_Item>();
    public static int checkedItemConut;
    /// <summary>
    /// How many of the item at the same index in checkedItemList are to be smelted.
    /// </summary>
    public static int[] itemCount = new int[MaxCheckedItemNum];

    public UILabel checkedNumLabel;

    public static void Clear()
    {
        checkedItemList.Clear();
        checkedItemConut = 0;
        for (int i = 0; i < itemCount.Length; i++)
        {
            itemCount[i] = 0;
        }
    }

    /// <summary>
    /// Takes the item out of the picks; the counts of the picks after it move up with them.
    /// </summary>
    public static void Remove(C_Item item)
    {
        int removedIndex = checkedItemList.IndexOf(item);
        if (removedIndex < 0)
        {
            return;
        }
        checkedItemList.RemoveAt(removedIndex);
        for (int i = removedIndex; i < checkedItemList.Count; i++)
        {
            itemCount[i] = itemCount[i + 1];
        }
    }

    /// <summary>
    /// Shown only while the package is picking items to smelt.
    /// </summary>
    public void ApplyInfo(bool isSmelt)
    {
        gameObject.SetActive(isSmelt);
        CheckedItemCountChange();
    }

    public void CheckedItemCountChange()
    {
        checkedNumLabel.text = LSCManager.GetLS(LSInfo.已选择物品) + " " + checkedItemConut + "/" + MaxCheckedItemNum;
    }

    /// <summary>
    /// Done picking: back to the smelt screen, which shows the selection.
    /// </summary>
    public void OnConfirmBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
