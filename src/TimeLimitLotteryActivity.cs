/*
 * Runs the lottery event page. ApplyInfo caches the server's event info and fills the labels and
 * the goods pool. The buttons check the cached counts, then show the wait panel and send a draw or
 * refresh request. Server replies come back through the On methods, which update the cache and the
 * matching label. A draw never changes the token count locally; the new count arrives as a
 * separate change message.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Time-limited equipment lottery: a pool of goods that can be refreshed, drawn with the event's
/// own token; the tokens held and gathered in total are shown.
/// </summary>
public class TimeLimitLotteryActivity : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel descriptionLabel;
    public GeneralItemPropRoot poolPropRoot;
    public UILabel specialItemNumLabel;
    public UILabel specialItemTotalNumLabel;
    public UILabel drawCostLabel;
    public UILabel refreshCostLabel;

    C_ActivityEquipmentResponse infoCache;

    public void ApplyInfo(C_ActivityEquipmentResponse inputInfo, string inputTitle, string inputDescription)
    {
        infoCache = inputInfo;
        titleLabel.text = inputTitle;
        // The range is shown only when both times are set; otherwise the event is shown as having
        // no end.
        if (inputInfo.startTime != string.Empty && inputInfo.endTime != string.Empty)
        {
            descriptionLabel.text = inputDescription + "\n" + string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_), inputInfo.startTime, inputInfo.endTime);
        }
        else
        {
            descriptionLabel.text = inputDescription + "\n" + LSCManager.GetLS(LSInfo.活动时间_永久);
        }
        poolPropRoot.ApplyInfo(inputInfo.itemList);
        specialItemNumLabel.text = inputInfo.specialItemNum.ToString();
        specialItemTotalNumLabel.text = inputInfo.specialItemTotalNum.ToString();
        drawCostLabel.text = inputInfo.drawCost.ToString();
        refreshCostLabel.text = inputInfo.refreshCost.ToString();
    }

    public void OnDrawBtnClicked()
    {
        Draw(1);
    }

    public void OnTenDrawBtnClicked()
    {
        Draw(10);
    }

    void Draw(int times)
    {
        // The cost scales with the number of draws. With drawCost 5, a ten draw needs 50 tokens,
        // so holding 45 blocks it while a single draw still goes through.
        if (infoCache.specialItemNum < infoCache.drawCost * times)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.积分不足不能转));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_DRAW_ACTIVITY_EQUIP(infoCache.tabID, times);
    }

    public void OnRefreshBtnClicked()
    {
        // The popup is given the shortfall: with refreshCost 20 and 15 diamonds it gets 5.
        if (GameData.Instance.playerInfo.Diamond < infoCache.refreshCost)
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(infoCache.refreshCost - GameData.Instance.playerInfo.Diamond);
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_REFRESH_ACTIVITY_EQUIP(infoCache.tabID);
    }

    public void OnRefreshServerConfirmed(List<C_Item> newItemList)
    {
        // The cache takes the new pool so it matches what is shown.
        infoCache.itemList = newItemList;
        poolPropRoot.ApplyInfo(newItemList);
    }

    public void OnDrawServerConfirmed(C_DrawActivityEquipmentResponse response)
    {
        // Only shows the items won; token counts change through OnSpecialItemChange.
        UIMain.Instance.PopUpGetItemPanel(response.itemList);
    }

    public void OnSpecialItemChange(C_ActivitySepcialItemChange change)
    {
        infoCache.specialItemNum = change.num;
        specialItemNumLabel.text = change.num.ToString();
    }

    public void OnSpecialItemChange_Total(C_ActivitySepcialItemChange change)
    {
        infoCache.specialItemTotalNum = change.num;
        specialItemTotalNumLabel.text = change.num.ToString();
    }
}
