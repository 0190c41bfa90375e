/*
 * Scrollable tab list for filtering the package by type. Init names each tab prop by its array
 * position, selects tab 0 and resets the scroll view. The props set RecentSelectingTabIndex, whose
 * setter calls PackagePanel.ApplyFilter and relights the marks only when the index changes.
 */
using UnityEngine;
/// <summary>
/// 包裹面板第一次开发里根据物品类型筛选道具时，相应的物品页签父物体的类型
/// </summary>
public class PackagePanelTypeSelectRootKai : MonoBehaviour
{
    public PackagePanelTypeSelectPropKai[] selectProps;

    public PackagePanel thePackagePanel;

    public UIScrollView theScrollView;

    //当前物品类型的页签中，被点亮的一个的index（实际是所有物品里的index
    private int _recentSelectingTabIndex = -1;
    public int RecentSelectingTabIndex
    {
        get
        {
            return _recentSelectingTabIndex;
        }
        set
        {
            //设置当前选中页签发生变化后，准备的操作（刷新PackagePanel）
            if (_recentSelectingTabIndex != value)
            {
                _recentSelectingTabIndex = value;
                thePackagePanel.ApplyFilter(RecentSelectingTabIndex);
                ApplyTabInfo();
            }
        }
    }

    public void Init()
    {
        for (int i = 0; i < selectProps.Length; i++)
        {
            // Each prop's index equals its array position, so the first prop is always the
            // all-items tab.
            selectProps[i].Init(i,TranslateIndexToTabName(i));
        }

        // If tab 0 is still selected from an earlier Init, the setter does nothing. In that case
        // neither ApplyFilter nor ApplyTabInfo runs here.
        RecentSelectingTabIndex = 0;
        theScrollView.ResetPosition();
    }

    public void ApplyTabInfo()
    {
        for (int i = 0; i < selectProps.Length; i++)
        {
            // Marks are matched by each prop's stored index rather than by array position.
            if (selectProps[i].index == RecentSelectingTabIndex)
            {
                selectProps[i].selectMark.SetActive(true);
            }
            else
            {
                selectProps[i].selectMark.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 将物品类型转化为包裹页签名字
    /// </summary>
    /// <param name="inputIndex"></param>
    /// <returns></returns>
    private string TranslateIndexToTabName(int inputIndex)
    {
        if (inputIndex == 0)
        {
            return LSCManager.GetLS(LSInfo.全部);
        }
        if (inputIndex == 1)
        {
            return LSCManager.GetLS(LSInfo.装备碎片);
        }
        if (inputIndex == 2)
        {
            return LSCManager.GetLS(LSInfo.随从碎片);
        }
        if (inputIndex == 3)
        {
            return LSCManager.GetLS(LSInfo.宝石);
        }
        if (inputIndex == 4)
        {
            return LSCManager.GetLS(LSInfo.符文);
        }
        if (inputIndex == 5)
        {
            return LSCManager.GetLS(LSInfo.消耗品);
        }

        // Indices beyond 5 get the all-items name, so any extra tab props would be labelled that
        // way.
        return LSCManager.GetLS(LSInfo.全部);
    }
}
