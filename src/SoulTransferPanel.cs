/*
 * Drives the transfer widget from two ID lists. One holds the fragment items the player owns and
 * is rebuilt from inventory on every Refresh; the other holds every follower's fragment and is
 * built once in ApplyInfo. The next buttons cycle an index through each list. The transfer button
 * checks the count locally before sending a request, and the server reply only triggers a Refresh.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Part of the wish screen that turns fragments of one follower's soul stone into another's. The
/// source is picked among the fragments held, the target among every follower's fragment.
/// </summary>
public class SoulTransferPanel : MonoBehaviour
{
    public GeneralItem sourceItem;
    public UILabel sourceNameLabel;
    public GeneralItem targetItem;
    public UILabel targetNameLabel;
    public UIInput convertNumInput;

    List<int> sourceIDList = new List<int>();
    List<int> targetIDList = new List<int>();
    int sourceIndex;
    int targetIndex;

    public void ApplyInfo()
    {
        gameObject.SetActive(true);
        sourceIndex = 0;
        targetIndex = 0;
        convertNumInput.value = "1";
        targetIDList.Clear();
        // Follower configs with a fragment ID of 0 or less are skipped, and duplicates are kept
        // once, in config order.
        for (int i = 0; i < RetinueConfigManger.retinueConfigList.Count; i++)
        {
            int crackID = RetinueConfigManger.retinueConfigList[i].relatedCrackNumID;
            if (crackID > 0 && !targetIDList.Contains(crackID))
            {
                targetIDList.Add(crackID);
            }
        }
        Refresh();
    }

    /// <summary>
    /// Rebuilds the held fragments, which change after every transfer.
    /// </summary>
    void Refresh()
    {
        sourceIDList.Clear();
        List<C_Item> items = GameData.Instance.playerInfo.Items.Items;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].type == (int)ITEM_TYPE.RETINUE_CRACK && items[i].Num > 0)
            {
                sourceIDList.Add(items[i].ItemID);
            }
        }
        // A transfer can use up the selected stack and shrink the list, so an index past its end
        // goes back to 0. The target list does not change between ApplyInfo calls.
        if (sourceIndex >= sourceIDList.Count)
        {
            sourceIndex = 0;
        }
        ApplyItem(sourceIDList, sourceIndex, sourceItem, sourceNameLabel);
        ApplyItem(targetIDList, targetIndex, targetItem, targetNameLabel);
    }

    void ApplyItem(List<int> idList, int index, GeneralItem widget, UILabel nameLabel)
    {
        // An empty list hides the widget and clears the name, so ApplyItem never indexes into it.
        if (idList.Count == 0)
        {
            widget.Hide();
            nameLabel.text = string.Empty;
            return;
        }
        int itemID = idList[index];
        widget.gameObject.SetActive(true);
        widget.ApplyInfo(new C_Item(itemID, GameData.Instance.playerInfo.GetItemNum(itemID)));
        nameLabel.text = ItemConfigManager.GetItemConfig(itemID).name;
    }

    public void OnNextSourceBtnClicked()
    {
        if (sourceIDList.Count > 0)
        {
            // Cycles with wrap-around: with three fragments, index 2 goes back to 0.
            sourceIndex = (sourceIndex + 1) % sourceIDList.Count;
            Refresh();
        }
    }

    public void OnNextTargetBtnClicked()
    {
        if (targetIDList.Count > 0)
        {
            targetIndex = (targetIndex + 1) % targetIDList.Count;
            Refresh();
        }
    }

    public void OnTransferBtnClicked()
    {
        if (sourceIDList.Count == 0 || targetIDList.Count == 0)
        {
            return;
        }
        int num;
        // Text that is not a whole number, or a count of 0 or less, is ignored without a message.
        if (!int.TryParse(convertNumInput.value, out num) || num <= 0)
        {
            return;
        }
        int sourceID = sourceIDList[sourceIndex];
        // The held count is checked here, so an oversized request is stopped before any network
        // call.
        if (GameData.Instance.playerInfo.GetItemNum(sourceID) < num)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.交换所需的源碎片不足));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendSoulConvert(sourceID, targetIDList[targetIndex], num);
    }

    public void OnSoulTransferServerResponse()
    {
        Refresh();
    }

    public void OnCloseBtnClicked()
    {
        gameObject.SetActive(false);
    }
}
