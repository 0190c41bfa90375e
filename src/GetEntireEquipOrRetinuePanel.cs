/*
 * Shows a full card for an item. Both card views are hidden and the loading manager's model stack
 * is popped first; the item's type then picks which view is shown and filled. Type 6 goes to
 * equipment and 7 to retinue, and the preview path also accepts 1 and 2 and sets a preview title.
 * Any other type leaves both views hidden.
 */
using UnityEngine;

public class GetEntireEquipOrRetinuePanel : MonoBehaviour 
{
    public EquipmentEntireCardInfo theEquipmentEntireCardInfo;
    public RetinueEntireCardInfo theRetinueEntireCardInfo;

    public void ApplyInfo(C_Item result)
    {
        HideEntireCardInfo();

        if (result.type == 6)
        {
            theEquipmentEntireCardInfo.gameObject.SetActive(true);
            theEquipmentEntireCardInfo.ApplyInfo(result);
        }
        else if (result.type == 7)
        {
            theRetinueEntireCardInfo.gameObject.SetActive(true);
            theRetinueEntireCardInfo.ApplyInfo(result);
        }
    }

    public void ApplyInfo(C_Item result,bool isFragMent)
    {
        HideEntireCardInfo();

        if (result.type == 6)
        {
            theEquipmentEntireCardInfo.gameObject.SetActive(true);
            theEquipmentEntireCardInfo.ApplyInfo(result,isFragMent);
        }
        else if (result.type == 7)
        {
            theRetinueEntireCardInfo.gameObject.SetActive(true);
            theRetinueEntireCardInfo.ApplyInfo(result,isFragMent);
        }
    }

    public void ApplyInfoForPreview(C_Item result)
    {
        HideEntireCardInfo();

        // Retinue is checked first here, unlike the other overloads; the type sets don't overlap,
        // so the order doesn't change the result.
        if (result.type == 7 || result.type == 2)
        {
            theRetinueEntireCardInfo.gameObject.SetActive(true);
            theRetinueEntireCardInfo.ApplyInfo(result);///预览详细信息面板
            theRetinueEntireCardInfo.SetTitleToPreview();///设置右上角标题
        }
        else if(result.type == 6 || result.type == 1)
        {
            theEquipmentEntireCardInfo.gameObject.SetActive(true);
            theEquipmentEntireCardInfo.ApplyInfo(result);///预览详细信息面板
            theEquipmentEntireCardInfo.SetTitleToPreview();///设置右上角标题
        }
    }
    
    /// <summary>
    /// Runs at the start of every ApplyInfo, so each call pops the model stack once even when no
    /// card ends up shown.
    /// </summary>
    private void HideEntireCardInfo()
    {
        theEquipmentEntireCardInfo.gameObject.SetActive(false);
        theRetinueEntireCardInfo.gameObject.SetActive(false);
        LoadingManager.Instance.PopModelStack();
    }
}
