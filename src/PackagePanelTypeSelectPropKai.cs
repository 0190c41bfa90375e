/*
 * One type tab. Init gives it an index and a display name, and the root toggles selectMark. A
 * click sets the root's RecentSelectingTabIndex to this index, which refilters the panel only if
 * the index changed.
 */
using UnityEngine;

/// <summary>
/// 包裹面板第一次开发里根据物品类型筛选道具时，相应的物品页签控件的类型
/// </summary>
public class PackagePanelTypeSelectPropKai : MonoBehaviour
{
    public PackagePanelTypeSelectRootKai theSelectRootKai;

    public int index;

    public UILabel typeNameLabel;

    public GameObject selectMark;

    public void SetToSelected()
    {
        selectMark.SetActive(true);
    }

    public void SetToNotSelected()
    {
        selectMark.SetActive(false);
    }

    public void Init(int inputIndex, string inputTypeName)
    {
        index = inputIndex;
        typeNameLabel.text = inputTypeName;
    }

    public void OnClick()
    {
        theSelectRootKai.RecentSelectingTabIndex = index;
    }
}
