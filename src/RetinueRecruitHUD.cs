/*
 * Drives one recruit panel from a C_CardBagDetail: currency count and icons, reward previews,
 * sureTimes, draw costs and a countdown to the next free draw. ApplyInfo caches the detail,
 * renders it and gives the two draw buttons a back reference with counts 1 and 10. Update then
 * recomputes elapsed time about once a second and redraws the countdown. OnDrawCardBtnClicked
 * checks VIP level and diamonds against the cached costs before sending the draw request. It also
 * sets waitingForNetResult, which the owner reads to decide whether Refresh should merge the
 * server response into the cache.
 */
using System;
using UnityEngine;

public class RetinueRecruitHUD : MonoBehaviour
{
    public UILabel totalCountLabel;
    public UILabel limitTimeLabel;
    public GameObject singleConsumeCostRoot;
    public UILabel nextFreeTimeLabel;
    public UILabel surelyGetItemsLabel;
    public UILabel consumeOneTimeLabel;
    public UILabel consumeTenTimesLabel;
    public UISprite totalCountIcon;
    public UISprite consumeOneTimeIcon;
    public UISprite consumeTenTimesIcon;

    public DrawCardRewardClick[] drawCardClick;

    public GeneralItem[] rewardGeneralItems;

    public SingleAlertMark theSingleAlertMark;

    /// <summary>
    /// Seconds between free draws, set in ApplyInfo: 600 for the bag paid with item 50005, 172800
    /// (48 hours) otherwise.
    /// </summary>
    private int limitTime;
    /// <summary>
    /// Set by DisplayRestTime; lets OnDrawCardBtnClicked send a draw even when diamonds are short.
    /// </summary>
    private bool canDrawFree;
    private long nowTimeStamp;
    private long lastRecruitTime;
    /// <summary>
    /// Static, so every instance shares it; each caller writes it right before DisplayRestTime
    /// reads it.
    /// </summary>
    private static long totalSeconds;

    /// <summary>
    /// Unity colors use 0 to 1 channels, hence the division by 255.
    /// </summary>
    private Color c = new Color(255f / 255f, 217f / 255f, 149f / 255f);

    private float timer;

    /// <summary>
    /// Set when this panel sends a draw; the owning RetinueRecruitProp reads it and clears it.
    /// </summary>
    public bool waitingForNetResult;

    /// <summary>
    /// Starts empty so Update and DisplayRestTime can read it before the first ApplyInfo; ApplyInfo
    /// then stores the passed object itself, so Refresh edits that same object.
    /// </summary>
    private C_CardBagDetail cardBagDetailCache = new C_CardBagDetail();

