/*
 * Shows a pop-up listing items the player received, from either C_Item or C_RewardItem data, as
 * one item or as a list. Each public PopUp first activates the panel and plays its pop-up
 * animation, then fills the content. A list goes either into fixed slots laid out in rows of five
 * or, when useDraggableItem is set, into a scroll view's item root. When the close animation
 * finishes, the panel hides, leaves the pop-up manager, runs any registered close callback once
 * and notifies the tutorial.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 名称:通用获得物品面板
/// 功能:
/// 1. 通用获得单个物品的弹出面板
/// 2. 通用获得多个物品的弹出面板 
/// 3. 两种获得物品逻辑：C_Item
///                      C_RewardItem
/// </summary>
public class GeneralGetItemPanel : UIBasePopUpPanel
{
    public GeneralItem theSingleGeneralItem; 
    //获得1个物品时的物品通用组件
    public GeneralItem[] theGeneralItems;
    //获得10个物品时的物品通用组件

    public bool useDraggableItem;
    //是否显示10个物品，若为true则开启DraggablePanel显示，如果为false则摆放排列的方式摆放在>10栏的空间中

    public UIScrollView theScrollView;
    //玩家获得10+个物品 使用该方式

    public GeneralItemPropRoot theGeneralItemPropRoot;

    private System.Action onCloseActionCache;

    void PopUp()
    {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    /// <summary>
    /// 获得1个物品
    /// </summary>
    public void PopUp(C_Item inputItem)
    {
        PopUp();
        theSingleGeneralItem.ApplyInfo(inputItem);
    }

    public void PopUp(C_RewardItem inputRewardItem)
    {
        PopUp();
        theSingleGeneralItem.ApplyInfo(inputRewardItem);
    }


    /// <summary>
    /// 获得10个物品
    /// <param name="inputItemList">需要展示的10个物品信息</param>
    /// </summary>
    public void PopUp(List<C_Item> inputItemList)
    {
        PopUp();

        if (!useDraggableItem)
        {
            //先对inputItemList进行排序
            if (inputItemList.Count > 10)
            {
                // With more than ten items, the caller's own list is sorted in place, rarest
                // first, so the fixed slots fill with the rarest items and any beyond the slot
                // count are not shown.
                inputItemList.Sort(CompareItemByRarity);
            }

            List<Transform> addedItemList = new List<Transform>();

            for (int i = 0; i < theGeneralItems.Length; ++i)
            {
                if (i < inputItemList.Count)
                {
                    theGeneralItems[i].ApplyInfo(inputItemList[i]);
                    addedItemList.Add(theGeneralItems[i].transform);
                }
                else
                {
                    // Unused slots are hidden so items from an earlier pop-up do not remain.
                    theGeneralItems[i].Hide();
                }
            }

            for (int i = 0; i < addedItemList.Count; i++)
            {
                // Items sit five to a row, 136 apart, with rows 180 apart going down, and
                // centering uses the smaller of the count and five. Three items get x of -136, 0
                // and 136. With seven items the first row spans -272 to 272, and the sixth and
                // seventh items sit at -272 and -136 on y -180.
                int maxRowCount   = addedItemList.Count < 5 ? 
                                                          addedItemList.Count :                        
                                                          5;

                int thisRowNumber = i % 5;
                int thisColNumber = i / 5;

                addedItemList[i].localPosition = new Vector3(
                    ((maxRowCount - 1) / -2.0f + thisRowNumber) * 136,
                    thisColNumber * -180,
                    0);
            }
        }
        else
        {
            // The whole list goes to the scroll view's root, with no sorting or slot limit here.
            theScrollView.ResetPosition();
            theGeneralItemPropRoot.ApplyInfo(inputItemList);
        }
    }

    public void PopUp(List<C_RewardItem> inputRewardItemList)
    {
        PopUp();

        if (!useDraggableItem)
        {
            if (inputRewardItemList.Count > 10)
            {
                inputRewardItemList.Sort(CompareRewardItemByRarity);
            }

            List<Transform> addedItemList = new List<Transform>();

            for (int i = 0; i < theGeneralItems.Length; ++i)
            {
                if (i < inputRewardItemList.Count)
                {
                    theGeneralItems[i].ApplyInfo(inputRewardItemList[i]);
                    addedItemList.Add(theGeneralItems[i].transform);
                }
                else
                {
                    theGeneralItems[i].Hide();
                }
            }

            for (int i = 0; i < addedItemList.Count; i++)
            {
                // Same layout as for the C_Item list.
                int maxRowCount   = addedItemList.Count < 5 ? 
                                                          addedItemList.Count :                        
                                                          5;

                int thisRowNumber = i % 5;
                int thisColNumber = i / 5;

                addedItemList[i].localPosition = new Vector3(
                    ((maxRowCount - 1) / -2.0f + thisRowNumber) * 136,
                    thisColNumber * -180,
                    0);
            }
        }
        else
        {
            theScrollView.ResetPosition();

            List<C_Item> inputItemList = new List<C_Item>();

            for (int i = 0; i < inputRewardItemList.Count; ++i)
            {
                // Each reward is converted to a C_Item so the same item root can display it.
                inputItemList.Add(inputRewardItemList[i].GetCItemVersion());
            }

            theGeneralItemPropRoot.ApplyInfo(inputItemList);
        }
    }

    private static int CompareItemByRarity(C_Item a, C_Item b)
    {
        ItemConfigManager.ItemConfig _a =
            ItemConfigManager.GetItemConfig(a.ItemID);
        ItemConfigManager.ItemConfig _b =
            ItemConfigManager.GetItemConfig(b.ItemID);

        // Negating CompareTo sorts in descending order: rarity 5 against 3 gives -1, so the item
        // with rarity 5 comes first.
        return -_a.rarity.CompareTo(_b.rarity);
        //从大到小排序
    }

    static int CompareRewardItemByRarity(C_RewardItem a, C_RewardItem b)
    {
        ItemConfigManager.ItemConfig _a =
            ItemConfigManager.GetItemConfig(a.ID);
        ItemConfigManager.ItemConfig _b =
            ItemConfigManager.GetItemConfig(b.ID);

        return -_a.rarity.CompareTo(_b.rarity);
    }

    public void RegisterOnCloseAction(System.Action inputAction)
    {
        // A later registration replaces the earlier action rather than adding to it.
        onCloseActionCache = inputAction;
    }

    public void OnConfirmBtnClicked()
    {
        this.PlayCloseAnimation();
    }

    /// <summary>
    /// 动画播放完成后的其他处理，由子类实现
    /// </summary>
    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();

        this.gameObject.SetActive(false);
        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.GetItemPanel);

        if (onCloseActionCache != null)
        {
            onCloseActionCache();
            // Cleared after one call so a later close does not run it again unless it is
            // registered anew.
            onCloseActionCache = null;
        }

        TutorialManager.Instance.OnTutorialStepForEmptyStep();
    }
}
