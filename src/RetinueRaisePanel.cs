/*
 * Runs the star-raise screen for one retinue. ApplyInfo stores the retinue and shows it beside a
 * copy one star higher. It reads the raise row for the current star to show the reborn requirement
 * and the two ingredient costs, records whether each cost is covered, and then has
 * CalculateOneBtnRaiseTimes count how many stars the stock pays for in a row. The click handlers
 * act on the flags, counts and cached retinue that ApplyInfo leaves, so it must run before any of
 * them. Raise and buy requests go to the server behind a wait panel, and RefreshScreen rebuilds
 * the panel from player data by ItemID.
 */
using System;
using UnityEngine;

public class RetinueRaisePanel : MonoBehaviour
{
    public GameObject previousRetinueBtn;
    public GameObject nextRetinueBtn;
    public RetinueRaisePanelRetinueDetail beforeRetinueDetail;
    public RetinueRaisePanelRetinueDetail afterRetinueDetail;
    public EquipmentRaisePanelIngrediantProp raiseStoneIngrediantProp;
    public EquipmentRaisePanelIngrediantProp crackIngrediantProp;
    public GeneralItem firstIngrediantGeneralItem;
    public UILabel firstIngrediantNumLabel;
    public GeneralItem secondIngrediantGeneralItem;
    public UILabel secondIngrediantNumLabel;
    /// <summary>
    /// The retinue the panel was last built for; every handler and the one-click count read its
    /// ItemID and raise.
    /// </summary>
    private C_Retinue operatingRetinueCache;
    public UILabel limitOfRebornLabel;
    public GameObject raiseBtn_Normal;
    public GameObject raiseBtn_Gray;
    public GameObject oneBtnRaiseBtn_Normal;
    public GameObject oneBtnRaiseBtn_Gray;
    public UILabel oneBtnRaiseTimesLabel;
    /// <summary>
    /// Holds the ingredient item built by the last ApplyInfo whose row needed item 0xc353; it is
    /// not reset when a row needs none.
    /// </summary>
    private C_Item firstIngrediantItemCache = new C_Item();
    private C_Item secondIngrediantItemCache = new C_Item();
    private bool raiseStoneIsEnough;
    /// <summary>
    /// Positive when stock is short. It is set only in the branch where the current row needs item
    /// 0xc353, and it is the quantity the buy request and the diamond prompt use.
    /// </summary>
    private int raiseStoneLackNum;
    private bool crackIsEnough;
    /// <summary>
    /// Number of consecutive stars the current stock and reborn count allow, as worked out by
    /// CalculateOneBtnRaiseTimes; zero greys the one-click button.
    /// </summary>
    private int oneBtnRaiseTimes;

