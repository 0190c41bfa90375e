/*
 * Runs the level-up screen for one retinue. ApplyInfo caches the retinue, compares its HP, dps and
 * hps bonuses with a copy one level higher, and works out how many levels the player's stock of
 * item 0xc354 pays for without passing the player's own level. The Strengthen button sends a
 * single level and the auto button sends that worked-out count, each behind a wait panel. Previous
 * and next navigation rebuild this panel and update the detail panel's cached retinue.
 */
using UnityEngine;

public class RetinueStrengthenPanel : MonoBehaviour
{
    public GameObject previousRetinueBtn;
    public GameObject nextRetinueBtn;
    public UILabel retinueNameLabel;
    public UILabel beforeLevelLabel;
    public GameObject hpRootObj;
    public UILabel HPbeforeLabel;
    public UILabel HPAfterLabel;
    public UILabel HPDeltaLabel;
    public GameObject dpsRootObj;
    public UILabel dpsBeforeLabel;
    public UILabel dpsAfterLabel;
    public UILabel dpsDeltaLabel;
    public GameObject hpsRootObj;
    public UILabel hpsBeforeLabel;
    public UILabel hpsAfterLabel;
    public UILabel hpsDeltaLabel;
    public EntourageStarRoot theStarRoot;
    public UILabel costEXPBookLabel;
    public UILabel totalEXPBookLabel;
    public UIButton strengthenButton;
    public UIButton autoStrengthenButton;
    public UITexture retinueTexture;
    public UISprite retinueBorder;
    public UISprite retinueTypeIcon;
    public UILabel battlePowerLabel;
    /// <summary>
    /// Set by ApplyInfo and read by every send, navigation and refresh handler.
    /// </summary>
    private C_Retinue operatingRetinueCache;
    /// <summary>
    /// Count of levels the current stock can buy in a row, capped by the player level; zero makes
    /// the auto button show a message instead of sending.
    /// </summary>
    private int fastLevelUPTimesCache;
    /// <summary>
    /// Sum of the item costs for the levels counted in fastLevelUPTimesCache.
    /// </summary>
    private long totalCostCache;

    public void ApplyInfo(C_Retinue targetRetinue)
    {
        this.operatingRetinueCache = targetRetinue;
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        this.retinueNameLabel.text = HelperTools.AssembleRetinueName(targetRetinue.rank, retinueConfig.prefix + retinueConfig.name);
        this.operatingRetinueCache = targetRetinue;
        C_Retinue retinue = new C_Retinue();
        retinue.Copy(targetRetinue);
        retinue.LV++;
        BonusBattleInfo info = BattleLogic.CalculateSingleRetinueBonus(targetRetinue);
        BonusBattleInfo info2 = BattleLogic.CalculateSingleRetinueBonus(retinue);
        // The level label reads retinue level over player level, which is the cap both buttons
        // respect.
        this.beforeLevelLabel.text = targetRetinue.LV.ToString() + "/" + GameData.Instance.playerInfo.Lv.ToString();
        this.HPbeforeLabel.text = HelperTools.TranslateDoubleToGString(info.HPBonus);
        this.HPAfterLabel.text = HelperTools.TranslateDoubleToGString(info2.HPBonus);
        this.HPDeltaLabel.text = "+" + HelperTools.TranslateDoubleToGString(info2.HPBonus - info.HPBonus);
        // A stat row is shown only when the next level raises that stat.
        this.hpRootObj.SetActive((info2.HPBonus - info.HPBonus) > 0.0);
        this.dpsBeforeLabel.text = HelperTools.TranslateDoubleToGString(info.dpsBonus);
        this.dpsAfterLabel.text = HelperTools.TranslateDoubleToGString(info2.dpsBonus);
        this.dpsDeltaLabel.text = "+" + HelperTools.TranslateDoubleToGString(info2.dpsBonus - info.dpsBonus);
        this.dpsRootObj.SetActive((info2.dpsBonus - info.dpsBonus) > 0.0);
        this.hpsBeforeLabel.text = HelperTools.TranslateDoubleToGString(info.hppsBonus);
        this.hpsAfterLabel.text = HelperTools.TranslateDoubleToGString(info2.hppsBonus);
        this.hpsDeltaLabel.text = "+" + HelperTools.TranslateDoubleToGString(info2.hppsBonus - info.hppsBonus);
        this.hpsRootObj.SetActive((info2.hppsBonus - info.hppsBonus) > 0.0);
        this.theStarRoot.SetStarNum(targetRetinue.raise);
        // Cost of the next single level, taken from the level-up table for the current level.
        this.costEXPBookLabel.text = HelperTools.TranslateLongToGString(RetinueConfigManger.GetRetinueLevelUpNeedExpBookNum(targetRetinue.LV));
        this.totalEXPBookLabel.text = HelperTools.TranslateLongToGString((long) GameData.Instance.playerInfo.GetItemNum(0xc354));
        this.totalCostCache = 0L;
        int reachableLevel = targetRetinue.LV;
        this.fastLevelUPTimesCache = 0;
        double expBookStock = GameData.Instance.playerInfo.GetItemNum(0xc354);
        int lv = targetRetinue.LV;
        // Example: retinue level 10, player level 13, stock 100, level costs 30, 40 and 50. The
        // totals 30 and 70 fit, giving a count of 2; 120 does not fit.
        while (lv < GameData.Instance.playerInfo.Lv)
        {
            long levelCost = RetinueConfigManger.GetRetinueLevelUpNeedExpBookNum(lv);
            this.totalCostCache += levelCost;
            if (this.totalCostCache <= expBookStock)
            {
                reachableLevel = lv + 1;
                this.fastLevelUPTimesCache = reachableLevel - targetRetinue.LV;
            }
            else
            {
                // The level that did not fit is taken back out, so the total matches the levels
                // counted.
                this.totalCostCache -= levelCost;
                break;
            }
            lv++;
        }
        if (this.fastLevelUPTimesCache > 0)
        {
            this.autoStrengthenButton.SetState(UIButtonColor.State.Normal, true);
            this.autoStrengthenButton.normalSprite = "Btn";
        }
        else
        {
            this.autoStrengthenButton.SetState(UIButtonColor.State.Disabled, true);
            this.autoStrengthenButton.normalSprite = "BtnGray";
        }
        // The single-level button is gated only by the player-level cap, not by the item stock.
        bool canLevelUp = (targetRetinue.LV + 1) <= GameData.Instance.playerInfo.Lv;
        this.strengthenButton.SetState(!canLevelUp ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal, true);
        this.strengthenButton.normalSprite = !canLevelUp ? "BtnGray" : "Btn";
        HelperTools.SetRetinueTextures(retinueConfig.relatedPrefabName, this.retinueTexture);
        this.retinueTexture.mainTexture = this.retinueTexture.material.mainTexture;
        // Border and type icon sprites are named after the config's start raise and small hero
        // type values.
        this.retinueBorder.spriteName = retinueConfig.startRaise.ToString();
        this.retinueTypeIcon.spriteName = retinueConfig.smallHeroType.ToString();
        BonusBattleInfo info3 = GameData.Instance.playerInfo.CalculateSingleRetinueBattleInfoWithAllBonus(targetRetinue);
        this.battlePowerLabel.text = HelperTools.TranslateDoubleToGString(info3.battlePower);
        // Navigation buttons are shown only for retinues whose ItemID is in the formation list.
        bool inFormation = false;
        for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++)
        {
            if (targetRetinue.ItemID == GameData.Instance.playerInfo.retinueFormationList[i].retinueID)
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

    private void AutoStrengthenImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        // Sends the current level together with the count, so the request describes the whole
        // multi-level step.
        NetSender.instance.Send_RetinueLevelUp(this.operatingRetinueCache.ItemID, this.operatingRetinueCache.LV, this.fastLevelUPTimesCache);
    }

