/*
 * Shows the seven-day goals panel from two cached server replies, one holding the goals and one
 * the store items, each filtered to the selected day. ApplyInfo stores the goals, selects the
 * current day and opens the goals view. Refresh then redraws the day tabs and rebuilds whichever
 * list is visible. Claiming a reward or buying an item only sends a request behind the wait panel.
 * The matching server callback then updates the cached item in place and calls Refresh again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Seven-day goals: a tab for each day, showing that day's goals or that day's discount store.
/// Days after the current one stay locked.
/// </summary>
public class SevenDayTargetPanel : MonoBehaviour
{
    public GameObject[] dayTabSelectedMarks = new GameObject[0];
    public GameObject[] dayTabLockedMarks = new GameObject[0];
    public GameObject targetRoot;
    public GameObject storeRoot;
    public UICustomPropRoot theTargetPropRoot;
    public UICustomPropRoot theStorePropRoot;
    public UILabel recentDayLabel;

    /// <summary>
    /// Set by the store info reply, which arrives before the goals.
    /// </summary>
    public C_SevenDaysStoreInfo sevenDayStoreInfoCache;

    C_SevenDaysTargetInfo targetInfoCache;
    C_SevenDaysTargetItem claimingItem;
    int selectedDay = 1;
    bool showingStore;

    public void ApplyInfo(C_SevenDaysTargetInfo inputInfo)
    {
        targetInfoCache = inputInfo;
        recentDayLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_天), GameData.Instance.sevenDayTargetRecentDay);
        // A current day of 9 selects tab 7 and a day of 0 selects tab 1, so the selection always
        // names an existing tab.
        selectedDay = Mathf.Clamp(GameData.Instance.sevenDayTargetRecentDay, 1, 7);
        showingStore = false;
        Refresh();
    }

    void Refresh()
    {
        // The locked marks are read with the same index, so that array must be at least as long as
        // the selected marks. A tab is locked when its day is after the current day: with current
        // day 3, tabs 4 to 7 show the lock.
        for (int i = 0; i < dayTabSelectedMarks.Length; i++)
        {
            dayTabSelectedMarks[i].SetActive(i + 1 == selectedDay);
            dayTabLockedMarks[i].SetActive(i + 1 > GameData.Instance.sevenDayTargetRecentDay);
        }
        targetRoot.SetActive(!showingStore);
        storeRoot.SetActive(showingStore);
        if (showingStore)
        {
            ApplyStore();
        }
        else
        {
            ApplyTargets();
        }
    }

    void ApplyTargets()
    {
        List<C_SevenDaysTargetItem> dayItems = new List<C_SevenDaysTargetItem>();
        // Reads targetInfoCache, which only ApplyInfo sets, so ApplyInfo must have run before the
        // goals view is drawn.
        for (int i = 0; i < targetInfoCache.itemList.Count; i++)
        {
            if (targetInfoCache.itemList[i].day == selectedDay)
            {
                dayItems.Add(targetInfoCache.itemList[i]);
            }
        }
        theTargetPropRoot.CreateProp(dayItems.Count);
        for (int i = 0; i < dayItems.Count; i++)
        {
            C_SevenDaysTargetItem item = dayItems[i];
            // item is declared inside the loop, so each delegate captures its own goal and each
            // button claims the right one.
            theTargetPropRoot.customPropList[i].GetComponent<TargetProgressProp>().ApplyInfo(item.description, item.currentNum, item.maxNum, item.reward, item.rewardGotten, delegate { ClaimReward(item); });
        }
    }

    void ApplyStore()
    {
        List<C_SevenDaysStoreItem> dayItems = new List<C_SevenDaysStoreItem>();
        // Until a store reply has arrived, the list stays empty and the store view shows no items.
        if (sevenDayStoreInfoCache != null)
        {
            for (int i = 0; i < sevenDayStoreInfoCache.itemList.Count; i++)
            {
                if (sevenDayStoreInfoCache.itemList[i].day == selectedDay)
                {
                    dayItems.Add(sevenDayStoreInfoCache.itemList[i]);
                }
            }
        }
        theStorePropRoot.CreateProp(dayItems.Count);
        for (int i = 0; i < dayItems.Count; i++)
        {
            theStorePropRoot.customPropList[i].GetComponent<SevenDayStoreItemProp>().ApplyInfo(dayItems[i]);
        }
    }

    void ClaimReward(C_SevenDaysTargetItem item)
    {
        // Only one claim is tracked at a time; the confirmation marks whichever goal is stored
        // here.
        claimingItem = item;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SEVENDAYSTARGET_GET_REWARD(item.id);
    }

    public void OnSevenDayTargetServerGetRewardConfirmed(C_SevenDaysGetReward result)
    {
        // A confirmation with no claim pending only redraws. The available count is lowered but
        // never taken below 0.
        if (claimingItem != null)
        {
            claimingItem.rewardGotten = true;
            claimingItem = null;
            if (GameData.Instance.availbleSevenDayTargetNum > 0)
            {
                GameData.Instance.availbleSevenDayTargetNum--;
            }
        }
        Refresh();
    }

    /// <summary>
    /// The bought item's count goes up by one.
    /// </summary>
    public void OnServerSevenDayStoreBuyConfirmed(C_SevenDaysStoreBuyResult result)
    {
        if (sevenDayStoreInfoCache != null)
        {
            for (int i = 0; i < sevenDayStoreInfoCache.itemList.Count; i++)
            {
                C_SevenDaysStoreItem item = sevenDayStoreInfoCache.itemList[i];
                // An item is matched on both itemID and day, and every match is counted, not just
                // the first.
                if (item.itemID == result.itemID && item.day == result.day)
                {
                    item.currentNum++;
                }
            }
        }
        Refresh();
    }

    public void OnBuyStoreItem(C_SevenDaysStoreItem item)
    {
        // Sold-out is checked first, then diamonds. With a price of 300 and 120 diamonds, the
        // shortfall passed on is 180.
        if (item.currentNum >= item.maxNum)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.该商品已售完));
            return;
        }
        if (GameData.Instance.playerInfo.Diamond < item.price)
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(item.price - GameData.Instance.playerInfo.Diamond);
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SEVENDAYSSTORE_BUY(item.day, item.itemID);
    }

    void SelectDay(int day)
    {
        // A locked day keeps the current selection and only shows a message.
        if (day > GameData.Instance.sevenDayTargetRecentDay)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.未解锁));
            return;
        }
        selectedDay = day;
        Refresh();
    }

    public void OnDay1BtnClicked() { SelectDay(1); }
    public void OnDay2BtnClicked() { SelectDay(2); }
    public void OnDay3BtnClicked() { SelectDay(3); }
    public void OnDay4BtnClicked() { SelectDay(4); }
    public void OnDay5BtnClicked() { SelectDay(5); }
    public void OnDay6BtnClicked() { SelectDay(6); }
    public void OnDay7BtnClicked() { SelectDay(7); }

    public void OnTargetTabBtnClicked()
    {
        showingStore = false;
        Refresh();
    }

    public void OnStoreTabBtnClicked()
    {
        showingStore = true;
        Refresh();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