    public void ApplyInfo(C_Retinue targetRetinue)
    {
        this.operatingRetinueCache = targetRetinue;
        // The preview works on a copy, so raising its star leaves the shown and cached retinue
        // unchanged.
        C_Retinue retinue = new C_Retinue();
        retinue.Copy(targetRetinue);
        retinue.raise++;
        this.beforeRetinueDetail.ApplyInfo(targetRetinue);
        this.afterRetinueDetail.ApplyInfo(retinue);
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        // The row keyed by the current star holds the cost and requirement of going to the next
        // star.
        RetinueConfigManger.RetinueRaiseConfig config3 = RetinueConfigManger.GetRetinueRaiseConfig(targetRetinue.raise);
        if (config3.needPlayerRebornTimes > 0)
        {
            this.limitOfRebornLabel.gameObject.SetActive(true);
            if (GameData.Instance.playerInfo.rebornTimes >= config3.needPlayerRebornTimes)
            {
                this.limitOfRebornLabel.text = string.Format(LSCManager.GetLS(LSInfo.需要_转), config3.needPlayerRebornTimes);
                this.raiseBtn_Normal.SetActive(true);
                this.raiseBtn_Gray.SetActive(false);
            }
            else
            {
                // The "[FF0000]" prefix is NGUI colour markup that turns the requirement text red
                // when the player's reborn count is too low.
                this.limitOfRebornLabel.text = string.Format("[FF0000]" + LSCManager.GetLS(LSInfo.需要_转), config3.needPlayerRebornTimes);
                this.raiseBtn_Normal.SetActive(false);
                this.raiseBtn_Gray.SetActive(true);
            }
        }
        else
        {
            this.limitOfRebornLabel.gameObject.SetActive(false);
            this.raiseBtn_Normal.SetActive(true);
            this.raiseBtn_Gray.SetActive(false);
        }
        if (config3.raiseStoneNum > 0)
        {
            C_Item item = new C_Item();
            item.ItemID = 0xc353;
            item.type = 5;
            item.Num = config3.raiseStoneNum;
            this.firstIngrediantItemCache = item;
            this.firstIngrediantGeneralItem.ApplyInfo(item);
            this.firstIngrediantNumLabel.text = EquipmentRaisePanelIngrediantProp.GetString(0xc353, config3.raiseStoneNum);
            this.raiseStoneIsEnough = GameData.Instance.playerInfo.GetItemNum(0xc353) >= config3.raiseStoneNum;
            // Example: a cost of 30 with 25 in stock gives a lack of 5; with enough stock the
            // value is zero or negative.
            this.raiseStoneLackNum = config3.raiseStoneNum - ((int) GameData.Instance.playerInfo.GetItemNum(0xc353));
        }
        else
        {
            this.firstIngrediantGeneralItem.Hide();
            this.raiseStoneIsEnough = true;
        }
        if (config3.crackNumNeeded > 0)
        {
            C_Item item2 = new C_Item();
            item2.ItemID = retinueConfig.relatedCrackNumID;
            item2.type = 2;
            item2.Num = config3.crackNumNeeded;
            this.secondIngrediantItemCache = item2;
            this.secondIngrediantGeneralItem.ApplyInfo(item2);
            // The crack item ID comes from the retinue's own config, so each retinue uses its own
            // crack item while the stone ID is fixed.
            this.secondIngrediantNumLabel.text = EquipmentRaisePanelIngrediantProp.GetString(retinueConfig.relatedCrackNumID, config3.crackNumNeeded);
            if (GameData.Instance.playerInfo.GetItemNum(retinueConfig.relatedCrackNumID) >= config3.crackNumNeeded)
            {
                this.crackIsEnough = true;
            }
            else
            {
                this.crackIsEnough = false;
            }
        }
        else
        {
            this.secondIngrediantGeneralItem.Hide();
            this.crackIsEnough = true;
        }
        // Must come after operatingRetinueCache is set, because the count is taken from that
        // cached retinue.
        this.CalculateOneBtnRaiseTimes();
        if (this.oneBtnRaiseTimes > 0)
        {
            this.oneBtnRaiseBtn_Normal.SetActive(true);
            this.oneBtnRaiseBtn_Gray.SetActive(false);
        }
        else
        {
            this.oneBtnRaiseBtn_Normal.SetActive(false);
            this.oneBtnRaiseBtn_Gray.SetActive(true);
        }
        bool inFormation = false;
        // Previous and next buttons appear only when the retinue's ItemID matches an entry in the
        // formation list, since neighbours are looked up through HelperTools.
        for (int j = 0; j < GameData.Instance.playerInfo.retinueFormationList.Count; j++)
        {
            if (targetRetinue.ItemID == GameData.Instance.playerInfo.retinueFormationList[j].retinueID)
            {
                inFormation = true;
            }
        }
        if (inFormation)
        {
            this.previousRetinueBtn.SetActive(true);
            this.nextRetinueBtn.SetActive(true);
        }
        else
        {
            this.previousRetinueBtn.SetActive(false);
            this.nextRetinueBtn.SetActive(false);
        }
    }

    public void OnReturnBtnClicked()
    {
        // The previous UI state is restored first, then the detail panel reapplies the way it was
        // entered.
        UIMain.Instance.ReturnToLastUIState();
        UIMain.Instance.theRetinueDetailPanel.ApplyLastEnterType();
    }

