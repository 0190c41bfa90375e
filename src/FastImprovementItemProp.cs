using UnityEngine;

/// <summary>
/// One item in the battle quick-upgrade "recent loot" tab; items not looked at yet carry a new
/// mark.
/// </summary>
public class FastImprovementItemProp : MonoBehaviour
{
    public GeneralItem theGeneralItem;
    public UILabel nameLabel;
    public GameObject newMark;

    public void ApplyInfo(C_Item inputItem, bool isNew)
    {
        theGeneralItem.ApplyInfo(inputItem);
        nameLabel.text = ItemConfigManager.GetItemConfig(inputItem.ItemID).name;
        newMark.SetActive(isNew);
    }
}
