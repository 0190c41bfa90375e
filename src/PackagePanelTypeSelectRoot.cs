/*
 * Tab strip showing a window of item-type tabs over indices 0 to 5. RecentFirstTabIndex is the
 * leftmost visible index, clamped to 0..2 and moved by the arrow buttons. Each tab button sets
 * RecentSelectingTabIndex to the first index plus its own offset, which refilters PackagePanel.
 * Both setters redraw the marks and names only when the value actually changes.
 */
using UnityEngine;
/// <summary>
/// 包裹面板第一次开发里根据物品类型筛选道具时，相应的物品页签控件的类型
/// </summary>
public class PackagePanelTypeSelectRoot : MonoBehaviour {

	public PackagePanel thePackagePanel;

    public GameObject[] selectMarksOnTab;

    public UILabel[] tabLabels;

    //当前3个物品页签中，最左侧的那个页签对应的物品类型（实际是在展示的东西的）
    private int _recentFirstTabIndex = -1;
    public int RecentFirstTabIndex
    {
        get
        {
            return _recentFirstTabIndex;
        }
        set
        {
            //设置RecentFirstTabIndex的时候，将其限制在0到2之间
            value = Mathf.Min(2, value);
            value = Mathf.Max(0, value);
            // Clamping happens before the comparison. Setting -1 yields 0 and setting 3 yields 2,
            // and an arrow press at either end changes nothing.
            if (_recentFirstTabIndex != value)
            {
                _recentFirstTabIndex = value;
                ApplyTabInfo();
            }
        }
    }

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
        // The backing field is written directly so Init does not call ApplyFilter. Assigning
        // RecentFirstTabIndex then redraws the tabs, except when it was already 0.
        _recentSelectingTabIndex = 0;
        RecentFirstTabIndex = 0;
    }

    public void ApplyTabInfo()
    {
        for (int i = 0; i < selectMarksOnTab.Length; i++)
        {
            // A mark lights when the tab's absolute index, first index plus position, equals the
            // selection. For example, first index 1 with selection 2 lights the second tab.
            if (RecentFirstTabIndex + i == RecentSelectingTabIndex)
            {
                selectMarksOnTab[i].SetActive(true);
            }
            else
            {
                selectMarksOnTab[i].SetActive(false);
            }
        }

        for (int i = 0; i < tabLabels.Length; i++)
        {
            // The label names shift with the window, so the same label slot shows different types
            // as the arrows move.
            tabLabels[i].text = TranslateIndexToTabName(RecentFirstTabIndex + i);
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

        // Any index outside 0 to 5 falls back to the all-items name.
        return LSCManager.GetLS(LSInfo.全部);
    }


    public void OnFirstBtnClicked()
    {
        RecentSelectingTabIndex = RecentFirstTabIndex;
    }

    public void OnSecondBtnClicked()
    {
        RecentSelectingTabIndex = RecentFirstTabIndex + 1;
    }

    public void OnThirdBtnClicked()
    {
        RecentSelectingTabIndex = RecentFirstTabIndex + 2;
    }

    public void OnForthBtnClicked()
    {
        // Offset 3 addresses a fourth visible tab. With the first index at 2, this selects index
        // 5.
        RecentSelectingTabIndex = RecentFirstTabIndex + 3;
    }

    public void OnLeftArrowBtnClicked()
    {
        RecentFirstTabIndex--;
    }

    public void OnRightArrowBtnClicked()
    {
        RecentFirstTabIndex++;
    }

}