    public void ApplyInfo(C_CardBagDetail result)
    {
        if (result.cardType != 2)
        {
            if (limitTimeLabel != null)
            {
                limitTimeLabel.text = string.Empty;
            }

            if (nextFreeTimeLabel != null)
            {
                nextFreeTimeLabel.text = string.Empty;
            }
        }

        // When function 39 is locked both timer labels stay blank; DisplayRestTime repeats this
        // check on every tick.
        if (!GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(39))
        {
            if (limitTimeLabel != null)
            {
                limitTimeLabel.text = string.Empty;
            }

            if (nextFreeTimeLabel != null)
            {
                nextFreeTimeLabel.text = string.Empty;
            }
        }

        cardBagDetailCache = result;
        double currencyViewerMainTextNum;
        if (result.consumeType == 1)
        {
            // For the item-50005 bag, show that item's count and icon, use a 10-minute free timer,
            // and show the alert mark whenever the player holds at least one.
            currencyViewerMainTextNum = GameData.Instance.playerInfo.GetItemNum(50005);
            if (totalCountIcon != null) totalCountIcon.spriteName = "50005";
            if (consumeOneTimeIcon != null) consumeOneTimeIcon.spriteName = "50005";
            if (consumeTenTimesIcon != null) consumeTenTimesIcon.spriteName = "50005";
            limitTime = 600;
            if (theSingleAlertMark != null)
            {
                if (currencyViewerMainTextNum > 0)
                {
                    theSingleAlertMark.Show();
                }
                else
                {
                    theSingleAlertMark.Hide();
                }
            }
        }
        else
        {
            // Any other consumeType shows diamonds, uses a 48-hour free timer and leaves the alert
            // mark as it was.
            currencyViewerMainTextNum = GameData.Instance.playerInfo.Diamond;
            if (totalCountIcon != null) totalCountIcon.spriteName = "CrystalIcon";
            if (consumeOneTimeIcon != null) consumeOneTimeIcon.spriteName = "CrystalIcon";
            if (consumeTenTimesIcon != null) consumeTenTimesIcon.spriteName = "CrystalIcon";
            limitTime = 172800;
        }

        if (totalCountLabel != null) totalCountLabel.text = currencyViewerMainTextNum.ToString();
        nowTimeStamp = GetTimeStamp();
        lastRecruitTime = result.lastRecruitTime;

        // Slot 0 is for the week card and slot i+1 for reward i; if weekCard is null, slot 0 keeps
        // what it showed, and rewards past the last slot are dropped.
        if (rewardGeneralItems.Length > 0)
        {
            if (result.weekCard != null)
            {
                C_Item tempCItem = new C_Item();
                tempCItem.ItemID = result.weekCard.id;
                tempCItem.type = result.weekCard.type;
                tempCItem.Num = 1;
                rewardGeneralItems[0].ApplyInfo(tempCItem);
            }

            for (int i = 0; i < result.drawCardRewardList.Count; i++)
            {
                C_Item tempCItem = new C_Item();
                tempCItem.ItemID = result.drawCardRewardList[i].id;
                tempCItem.type = result.drawCardRewardList[i].type;
                tempCItem.Num = 1;
                if (i + 1 < rewardGeneralItems.Length)
                {
                    rewardGeneralItems[i + 1].ApplyInfo(tempCItem);
                }
            }
        }

        DisplayRestTime(nowTimeStamp, lastRecruitTime);
        if (surelyGetItemsLabel != null)
        {
            surelyGetItemsLabel.text = result.sureTimes.ToString();
        }

        if (consumeOneTimeLabel != null)
        {
            consumeOneTimeLabel.text = result.consumeOneTime.ToString();
        }

        if (consumeTenTimesLabel != null)
        {
            consumeTenTimesLabel.text = result.consumeTenTimes.ToString();
        }

        // Button 0 draws once and button 1 ten times; each gets this HUD and the bag's cardType.
        if (drawCardClick.Length >= 1)
        {
            if (drawCardClick[0] != null)
            {
                drawCardClick[0].GetDrawCardResult(this, result.cardType, 1);
            }
        }

        if (drawCardClick.Length >= 2)
        {
            if (drawCardClick[1] != null)
            {
                drawCardClick[1].GetDrawCardResult(this, result.cardType, 10);
            }
        }
    }

    static RetinueRecruitHUD()
    {
        totalSeconds = 0;
    }

