/*
 * A popup that offers two ways to get stamina: use one of item 200001 or spend diamonds. PopUp
 * shows the item count and the diamond cost, and turns each button off when it can't be afforded.
 * A click does not act at once. It stores its handler in OnCloseAnimationFinishedAction and starts
 * the close animation, and OnCloseAnimationFinished runs that handler once. The handlers hide the
 * panel, show the wait panel and send a request. The matching ServerConfirmed method then runs the
 * success callback once; if there is none and the scene is the stage scene, it starts the boss
 * fight.
 */
using UnityEngine;
using System;

public class QuickBuyStaminaPopUp : UIBasePopUpPanel
{
    public UILabel staminaPotionNumLabel;
    public UILabel diamondNumLabel;

    public UIButton usePotionBtn;
    public UIButton buyStaminaBtn;

    /// <summary>
    /// Holds the step to run after the close animation. Each click handler sets it, and
    /// OnCloseAnimationFinished runs it and then clears it, so it runs at most once per close.
    /// </summary>
    private System.Action OnCloseAnimationFinishedAction = null;

    /// <summary>
    /// Set by PopUp and run by a ServerConfirmed method, which sets it back to null. When it is
    /// null, those methods fall back to the boss fight, and only in the stage scene.
    /// </summary>
    public System.Action OnBuyStaminaOrUsePotionSuccessAction;
    
    /// <summary>
    /// Stores the callback before the popup shows, replacing any earlier one.
    /// </summary>
    public void PopUp(System.Action inputOnBuyStaminaOrUsePotionSuccessAction)
    {
        OnBuyStaminaOrUsePotionSuccessAction = inputOnBuyStaminaOrUsePotionSuccessAction;
        PopUp();
    }
    
    private void PopUp()
    {
        this.gameObject.SetActive(true);

        double myPotionNum = GameData.Instance.playerInfo.GetItemNum(200001);
        staminaPotionNumLabel.text = "x" + myPotionNum.ToString();
        // The collider is turned off as well as the button being greyed, so a zero count (for
        // example 0 items) cannot be clicked.
        usePotionBtn.SetState(myPotionNum <= 0 ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal, true);
        usePotionBtn.GetComponent<Collider>().enabled = myPotionNum <= 0 ? false : true;

        // The cost is looked up for the next purchase. With buyTimes 2, this reads the config for
        // purchase 3.
        RechargeConfigManager.ConsumeConfig myConsumeConfig = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.bossBattleChallengeInfo.buyTimes + 1);
		int currentDiamondNum = GameData.Instance.playerInfo.Diamond;

        diamondNumLabel.text = "x" + myConsumeConfig.buyStaminaConsume.ToString();
        // The buy button is enabled only when diamonds are at least the cost. With a cost of 50,
        // holding 49 disables it and holding 50 enables it.
        buyStaminaBtn.SetState(currentDiamondNum < myConsumeConfig.buyStaminaConsume ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal, true);
        buyStaminaBtn.GetComponent<Collider>().enabled = currentDiamondNum < myConsumeConfig.buyStaminaConsume ? false : true;

        PlayPopUpAnimation();
    }

    public void OnCloseBtnClicked()
    {
        OnCloseAnimationFinishedAction = OnCloseBtnClickedImpl;
        PlayCloseAnimation();
    }

    private void OnCloseBtnClickedImpl()
    {
        this.gameObject.SetActive(false);
        // Outside the stage scene, closing only hides the panel. Inside it, the FakePause is
        // lifted, and a pending SendTravelHunt pause is also lifted so the route can carry on.
        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {

            BattleManager.Instance.Resume(BattlePauseReason.FakePause);

            if (BattleManager.Instance.IsPause(BattlePauseReason.SendTravelHunt))
            {
                BattleManager.Instance.Resume(BattlePauseReason.SendTravelHunt);
                BattleManager.Instance.OnTrackRouteToNextNodeAndServerAlreadyConfirmed();
            }
        }
    }



    public void OnUsePotionBtnClicked()
    {
        OnCloseAnimationFinishedAction = OnUsePotionBtnClickedImpl;
        PlayCloseAnimation();
    }

    private void OnUsePotionBtnClickedImpl()
    {
        this.gameObject.SetActive(false);
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ITEM_USE(200001, 1, -1);
    }

    /// <summary>
    /// Runs the callback once and clears it, so a repeated confirmation goes to the boss-fight
    /// fallback instead of calling it again.
    /// </summary>
    public void OnUsePotionBtnServerConfirmed()
    {
        Debug.LogError("OnUsePotionBtnServerConfirmed called");

        if (OnBuyStaminaOrUsePotionSuccessAction != null)
        {
            OnBuyStaminaOrUsePotionSuccessAction();
            OnBuyStaminaOrUsePotionSuccessAction = null;
        }
        else
        {
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
            {
                BattleManager.Instance.OnFightBossBtnClicked();
            }
        }
    }

    public void OnBuyStaminaBtnClicked()
    {
        //先购买次数，在购买体力
        RechargeConfigManager.VipConfig myVipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
        int maxBuyTimes = myVipConfig.buyStaminaTimes;
        // Purchases are allowed while today's count is below the VIP allowance. With buyTimes 3
        // and an allowance of 5, the purchase goes ahead.
        if (GameData.Instance.playerInfo.bossBattleChallengeInfo.buyTimes < myVipConfig.buyStaminaTimes)
        {
            OnCloseAnimationFinishedAction = OnBuyStaminaBtnClickedImpl;
            PlayCloseAnimation();
        }
        else
        {
            // At the limit, a level above 0 means a higher VIP level grants more purchases and the
            // VIP prompt shows. Otherwise the daily-limit message shows.
            int higherVIPNeededLevel = RechargeConfigManager.GetHigherBuyStaminaTimesVIPConfigLevel(maxBuyTimes);
            if (higherVIPNeededLevel > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPNeededLevel);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买体力次数已满), LSCManager.GetLS(LSInfo.明天再来));
            }
        }
    }

    private void OnBuyStaminaBtnClickedImpl()
    {
        this.gameObject.SetActive(false);
        GameMain.instance.EnterWaitServerPanel();
        // The callback is given to UIMain before the request is sent, so it is registered before
        // any response.
        UIMain.Instance.RegisterBuyTimesServerResponse(OnBuyStaminaOrUsePotionSuccessAction);
        NetSender.instance.SendBuyTimes(1);
    }

    public void OnBuyStaminaBtnServerConfirmed()
    {
        Debug.LogError("OnBuyStaminaBtnServerConfirmed called");

        if (OnBuyStaminaOrUsePotionSuccessAction != null)
        {
            OnBuyStaminaOrUsePotionSuccessAction();
            OnBuyStaminaOrUsePotionSuccessAction = null;
        }
        else
        {
            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
            {
                BattleManager.Instance.OnFightBossBtnClicked();
            }
        }
    }

    /// <summary>
    /// The base handler runs first, then the pending step runs once and is cleared.
    /// </summary>
    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();

        if (OnCloseAnimationFinishedAction != null)
        {
            OnCloseAnimationFinishedAction();
            OnCloseAnimationFinishedAction = null;
        }
    }
}
