/*
 * List root for PackagePanelItemProp cells. ApplyInfo wraps each item with the smelt flag into
 * propDataArray, resets the scroll view and creates one prop per item. SimplyRefreshTargetItem
 * rewrites the count label on matching cells. The click and post-create hooks are empty, so each
 * cell handles its own clicks.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// “背包面板”上的，用来处理物品Cell的行为的脚本
/// </summary>
public class PackagePanelItemPropRoot : ImprovedUICustomPropRoot
{
    public UIScrollView theScrollView;


    public override void Update()
    {
        base.Update();
    }


    /// <summary>
    /// 初始化包裹面板
    /// </summary>
    /// <param name="inputItemList"></param>
    public void ApplyInfo(List<C_Item> inputItemList, bool isSmelt)
    {
        // propDataArray is rebuilt before CreateProp so every created prop has data at its index.
        // An empty list produces zero props.
        propDataArray = new ImprovedUICustomPropData[inputItemList.Count];
        for (int i = 0; i < propDataArray.Length; i++)
        {
            PackagePanelItemPropData newData = new PackagePanelItemPropData();
            newData.itemInfo = inputItemList[i];
            newData.isSmelt = isSmelt;
            propDataArray[i] = newData;
        }

        theScrollView.ResetPosition();

        CreateProp(inputItemList.Count);
    }

    /// <summary>
    /// 单独刷新某个道具
    /// </summary>
    /// <param name="targetItemID"></param>
    public void SimplyRefreshTargetItem(int targetItemID)
    {
        // Every cell with data whose ItemID matches gets its label set to the player's current
        // total. Cells without data are skipped.
        for (int i = 0; i < propObejctArray.Length; i++)
        {
                if (propObejctArray[i].RelatedPropData != null)
                {
                if ((propObejctArray[i].RelatedPropData as PackagePanelItemPropData).itemInfo.ItemID == targetItemID)
                {
                    (propObejctArray[i] as PackagePanelItemProp).itemNumLabel.text = GameData.Instance.playerInfo.GetItemNum(targetItemID).ToString();
                        }
                }
        }
    }
    
    public override void OnPropClicked(string clickedBtnName, ImprovedUICustomProp clickedProp)
    {
    }

    protected override void AfterCreateCustomProp()
    {
    }
}
