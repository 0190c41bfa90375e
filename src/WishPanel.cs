using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The wish well: follower soul stones ranked by how often the whole server wished for them. The
/// player picks one and wishes for it, paying diamonds; the soul transfer sub-panel is opened from
/// here too.
/// </summary>
public class WishPanel : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public GeneralItem selectedItem;
    public UILabel selectedItemNameLabel;
    public UILabel costLabel;
    public UILabel wishTimesLabel;
    public SoulTransferPanel theSoulTransferPanel;

    List<C_WishRankDetail> rankListCache = new List<C_WishRankDetail>();
    int selectedItemID = -1;

    public void ApplyInfo(List<C_WishRankDetail> inputRankList)
    {
        rankListCache = inputRankList;
        selectedItemID = -1;
        theSoulTransferPanel.gameObject.SetActive(false);
        theScrollView.ResetPosition();
        RefreshList();
        ApplySelection();
        UpdateCostInfo();
    }

    void RefreshList()
    {
        rankListCache.Sort(CompareByRank);
        thePropRoot.CreateProp(rankListCache.Count);
        for (int i = 0; i < rankListCache.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<WishItemProp>().ApplyInfo(rankListCache[i], rankListCache[i].itemID == selectedItemID);
        }
    }

    static int CompareByRank(C_WishRankDetail a, C_WishRankDetail b)
    {
        return a.rank.CompareTo(b.rank);
    }

    public void OnWishItemPropClicked(int itemID)
    {
        selectedItemID = itemID;
        RefreshList();
        ApplySelection();
    }

    void ApplySelection()
    {
        if (selectedItemID <= 0)
        {
            selectedItem.Hide();
            selectedItemNameLabel.text = LSCManager.GetLS(LSInfo.请先选择许愿目标);
            return;
        }
        ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(selectedItemID);
        selectedItem.gameObject.SetActive(true);
        selectedItem.ApplyInfo(new C_Item(selectedItemID, GameData.Instance.playerInfo.GetItemNum(selectedItemID)));
        selectedItemNameLabel.text = config.name;
    }

    public void OnWishBtnClicked()
    {
        if (selectedItemID <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.请先选择许愿目标));
            return;
        }
        int cost = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.buyWishTimes + 1).wishPrice;
        if (GameData.Instance.playerInfo.Diamond < cost)
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(cost - GameData.Instance.playerInfo.Diamond);
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendWishItem(selectedItemID);
    }

    /// <summary>
    /// The wished item gets the player's and the server's new counts, and every item named in the
    /// new ranking gets its new place.
    /// </summary>
    public void UpdateList(int itemID, int itemTimes, int itemTotalTimes, List<int> newItemIDList, List<int> newItemRankList)
    {
        for (int i = 0; i < rankListCache.Count; i++)
        {
            C_WishRankDetail detail = rankListCache[i];
            if (detail.itemID == itemID)
            {
                detail.myNum = itemTimes;
                detail.itemNum = itemTotalTimes;
            }
            for (int k = 0; k < newItemIDList.Count && k < newItemRankList.Count; k++)
            {
                if (detail.itemID == newItemIDList[k])
                {
                    detail.rank = newItemRankList[k];
                }
            }
        }
        RefreshList();
        ApplySelection();
    }

    /// <summary>
    /// The price of the next wish rises with the wishes already paid today.
    /// </summary>
    public void UpdateCostInfo()
    {
        int paidTimes = GameData.Instance.playerInfo.buyWishTimes;
        costLabel.text = RechargeConfigManager.GetConsumeConfig(paidTimes + 1).wishPrice.ToString();
        wishTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.我已许愿_次), paidTimes);
    }

    public void OnSoulTransferBtnClicked()
    {
        theSoulTransferPanel.ApplyInfo();
    }

    /// <summary>
    /// Leaving the wish screen also closes the soul transfer sub-panel and forgets the pick.
    /// </summary>
    public void Close()
    {
        selectedItemID = -1;
        theSoulTransferPanel.gameObject.SetActive(false);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
