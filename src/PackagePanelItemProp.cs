/*
 * Cell data and cell for the ImprovedUICustomProp list that PackagePanelItemPropRoot builds. The
 * root sets RelatedPropData, and the protected ApplyInfo override unpacks it into the public
 * ApplyInfo. That method resets the cell and, in smelt mode, lights the checked mark when the item
 * is in CheckedItemRecord's static selection list. In smelt mode, OnClick adds or removes the item
 * from that shared selection and keeps checkedItemConut between 0 and MaxCheckedItemNum. Outside
 * smelt mode, it opens the gift selection panel or the item tips.
 */
using UnityEngine;

/// <summary>
/// 物品Cell（可能是熔炼界面的，也可能是正常查看背包界面的）创建时需要的参数，不是数据
/// </summary>
public class PackagePanelItemPropData : ImprovedUICustomPropData
{
    //物品信息
    public C_Item itemInfo;
    //是否开启熔炼
    public bool isSmelt;
}

/// <summary>
/// 物品Cell（可能是熔炼界面的，也可能是正常查看背包界面的）管理类
/// </summary>
public class PackagePanelItemProp : ImprovedUICustomProp
{
    public UISprite itemIconSprite;

    public UILabel itemNameLabel;

    public UILabel itemNumLabel;

    private C_Item itemInfoCache;

    public GeneralItem theGeneralItem;

    //是否开启熔炼
    private bool isSmeltItemSelect = false;

    /// <summary>
    /// Mirrors whether itemInfoCache is currently in the shared selection. A click flips it only
    /// when the count guard allows.
    /// </summary>
    private bool isCheckedItem = false;

    //未被选中熔炼物品的标记
    public GameObject unCheckedIconObj;

    //已被选中熔炼物品的标记
    public GameObject checkedIconObj;

    public CheckedItemRecord theCheckedItemRecord;

    public SingleAlertMark theSingleAlertMark;




    public void ApplyInfo(C_Item inputInfo, bool isSmelt)
    {
        itemInfoCache = inputInfo;

        // Everything is cleared up front, so a cell given a different item never keeps an earlier
        // checked state or mark.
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

            // The checked mark is restored from the static list rather than from this cell's
            // fields. This lets a selection survive the list being redrawn by a tab change.
            if (CheckedItemRecord.checkedItemList.Count > 0)
            {
                for (int i = 0; i < CheckedItemRecord.checkedItemList.Count; i++)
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

        // When theGeneralItem is unset, the cell writes the icon, a two-line ID and name, and an
        // x-prefixed count itself. Otherwise GeneralItem renders the item.
        if (theGeneralItem == null)
        {
            itemIconSprite.spriteName = theTargetItemConfig.name;
            itemNameLabel.text = theTargetItemConfig.ID.ToString() + "\n" + theTargetItemConfig.name;
            itemNumLabel.text = "x" + inputInfo.Num;
        }
        else
        {
            theGeneralItem.ApplyInfo(inputInfo);
        }


        if (theSingleAlertMark != null)
        {
            // Only itemType 18 shows the alert mark. Other types hide it explicitly.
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
                // Deselecting decrements the count and removes the item only while the count is
                // positive.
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
                // Selection is refused at MaxCheckedItemNum with a message box, and no state is
                // changed.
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

                    // Stacks larger than one go to the package panel's quantity popup to choose an
                    // amount. A single item gets a count of 1 at the last list index.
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

            // Type 18 with contentNum -1 opens the gift selection panel. Anything else shows tips
            // for the package screen.
            if (itemInfoCache.type == 18 && theItemConfig.contentNum == -1)
            {
                UIMain.Instance.theSelectItemGiftPanel.ApplyInfo(itemInfoCache);
            }
            else
            {
                UIMain.Instance.ShowTips(itemInfoCache, TipsFromScreenType.PackageScreen);
            }
        }
    }

    protected override void ApplyInfo()
    {
        // RelatedPropData is expected to be a PackagePanelItemPropData filled by the root before
        // this runs.
        PackagePanelItemPropData relatedData = RelatedPropData as PackagePanelItemPropData;

        ApplyInfo(relatedData.itemInfo,relatedData.isSmelt);
    }
}