    /// <summary>
    /// Simulates raises from the current star, adding each row's costs to running totals and
    /// comparing them with the stock read once at the start, then writes the count label.
    /// </summary>
    private void CalculateOneBtnRaiseTimes()
    {
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(this.operatingRetinueCache.ItemID);
        this.oneBtnRaiseTimes = 0;
        int tempRaise = this.operatingRetinueCache.raise;
        int stoneCostTotal = 0;
        int crackCostTotal = 0;
        double stoneStock = GameData.Instance.playerInfo.GetItemNum(0xc353);
        double crackStock = GameData.Instance.playerInfo.GetItemNum(retinueConfig.relatedCrackNumID);
        // The loop ends when the star a step reaches has no config row, the reborn requirement
        // fails or one of the running totals exceeds the stock.
        while (true)
        {
            RetinueConfigManger.RetinueRaiseConfig config2 = RetinueConfigManger.GetRetinueRaiseConfig(tempRaise);
            // A raiseID of 0 on the next star's row marks the end of the table, so no raise is
            // counted past the last configured star.
            if (RetinueConfigManger.GetRetinueRaiseConfig(tempRaise + 1).raiseID == 0)
            {
                break;
            }
            if (config2.needPlayerRebornTimes > 0)
            {
                if (GameData.Instance.playerInfo.rebornTimes < config2.needPlayerRebornTimes)
                {
                    break;
                }
            }
            if (config2.raiseStoneNum > 0)
            {
                // Example: 50 stones in stock and 20 per star give totals of 20, 40 and then 60,
                // which exceeds 50 and stops the loop, so the count is 2.
                stoneCostTotal += config2.raiseStoneNum;
                if (stoneStock < stoneCostTotal)
                {
                    break;
                }
            }
            if (config2.crackNumNeeded > 0)
            {
                crackCostTotal += config2.crackNumNeeded;
                if (crackStock < crackCostTotal)
                {
                    break;
                }
            }
            tempRaise++;
            this.oneBtnRaiseTimes++;
        }
        if (this.oneBtnRaiseTimes > 0)
        {
            this.oneBtnRaiseTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.可升_星), this.oneBtnRaiseTimes);
        }
        else
        {
            // With no affordable star the count label is cleared rather than showing zero.
            this.oneBtnRaiseTimesLabel.text = string.Empty;
        }
    }

    private void BuyRetinueRaiseStoneImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        // The callback is registered before the purchase is sent so that the server reply triggers
        // it. When it runs, the panel is rebuilt and the raise is retried with the new stock.
        UIMain.Instance.RegisterBuyTimesServerResponse(new Action(this.RefreshAndOnRaiseBtnClicked));
        NetSender.instance.DiamondBuyCommodity(0xc353, this.raiseStoneLackNum);
    }

    private void RefreshAndOnRaiseBtnClicked()
    {
        this.ApplyInfo(this.operatingRetinueCache);
        this.OnRaiseBtnClicked();
    }

    public void OnFirstIngrediantClickedShowTips()
    {
        UIMain.Instance.ShowHowToGetIt(this.firstIngrediantGeneralItem.OperatingItemCache);
    }

    public void OnNextRetinueBtnClicked()
    {
        this.ApplyInfo(HelperTools.GetRightRetinueOfTargetRetinue(this.operatingRetinueCache));
    }

    public void OnOneBtnRaiseBtnClicked()
    {
        if (this.oneBtnRaiseTimes > 0)
        {
            GameMain.instance.EnterWaitServerPanel();
            // Same request as the single raise apart from the last argument, which is 0 here and 1
            // there.
            NetSender.instance.Send_RetinueRunesStarUp(this.operatingRetinueCache.ItemID, this.operatingRetinueCache.raise, 0);
        }
    }

    public void OnPreviousRetinueBtnClicked()
    {
        this.ApplyInfo(HelperTools.GetLeftRetinueOfTargetRetinue(this.operatingRetinueCache));
    }

    /// <summary>
    /// Checks run in order: reborn count, then crack, then stones. A crack shortage opens the
    /// how-to-get view, and a stone shortage offers to buy the lack.
    /// </summary>
    public void OnRaiseBtnClicked()
    {
        RetinueConfigManger.RetinueRaiseConfig retinueRaiseConfig = RetinueConfigManger.GetRetinueRaiseConfig(this.operatingRetinueCache.raise);
        if (GameData.Instance.playerInfo.rebornTimes >= retinueRaiseConfig.needPlayerRebornTimes)
        {
            if (this.crackIsEnough)
            {
                if (this.raiseStoneIsEnough)
                {
                    GameMain.instance.EnterWaitServerPanel();
                    NetSender.instance.Send_RetinueRunesStarUp(this.operatingRetinueCache.ItemID, this.operatingRetinueCache.raise, 1);
                }
                else
                {
                    // The prompt states a price of 2 diamonds per missing item; a lack of 5 shows
                    // 10.
                    UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.购买转生石), string.Format(LSCManager.GetLS(LSInfo.您当前拥有的升星石不足_是否要花费_钻石补足), 2 * this.raiseStoneLackNum), new Action(this.BuyRetinueRaiseStoneImpl), null);
                }
            }
            else
            {
                UIMain.Instance.ShowHowToGetIt(this.secondIngrediantItemCache);
            }
        }
        else
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.无法升星), LSCManager.GetLS(LSInfo.主角转生次数不足));
        }
    }

    public void HowToGetFirstIngrediant()
    {
        Debug.Log("First");
        // Uses the item cached by ApplyInfo through the tips panel, while
        // OnFirstIngrediantClickedShowTips uses the GeneralItem's own cached item through UIMain.
        UIMain.Instance.theTipsPanel.ShowHowToGetIt(this.firstIngrediantItemCache);
    }

    public void HowToGetSecondIngrediant()
    {
        Debug.Log("Second");
        UIMain.Instance.theTipsPanel.ShowHowToGetIt(this.secondIngrediantItemCache);
    }

    public void OnSecondIngrediantClickedShowTips()
    {
        UIMain.Instance.ShowHowToGetIt(this.secondIngrediantGeneralItem.OperatingItemCache);
    }

    public void RefreshScreen()
    {
        // Reads the retinue again from player data by ItemID, so the panel reflects the stored
        // star after a server update.
        C_Retinue retinue = GameData.Instance.playerInfo.GetRetinue(this.operatingRetinueCache.ItemID);
        this.ApplyInfo(retinue);
    }
}