    public void OnAutoStrengthenBtnClicked()
    {
        if (this.fastLevelUPTimesCache > 0)
        {
            this.AutoStrengthenImpl();
        }
        else if (GameData.Instance.playerInfo.Lv > this.operatingRetinueCache.LV)
        {
            // A zero count below the cap means the stock cannot pay for one level; the other
            // branch covers a retinue already at the player level.
            UIMain.Instance.PopUpSelfDisappearPopUpPanel("[FF0000]" + LSCManager.GetLS(LSInfo.随从经验书不足) + "[-]");
        }
        else
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel("[FF0000]" + LSCManager.GetLS(LSInfo.已经强化到最高等级) + ", " + LSCManager.GetLS(LSInfo.提升玩家等级以提高上限));
        }
    }

    public void OnBuyExpBookBtnClicked()
    {
        UIMain.Instance.PopUpBuyExpBook();
    }

    public void OnNextBtnClicked()
    {
        C_Retinue rightRetinue = HelperTools.GetRightRetinueOfTargetRetinue(this.operatingRetinueCache);
        this.ApplyInfo(rightRetinue);
        // The detail panel is told about the new retinue, so returning to it shows the one reached
        // by navigation.
        if (UIMain.Instance.theRetinueDetailPanel != null)
        {
            UIMain.Instance.theRetinueDetailPanel.UpdateOperatingRetinueCache(rightRetinue);
        }
    }

    public void OnPreviousBtnClicked()
    {
        C_Retinue leftRetinue = HelperTools.GetLeftRetinueOfTargetRetinue(this.operatingRetinueCache);
        this.ApplyInfo(leftRetinue);
        if (UIMain.Instance.theRetinueDetailPanel != null)
        {
            UIMain.Instance.theRetinueDetailPanel.UpdateOperatingRetinueCache(leftRetinue);
        }
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
        // The previous UI state is restored before the detail panel reapplies its enter type.
        UIMain.Instance.theRetinueDetailPanel.ApplyLastEnterType();
    }

    public void OnStrengthenBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        // Always asks for exactly one level from the cached level, whatever the button state.
        NetSender.instance.Send_RetinueLevelUp(this.operatingRetinueCache.ItemID, this.operatingRetinueCache.LV, 1);
    }

    public void RefreshScreen()
    {
        // Rebuilds from the player's stored copy, found by ItemID, so new level and stock values
        // appear.
        C_Retinue retinue = GameData.Instance.playerInfo.GetRetinue(this.operatingRetinueCache.ItemID);
        this.ApplyInfo(retinue);
    }
}
