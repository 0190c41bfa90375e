/*
 * Backs the package panel. ApplyInfo copies the given items into a cache, resets the type tabs,
 * sorts the cache and draws it. The tabs later call ApplyFilter, which redraws from the same cache
 * with a type filter. ApplyInfoImpl keeps items of the filtered type, with 0 keeping all. In smelt
 * mode it re-sorts them by rarity and owned count before passing PackageItemData to huskaPropRoot.
 * Cells call back through OnItemPropClicked to open the quantity popup.
 * SimplyRefreshItemOfTargetID updates one visible count after chests are opened.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// “背包面板”上的各种控件的具体行为都放在这里
/// </summary>
public class PackagePanel : MonoBehaviour
{
    public PackagePanelTypeSelectRoot theTypeSelectRoot;

    public PackagePanelTypeSelectRootKai theTypeSelectRootKai;

    public PackageItemDetailPopUp theItemDetailPopUp;

    public VellaVexPropRoot huskaPropRoot;

    //当创建列表后，玩家可以点选不同的页签来改变显示的项目，筛选时使用这个列表。
    //在调用ApplyInfo函数时会为这个列表赋值
    private List<C_Item> operatingItemListCache = new List<C_Item>();

    //在打开ItemGift页面时，页面会修改几次数据。由于页面修改数据时会重绘包裹列表，这样会导致用户看到Item的数量的变化
    //而这个变化很大程度上已经被ItemGift面板里计算过了。所以我们设置一个字段，在#号面板计算数量时，设置这个字段，当
    //这个字段为true时，Package面板将跳过自身的刷新。
    public bool skipNextApplyInfoFromUseItem = false;


    //是否从熔炼板块打开的包裹面板
    private bool isSmeltItemSelect = false;

    public CheckedItemRecord theCheckedItemRecord;


    /// <summary>
    /// 包裹显示选项，根据ItemType和ItemID排列玩家包裹
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private static int CompareItemByType(C_Item a, C_Item b)
    {
        int tempOfATypeToUse;
        // Types 16 to 18 and type 28 form group 0, and everything else forms group 1, so those
        // types sort first. Within a group, items go by ascending ItemID. For example, type 17
        // with ID 500 comes before type 3 with ID 10.
        if (((a.type >= 16) && (a.type <= 18)) || (a.type==28))
        {
            tempOfATypeToUse = 0;
        }
        else
        {
            tempOfATypeToUse = 1;
        }

        int tempOfBTypeToUse;
        if (((b.type >= 16) && (b.type <= 18)) || (b.type == 28))
        {
            tempOfBTypeToUse = 0;
        }
        else
        {
            tempOfBTypeToUse = 1;
        }

        if (tempOfATypeToUse != tempOfBTypeToUse)
        {
            return tempOfATypeToUse.CompareTo(tempOfBTypeToUse);
        }
        else
        {
            return a.ItemID.CompareTo(b.ItemID);
        }
    }

    //要排序的东西
    private class ItemCompareStruct
    {
        public PackageItemData relatedItem;

        public int rarity;

        /// <summary>
        /// The owned count comes from GetItemNum for the config ID. It is computed once when the
        /// wrapper is built, so the sort itself does no lookups.
        /// </summary>
        public double num;

        public ItemCompareStruct(C_Item inputRelatedItem, bool isSmelt)
        {
            relatedItem = new PackageItemData();
            relatedItem.itemInfo = inputRelatedItem;
            relatedItem.isSmelt = isSmelt;

            ItemConfigManager.ItemConfig ic = ItemConfigManager.GetItemConfig(inputRelatedItem.ItemID);


            rarity = ic.rarity;
            num = GameData.Instance.playerInfo.GetItemNum(ic.ID);
        }
    }
    //对其进行排序的函数
    private static int CompareItemForSmelt(ItemCompareStruct a, ItemCompareStruct b)
    {
        // Higher rarity comes first, then the larger owned count. For example, rarity 3 with 2
        // owned precedes rarity 3 with 1, and both precede rarity 2.
        if (a.rarity != b.rarity)
        {
            return b.rarity.CompareTo(a.rarity);
        }
        else
        {
            return b.num.CompareTo(a.num);
        }
    }


    /// <summary>
    /// 刷新面板信息（包括类型刷新
    /// </summary>
    /// <param name="inputItemList"></param>
    public void ApplyInfo(List<C_Item> inputItemList,bool isSmelt)
    {
        // The mode is stored so that later ApplyFilter calls redraw with the same smelt setting.
        isSmeltItemSelect = isSmelt;
        theCheckedItemRecord.ApplyInfo(isSmelt);


        // Items are copied into the cache, so sorting never reorders the caller's list.
        operatingItemListCache.Clear();

        operatingItemListCache.AddRange(inputItemList);



        // Init selects tab 0. If a different tab was selected before, that change calls
        // ApplyFilter and draws the cache before the sort below. The explicit call after sorting
        // then draws it again in sorted order.
        theTypeSelectRootKai.Init();


        //轮询列表，排序
        operatingItemListCache.Sort(CompareItemByType);

        ApplyInfoImpl(operatingItemListCache, 0, isSmelt);
    }

    /// <summary>
    /// Apply信息的实现（根据输入列表Apply出来
    /// </summary>
    /// <param name="inputItemList"></param>
    /// <param name="filterIndex"></param>
    private void ApplyInfoImpl(List<C_Item> inputItemList, int filterIndex, bool isSmelt)
    {
        List<C_Item> filteredItemList = new List<C_Item>();
        //轮询列表，添加并筛选其中的合格者
        for (int i = 0; i < inputItemList.Count; i++)
        {
            // The filter index is compared directly with C_Item.type. An index of 0 keeps every
            // item.
            if (inputItemList[i].type == filterIndex || filterIndex == 0)
            {
                filteredItemList.Add(inputItemList[i]);
            }
        }

        List<PackageItemData> packItemDataList = new List<PackageItemData>();
        //熔炼状态下，需要进行排序+信息包裹创建
        if (isSmelt)
        {
            List<ItemCompareStruct> tempList = new List<ItemCompareStruct>();

            for (int i = 0; i < filteredItemList.Count; i++)
            {
                tempList.Add(new ItemCompareStruct(filteredItemList[i], isSmelt));
            }

            tempList.Sort(CompareItemForSmelt);

            for (int i = 0; i < tempList.Count; i++)
            {
                packItemDataList.Add(tempList[i].relatedItem);
            }
        }
        else
        {
            //非熔炼状态下，直接进行数据同步
            for (int i = 0; i < filteredItemList.Count; i++)
            {
                var thePackageItemData = new PackageItemData();
                thePackageItemData.itemInfo = filteredItemList[i];
                thePackageItemData.isSmelt = isSmelt;
                packItemDataList.Add(thePackageItemData);
            }
        }

        // The prop root receives a fresh array, so an empty filter result passes a zero-length
        // array.
        huskaPropRoot.ApplyInfo(packItemDataList.ToArray());
    }







    /// <summary>
    /// 在已开放道具中，展现满足某种筛选条件的道具
    /// </summary>
    public void ApplyFilter(int inputFilterIndex)
    {
        // The smelt flag from the last ApplyInfo is reused, so switching tabs never changes the
        // mode.
        if (isSmeltItemSelect)
        {
            ApplyInfoImpl(operatingItemListCache, inputFilterIndex, true);
        }
        else
        {
            ApplyInfoImpl(operatingItemListCache, inputFilterIndex, false);
        }
    }

    /// <summary>
    /// 道具被点击后，展现出详情菜单
    /// </summary>
    /// <param name="targetItemProp"></param>
    public void OnItemPropClicked(C_Item targetItemProp)
    {
        theItemDetailPopUp.PopUP(targetItemProp);
    }


    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnOneBtnOpenGiftBoxBtnClicked()
    {
        // At VIP level 1 or higher, the wait panel is shown and the open-all request is sent.
        // Below that, the VIP prompt is shown with required level 1.
        if (GameData.Instance.playerInfo.vipLevel >= 1)
        {
            GameMain.instance.EnterWaitServerPanel();

            NetSender.instance.SendOneBtnOpenGiftBox();
        }
        else
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(1);
        }
    }


    /// <summary>
    /// 简单刷新Item数量（在宝箱打开后会调用
    /// </summary>
    /// <param name="targetID"></param>
    public void SimplyRefreshItemOfTargetID(int targetID)
    {
        // Walks the prop root's nodes as a ring, starting at firstNode, checking props that have
        // data. It stops at the first prop whose ItemID matches and sets its label to the player's
        // current total. If nothing matches, the walk ends on returning to firstNode.
        VellaVexPropNode tempNode = huskaPropRoot.firstNode;

        do
        {
            int i;
            for (i = 0; i < tempNode.propList.Count; i++)
            {
                if (tempNode.propList[i].data != null)
                {
                    PackageItemData tempData = tempNode.propList[i].data as PackageItemData;

                    if (tempData.itemInfo.ItemID == targetID)
                    {
                        (tempNode.propList[i] as PackageItem).itemNumLabel.text = GameData.Instance.playerInfo.GetItemNum(targetID).ToString();
                        break;
                    }
                }

            }
            // i is below the count only when the inner loop broke on a match, so this also ends
            // the outer walk.
            if (i < tempNode.propList.Count)
            {
                break;
            }
            tempNode = tempNode.nextNode;
        }
        while (tempNode != huskaPropRoot.firstNode);
    }
}