    /// <summary>
    /// Milliseconds since the Unix epoch in UTC; callers divide the difference from lastRecruitTime
    /// by 1000, so lastRecruitTime is expected in the same unit.
    /// </summary>
    public static long GetTimeStamp()
    {
        return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds);
    }

    void Update()
    {
        // Accumulates frame time and recomputes elapsed seconds from the wall clock about once a
        // second, so frame-rate changes don't skew the countdown.
        timer += Time.deltaTime;
        if (timer >= 1)
        {
            timer = 0;
            totalSeconds = (GetTimeStamp() - lastRecruitTime) / 1000;
            DisplayRestTime();
        }
    }

    private void DisplayRestTime()
    {
        if (!GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(39))
        {
            if (limitTimeLabel != null)
            {
                limitTimeLabel.text = string.Empty;
            }

            if (nextFreeTimeLabel != null)
            {
                nextFreeTimeLabel.text = string.Empty;
            }

            return;
        }

        if (limitTimeLabel != null)
        {
            // A remaining free draw replaces the countdown with the free text and hides the
            // single-draw cost.
            if (cardBagDetailCache.freeRecruitTimes > 0)
            {
                canDrawFree = true;
                limitTimeLabel.text = LSCManager.GetLS(LSInfo.本次免费);

                limitTimeLabel.color = c;

                if (singleConsumeCostRoot != null)
                {
                    singleConsumeCostRoot.SetActive(false);
                }

                if (nextFreeTimeLabel != null)
                {
                    nextFreeTimeLabel.text = string.Empty;
                }
            }
            else
            {
                canDrawFree = false;

                string theFormattedTimeString;

                // Formats the remaining seconds as HH:MM:SS with zero padding, e.g. 3725 gives
                // 01:02:05 and 125 gives 00:02:05.
                long restTime = limitTime - totalSeconds;
                if (restTime > 3600)
                {
                    theFormattedTimeString = (restTime / 3600 <= 9 ? "0" : "") + (restTime / 3600) + ":";
                }
                else
                {
                    theFormattedTimeString = "00:";
                }

                if (restTime % 3600 / 60 <= 9)
                {
                    theFormattedTimeString = theFormattedTimeString + "0" + ((restTime % 3600) / 60) + ":";
                }
                else
                {
                    theFormattedTimeString = theFormattedTimeString + ((restTime % 3600) / 60) + ":";
                }

                if (restTime % 3600 % 60 <= 9)
                {
                    theFormattedTimeString = theFormattedTimeString + "0" + (restTime % 3600 % 60);
                }
                else
                {
                    theFormattedTimeString = theFormattedTimeString + (restTime % 3600 % 60);
                }

                // The countdown goes into nextFreeTimeLabel in red; limitTimeLabel is blanked and
                // the cost root is shown again.
                limitTimeLabel.text = string.Empty;

                if (singleConsumeCostRoot != null)
                {
                    singleConsumeCostRoot.SetActive(true);
                }

                if (nextFreeTimeLabel != null)
                {
                    nextFreeTimeLabel.text = LSCManager.GetLS(LSInfo.下次免费) + " " + theFormattedTimeString;

					nextFreeTimeLabel.color = Color.red;
                }
            }
        }
    }

    public void DisplayRestTime(long nowTimeStamp, long lastTimeStamp)
    {
        // Turns a millisecond difference into whole seconds, e.g. 5000 ms apart gives 5.
        totalSeconds = (nowTimeStamp - lastTimeStamp) / 1000;
        DisplayRestTime();
    }

    public void OnDrawCardBtnClicked(int drawCardID, int drawCardTimes)
    {
        // Set before any check, so the flag stays true even when a popup stops the request.
        waitingForNetResult = true;

        if (cardBagDetailCache.consumeType == 1)
        {
            ShopRewardRoot.consumeIconTypeName = "50005";
        }
        else
        {
            ShopRewardRoot.consumeIconTypeName = "CrystalIcon";
        }

        // The cost shown on the reward screen follows ShopRewardRoot's static drawCardTimes, not
        // the drawCardTimes argument.
        if (ShopRewardRoot.drawCardTimes <= 1)
        {
            ShopRewardRoot.consumeTokenNum = cardBagDetailCache.consumeOneTime;
        }
        else
        {
            ShopRewardRoot.consumeTokenNum = cardBagDetailCache.consumeTenTimes;
        }

        int consumeDia = 0;
        // Only consumeType 2 carries a diamond price; for other types consumeDia stays 0, so the
        // diamond test below passes.
        if (cardBagDetailCache.consumeType == 2)
        {
            if (drawCardTimes == 1) consumeDia = cardBagDetailCache.consumeOneTime;
            if (drawCardTimes > 1) consumeDia = cardBagDetailCache.consumeTenTimes;
        }

        // VIP level is checked first; a low level shows the VIP popup even when diamonds would
        // suffice.
        if (GameData.Instance.playerInfo.vipLevel < cardBagDetailCache.vipLevel)
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(cardBagDetailCache.vipLevel);
        }
        else
        {
            if (GameData.Instance.playerInfo.Diamond >= consumeDia || canDrawFree)
            {
                Debug.LogError("SendDrawCard called drawCardID = " + drawCardID.ToString() + " drawCardTimes = " + drawCardTimes.ToString());
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SendDrawCard(drawCardID, drawCardTimes);
            }
            else
            {
                // The popup gets the shortfall, e.g. a cost of 2800 with 2000 diamonds passes 800.
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(consumeDia - GameData.Instance.playerInfo.Diamond);
            }
        }
    }

    public void Refresh(C_DrawCardResponse result)
    {
        // Copies only these three fields from the response into the cached detail, then re-renders
        // from it.
        cardBagDetailCache.freeRecruitTimes = result.freeRecruitTimes;
        cardBagDetailCache.lastRecruitTime = result.lastRecruitTime;
        cardBagDetailCache.sureTimes = result.sureTimes;

        ApplyInfo(cardBagDetailCache);
    }

    public void SimplyRefresh()
    {
        // Re-renders from the cache, refreshing currency counts and the countdown without new
        // server data.
        ApplyInfo(cardBagDetailCache);
    }
}
