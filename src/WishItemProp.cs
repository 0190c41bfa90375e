/*
 * Fills one wish-list row from a C_WishRankDetail, and a click sends that row's item id to the
 * wish panel, which rebuilds the list with that row marked.
 */
using UnityEngine;

/// <summary>
/// One soul stone on the wish list: its place, the server's and the player's wish counts.
/// </summary>
public class WishItemProp : UICustomProp
{
    public GeneralItem theGeneralItem;
    public UILabel rankLabel;
    public UILabel totalTimesLabel;
    public UILabel myTimesLabel;
    public GameObject selectedMark;

    /// <summary>
    /// Kept from the last ApplyInfo so OnClick can report which item this row shows.
    /// </summary>
    int itemIDCache;

    public void ApplyInfo(C_WishRankDetail detail, bool isSelected)
    {
        itemIDCache = detail.itemID;
        theGeneralItem.ApplyInfo(new C_Item(detail.itemID, 1));
        rankLabel.text = detail.rank.ToString();
        totalTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.全服许愿_次), detail.itemNum);
        // A count of zero or less shows the not-wished text instead of a count.
        myTimesLabel.text = detail.myNum > 0 ? string.Format(LSCManager.GetLS(LSInfo.我已许愿_次), detail.myNum) : LSCManager.GetLS(LSInfo.未许愿);
        selectedMark.SetActive(isSelected);
    }

    public void OnClick()
    {
        UIMain.Instance.theWishPanel.OnWishItemPropClicked(itemIDCache);
    }
}
