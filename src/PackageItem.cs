/*
 * Defines the data given to a package list cell, and the cell itself. ApplyInfo accepts the base
 * VellaVexPropData, which is ignored unless it is a PackageItemData, or an item plus a smelt flag.
 * It resets the cell. In smelt mode it marks the cell checked if the item is already in
 * CheckedItemRecord's shared static list. A smelt-mode click toggles the item in that shared
 * selection, capped by MaxCheckedItemNum, and for stacks larger than one opens the package panel's
 * quantity popup. Outside smelt mode, a click opens either the gift selection panel or the item
 * tips.
 */
using UnityEngine;

/// <summary>
/// 包裹中的物品单元创建时需要的数据
/// </summary>
public class PackageItemData : VellaVexPropData
{
    //这个数据中包含了这个物品的信息
    public C_Item itemInfo;
    //这个物品是否是熔炼页上的物品
    public bool isSmelt;
}

public class PackageItem : VellaVexProp
{
    public UISprite itemIconSprite;

    public UILabel itemNameLabel;

    public UILabel itemNumLabel;

    /// <summary>
    /// Holds the item last applied. OnClick acts on this object, and it is what gets added to or
    /// removed from the shared selection list.
    /// </summary>
    private C_Item itemInfoCache;

    public GeneralItem theGeneralItem;

    //是否是熔炼页的页面点击的物品
    private bool isSmeltItemSelect = false;

    /// <summary>
    /// True while the cached item is counted as selected. It decides whether a smelt-mode click
    /// removes the item or adds it.
    /// </summary>
    private bool isCheckedItem = false;

    //未被选中熔炼物品的标记
    public GameObject unCheckedIconObj;

    //已被选中熔炼物品的标记
    public GameObject checkedIconObj;

    public CheckedItemRecord theCheckedItemRecord;

    public SingleAlertMark theSingleAlertMark;

    public override void ApplyInfo(VellaVexPropData data)
    {
        // A null payload, or one of another type, is skipped. The cell then keeps whatever it
        // showed before.
        PackageItemData thePackData = data as PackageItemData;

        if (thePackData != null)
        {
            ApplyInfo(thePackData.itemInfo,thePackData.isSmelt);
        }
    }

    public void ApplyInfo(C_Item inputInfo, bool isSmelt)
    {
        itemInfoCache = inputInfo;

        // Flags and marks are cleared first because ApplyInfo can run again on the same cell for
        // another item. Without this, a checked mark could carry over to an unselected item.
        isSmeltItemSelect = false;
        isCheckedItem = false;

        if (unCheckedIconObj != null)
        {
            unCheckedIconObj.SetActive(false);
        }
        if (checkedIconObj != null)
        {
            checkedIconObj.SetActive(false);
        }

        if (isSmelt)
        {
            isSmeltItemSelect = true;
            if (unCheckedIconObj != null)
            {
                unCheckedIconObj.SetActive(true);
            }

            // Each entry of the shared selection is compared with the new item. If any entry
            // matches, the cell starts out checked.
            if (CheckedItemRecord.checkedItemList.Count >0 )
            {
                int i;
                for (i = 0; i < CheckedItemRecord.checkedItemList.Count; i++)
                {
                    if (CheckedItemRecord.checkedItemList[i] == inputInfo)
                    {
                        if (checkedIconObj != null)
                        {
                            checkedIconObj.SetActive(true);
                        }
                        isCheckedItem = true;
                    }
                }
            }

        }


        ItemConfigManager.ItemConfig theTargetItemConfig = ItemConfigManager.GetItemConfig(inputInfo.ItemID);

        // Without a GeneralItem, the cell fills its own widgets: the icon from the config name, an
        // ID and name on two lines, and a count such as x3 for Num 3. With a GeneralItem,
        // rendering is delegated to it.
        if (theGeneralItem == null)
        {
            itemIconSprite.spriteName = theTargetItemConfig.name;
            itemNameLabel.text = theTargetItemConfig.ID.ToString()+ "\n" + theTargetItemConfig.name;
            itemNumLabel.text = "x" + inputInfo.Num;
        }
        else
        {
            theGeneralItem.ApplyInfo(inputInfo);
        }


        if (theSingleAlertMark != null)
        {
            // The alert mark shows only when the configured itemType is 18. It is hidden
            // otherwise, so a reused cell drops a mark left from a previous item.
            if (theTargetItemConfig.itemType == 18)
            {
                theSingleAlertMark.Show();
            }
            else
            {
                theSingleAlertMark.Hide();
            }
        }


    }

    public void OnClick()
    {
        if (isSmeltItemSelect)
        {
            if (isCheckedItem)
            {
                // The guard keeps checkedItemConut from going below zero. If the count is already
                // 0, the click changes nothing and the cell stays checked.
                if (CheckedItemRecord.checkedItemConut > 0)
                {
                    CheckedItemRecord.checkedItemConut--;
                    CheckedItemRecord.Remove(itemInfoCache);

                    if (theCheckedItemRecord != null)
                    {
                        theCheckedItemRecord.CheckedItemCountChange();
                    }

                    if (checkedIconObj != null)
                    {
                        checkedIconObj.SetActive(false);
                    }

                    isCheckedItem = false;
                }
            }
            else
            {
                // Selection is allowed only below MaxCheckedItemNum. At the limit a message box
                // appears and neither the list nor the count changes.
                if (CheckedItemRecord.checkedItemConut < CheckedItemRecord.MaxCheckedItemNum)
                {
                    CheckedItemRecord.checkedItemConut++;
                    CheckedItemRecord.checkedItemList.Add(itemInfoCache);

                    if (theCheckedItemRecord != null)
                    {
                        theCheckedItemRecord.CheckedItemCountChange();
                    }

                    if (checkedIconObj != null)
                    {
                        checkedIconObj.SetActive(true);
                    }

                    isCheckedItem = true;

                    // For a stack larger than one, the quantity popup chooses how many go into
                    // itemCount. A single item gets a count of 1 directly, at the index of the
                    // entry just appended.
                    if (itemInfoCache.Num > 1)
                    {
                        UIMain.Instance.thePackagePanel.OnItemPropClicked(itemInfoCache);
                    }
                    else
                    {
                        CheckedItemRecord.itemCount[CheckedItemRecord.checkedItemList.Count - 1] = 1;
                    }
                }
                else
                {
                    UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.一次至多熔炼6个物品));
                }
            }
        }
        else
        {
            ItemConfigManager.ItemConfig theItemConfig = ItemConfigManager.GetItemConfig(itemInfoCache.ItemID);

            // The gift selection panel opens only for type 18 items whose config contentNum is -1.
            // Every other item shows the package tips instead.
            if (itemInfoCache.type == 18 && theItemConfig.contentNum == -1)
            {
                UIMain.Instance.theSelectItemGiftPanel.ApplyInfo(itemInfoCache);
            }
            else
            {
                UIMain.Instance.ShowTips(itemInfoCache,TipsFromScreenType.PackageScreen);
            }
        }
    }
}
