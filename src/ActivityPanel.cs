/*
 * Shows the running activities as a list on the left and one activity's page on the right. A click
 * on a list entry records its main ID. Sign-in and coupon pages open at once; every other type
 * shows the wait panel and sends a request. When the server replies, the matching Enter method
 * calls ShowOnly to switch the visible page, then hands the page its data, with the title and
 * description looked up by main ID from the list root. recentMainID is set on click and read by
 * replies that carry no ID. recentActivityType is set on switch and read when the rank reply
 * arrives.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Activity screen: the list of running activities on the left, and on the right the page of the
/// one picked. Picking asks the server for that activity's info; its reply enters the page.
/// </summary>
public class ActivityPanel : MonoBehaviour
{
    /// <summary>
    /// The activity type numbers the server sends in C_EnterActivityDetail.activityType (5 and 6
    /// are checked by number in ActivityPropRoot). SignIn is the entry the client adds itself.
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// The value of recentActivityType until the first page is shown.
        /// </summary>
        None = 0,
        Announce = 1,
        AccumulatedLogIn = 2,
        TimeLimitRecharge = 3,
        TimeLimitConsume = 4,
        TimeLimitExchangeActivity = 5,
        TimeLimitSecKillActivity = 6,
        TimeLimitReachLevel = 7,
        MysteryCube = 8,
        AncestorAltar = 9,
        WheelOfFortune = 10,
        SoulContract = 11,
        NewCube = 12,
        TimeLimitSingleCharge = 13,
        TimeLimitLotteryActivity = 14,
        TimeLimitAwesomeHeroActivity = 15,
        VIPWeeklyReward = 16,
        VIPDailyReward = 17,
        VIPSingleTimeReward = 18,
        Coupon = 19,
        /// <summary>
        /// ApplyInfo passes this same number, 101, as the main ID when it opens sign-in.
        /// </summary>
        SignIn = 101,
    }

    /// <summary>
    /// The list on the left, and the source of titles, descriptions and alert marks looked up by
    /// main ID.
    /// </summary>
    public ActivityPropRoot theActivityPropRoot;

    /// <summary>
    /// ShowOnly dereferences every one of these page fields on each switch, so all must be
    /// assigned. Recharge, reach-level and single-charge share one panel class and differ only in
    /// the row text and the claim request given to them.
    /// </summary>
    public SignInPanel theSignInPanel;
    public ActivityAnnouncePanel theAnnouncePanel;
    public AccumulatedLogInActivityPanel theAccumulatedLogInActivityPanel;
    public TimeLimitTargetListActivityPanel theTimeLimitRechargeActivityPanel;
    public TimeLimitConsumeActivityPanel theTimeLimitConsumeActivityPanel;
    public TimeLimitExchangeActivityPanel theTimeLimitExchangeActivity;
    public TimeLimitSecKillActivity theTimeLimitSecKillActivity;
    public TimeLimitTargetListActivityPanel theTimeLimitReachLevelActivityPanel;
    public MysteryCubeActivityPanel theMysteryCubeActivityPanel;
    public AccestorAltarActivityPanel theAccestorAltarActivityPanel;
    public WheelofFortuneActivity theWheelOfFortuneActivity;
    public SoulContractActivity theSoulContractActivity;
    public NewCubeActivity theNewCubeActivity;
    public TimeLimitTargetListActivityPanel theTimeLimitSingleChargePanel;
    public TimeLimitLotteryActivity theTimeLimitLotteryActivity;
    public TimeLimitAwesomeHeroActivity theTimeLimitAwesomeHeroActivity;
    public VIPGiftActivity theVIPWeeklyRewardActivity;
    public VIPGiftActivity theVIPDailyRewardActivity;
    public VIPGiftActivity theVIPSingleTimeRewardActivity;
    public CouponActivity theCouponActivity;

    /// <summary>
    /// Kept for the hero draw's ranking page, which reads it when the rank reply arrives.
    /// </summary>
    public C_ActivityRankInfo rankInfoCache;

    /// <summary>
    /// Written only by ShowOnly, so it names the page actually shown. Between a click and its reply
    /// it still holds the previous page's type.
    /// </summary>
    private ActivityType recentActivityType = ActivityType.None;
    public ActivityType RecentActivityType
    {
        get
        {
            return recentActivityType;
        }
    }

    /// <summary>
    /// Written on every click, before any request is sent. The announce and mystery cube replies
    /// carry no main ID, so their title or description comes from this value.
    /// </summary>
    private int recentMainID;

    /// <summary>
    /// Fills the list and opens the sign-in page, the list's first entry.
    /// </summary>
    public void ApplyInfo(C_EnterActivityResponse response)
    {
        // Fills the list first, because the titles and descriptions are read from it.
        theActivityPropRoot.ApplyInfo(response);
        // Sign-in needs no server round trip, so the screen opens with a page already visible.
        OnActivityPropClicked(ActivityType.SignIn, 101);
    }

    /// <summary>
    /// Sign-in and coupon pages are local; every other page waits for its info from the server.
    /// </summary>
    public void OnActivityPropClicked(ActivityType inputType, int inputMainID)
    {
        // Stored for every type, including the two local pages.
        recentMainID = inputMainID;
        if (inputType == ActivityType.SignIn)
        {
            ShowOnly(theSignInPanel.gameObject, ActivityType.SignIn);
            theSignInPanel.ApplyInfo(GameData.Instance.playerInfo.ContSign);
        }
        else if (inputType == ActivityType.Coupon)
        {
            ShowOnly(theCouponActivity.gameObject, ActivityType.Coupon);
            theCouponActivity.ApplyInfo();
        }
        else if (inputType == ActivityType.WheelOfFortune)
        {
            // The wheel uses its own dial request, which carries only the main ID and not the type
            // number.
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_ACTIVITY_DIAL_INFO(inputMainID);
        }
        else
        {
            // Nothing is switched here. The page changes only when the reply's handler calls one
            // of the Enter methods below.
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_ACTIVITY_INFO((int)inputType, inputMainID);
        }
    }

    /// <summary>
    /// Activates the target and deactivates every other page, then records the type. For example,
    /// ShowOnly(theCouponActivity.gameObject, Coupon) leaves only the coupon page active out of the
    /// 20 listed.
    /// </summary>
    void ShowOnly(GameObject target, ActivityType inputType)
    {
        recentActivityType = inputType;
        // The array is rebuilt on each call. A new page field must be added here as well, or it
        // will stay visible beside the next page.
        GameObject[] pages = new GameObject[]
        {
            theSignInPanel.gameObject, theAnnouncePanel.gameObject, theAccumulatedLogInActivityPanel.gameObject,
            theTimeLimitRechargeActivityPanel.gameObject, theTimeLimitConsumeActivityPanel.gameObject,
            theTimeLimitExchangeActivity.gameObject, theTimeLimitSecKillActivity.gameObject,
            theTimeLimitReachLevelActivityPanel.gameObject, theMysteryCubeActivityPanel.gameObject,
            theAccestorAltarActivityPanel.gameObject, theWheelOfFortuneActivity.gameObject,
            theSoulContractActivity.gameObject, theNewCubeActivity.gameObject,
            theTimeLimitSingleChargePanel.gameObject, theTimeLimitLotteryActivity.gameObject,
            theTimeLimitAwesomeHeroActivity.gameObject, theVIPWeeklyRewardActivity.gameObject,
            theVIPDailyRewardActivity.gameObject, theVIPSingleTimeRewardActivity.gameObject,
            theCouponActivity.gameObject,
        };
        for (int i = 0; i < pages.Length; i++)
        {
            // A reference comparison, so only the exact target object is turned on.
            pages[i].SetActive(pages[i] == target);
        }
    }

    /// <summary>
    /// Meaningful only after ApplyInfo has filled the list.
    /// </summary>
    string TitleOf(int mainID)
    {
        return theActivityPropRoot.GetActivityTitleByMainID(mainID);
    }

    string DescriptionOf(int mainID)
    {
        return theActivityPropRoot.GetActivityDescriptionByMainID(mainID);
    }

    public void EnterAnnouceActivityPanel(C_ActivityAnnounceInfo response)
    {
        // The page is switched before ApplyInfo is called, in this and every Enter method below.
        ShowOnly(theAnnouncePanel.gameObject, ActivityType.Announce);
        // The title uses recentMainID because this reply has no ID of its own.
        theAnnouncePanel.ApplyInfo(response, TitleOf(recentMainID));
    }

    public void EnterAccumulatedLogInActivityPanel(List<C_TLActivityLoginItem> itemList, int mainID)
    {
        ShowOnly(theAccumulatedLogInActivityPanel.gameObject, ActivityType.AccumulatedLogIn);
        theAccumulatedLogInActivityPanel.ApplyInfo(itemList, mainID, TitleOf(mainID), DescriptionOf(mainID));
    }

    public void EnterRechargeActivityPanel(List<C_TLActivityRechargeItem> itemList, int mainID)
    {
        ShowOnly(theTimeLimitRechargeActivityPanel.gameObject, ActivityType.TimeLimitRecharge);
        // Converts the server items into generic target rows. The label is the localized format
        // filled with maxNum, and progress is currentNum out of maxNum.
        List<TimeLimitTargetListActivityPanel.TargetRow> rows = new List<TimeLimitTargetListActivityPanel.TargetRow>();
        for (int i = 0; i < itemList.Count; i++)
        {
            C_TLActivityRechargeItem item = itemList[i];
            rows.Add(new TimeLimitTargetListActivityPanel.TargetRow(item.id, string.Format(LSCManager.GetLS(LSInfo.累计充值_元), item.maxNum), item.currentNum, item.maxNum, item.reward, item.rewardGotten));
        }
        // SendRechargeClaim is given to the panel as its claim action, which takes the main ID and
        // a row id.
        theTimeLimitRechargeActivityPanel.ApplyInfo(rows, mainID, TitleOf(mainID), DescriptionOf(mainID), SendRechargeClaim);
    }

    void SendRechargeClaim(int mainID, int id)
    {
        NetSender.instance.SEND_ACTIVITY_RECHARGE_GET_REWARD(mainID, id);
    }

    public void EnterTimeLimitConsumeActivityPanel(List<C_TLActivitySpendItem> itemList, int mainID)
    {
        ShowOnly(theTimeLimitConsumeActivityPanel.gameObject, ActivityType.TimeLimitConsume);
        theTimeLimitConsumeActivityPanel.ApplyInfo(itemList, mainID, TitleOf(mainID), DescriptionOf(mainID));
    }

    public void EnterExchangeActivityPanel(List<C_TLActivityExchangeItem> itemList, int mainID, string startTime, string endTime)
    {
        ShowOnly(theTimeLimitExchangeActivity.gameObject, ActivityType.TimeLimitExchangeActivity);
        theTimeLimitExchangeActivity.ApplyInfo(itemList, mainID, TitleOf(mainID), DescriptionOf(mainID), startTime, endTime);
        // Only the exchange and seckill replies refresh the list's alert marks after they are
        // applied.
        theActivityPropRoot.UpdateAlert();
    }

    public void EnterTimeLimitSecKillActivityPanel(List<C_TLSecKillItem> itemList, int mainID, string startTime, string endTime)
    {
        ShowOnly(theTimeLimitSecKillActivity.gameObject, ActivityType.TimeLimitSecKillActivity);
        theTimeLimitSecKillActivity.ApplyInfo(itemList, mainID, TitleOf(mainID), DescriptionOf(mainID), startTime, endTime);
        theActivityPropRoot.UpdateAlert();
    }

    public void EnterTimeLimitReachLevelActivityPanel(List<C_TLActivityUpgradeItem> itemList, int mainID)
    {
        ShowOnly(theTimeLimitReachLevelActivityPanel.gameObject, ActivityType.TimeLimitReachLevel);
        List<TimeLimitTargetListActivityPanel.TargetRow> rows = new List<TimeLimitTargetListActivityPanel.TargetRow>();
        for (int i = 0; i < itemList.Count; i++)
        {
            C_TLActivityUpgradeItem item = itemList[i];
            // Built the same way as the recharge rows, but with the reach-level format filled with
            // maxNum.
            rows.Add(new TimeLimitTargetListActivityPanel.TargetRow(item.id, string.Format(LSCManager.GetLS(LSInfo.主角达到_转), item.maxNum), item.currentNum, item.maxNum, item.reward, item.rewardGotten));
        }
        theTimeLimitReachLevelActivityPanel.ApplyInfo(rows, mainID, TitleOf(mainID), DescriptionOf(mainID), SendReachLevelClaim);
    }

    void SendReachLevelClaim(int mainID, int id)
    {
        NetSender.instance.SEND_ACTIVITY_UPGRADE_GET_REWARD(mainID, id);
    }

    public void EnterTimeLimitSingleChargeActivityPanel(List<C_ActivitySingleChargeItem> itemList, int mainID)
    {
        ShowOnly(theTimeLimitSingleChargePanel.gameObject, ActivityType.TimeLimitSingleCharge);
        List<TimeLimitTargetListActivityPanel.TargetRow> rows = new List<TimeLimitTargetListActivityPanel.TargetRow>();
        for (int i = 0; i < itemList.Count; i++)
        {
            // A single charge has no running count, so progress is all or nothing. With
            // rechargeNum 500, state 0 gives 0/500, state 1 gives 500/500 unclaimed, and state 2
            // gives 500/500 claimed. The row id is item.ID and the rewards are reward.Items.
            C_ActivitySingleChargeItem item = itemList[i];
            // State 0 is not reached yet, 1 ready to claim, 2 claimed.
            rows.Add(new TimeLimitTargetListActivityPanel.TargetRow(item.ID, string.Format(LSCManager.GetLS(LSInfo.单笔充值_钻石), item.rechargeNum), item.state >= 1 ? item.rechargeNum : 0, item.rechargeNum, item.reward.Items, item.state == 2));
        }
        theTimeLimitSingleChargePanel.ApplyInfo(rows, mainID, TitleOf(mainID), DescriptionOf(mainID), SendSingleChargeClaim);
    }

    void SendSingleChargeClaim(int mainID, int id)
    {
        NetSender.instance.SEND_ACTIVITY_ONCERECHARGE_GETREWARD(mainID, id);
    }

    public void EnterMysteryCubeActivityPanel(C_TLActivityCubeInfo cubeInfo)
    {
        ShowOnly(theMysteryCubeActivityPanel.gameObject, ActivityType.MysteryCube);
        // This reply has no main ID, so the description comes from recentMainID. The flag passed
        // is always true here.
        theMysteryCubeActivityPanel.ApplyInfo(cubeInfo, true, DescriptionOf(recentMainID));
    }

    public void EnterAncestorAltarActivityPanel(C_TLActivityAltarInfo altarInfo)
    {
        ShowOnly(theAccestorAltarActivityPanel.gameObject, ActivityType.AncestorAltar);
        theAccestorAltarActivityPanel.ApplyInfo(altarInfo);
    }

    public void EnterWheelOfFortune(C_ActivityDialInfo response)
    {
        ShowOnly(theWheelOfFortuneActivity.gameObject, ActivityType.WheelOfFortune);
        theWheelOfFortuneActivity.ApplyInfo(response);
    }

    public void EnterSoulContract(C_ActivityContractInfo contractInfo)
    {
        ShowOnly(theSoulContractActivity.gameObject, ActivityType.SoulContract);
        theSoulContractActivity.ApplyInfo(contractInfo);
    }

    public void EnterNewCube(C_ActivityNewCubeInfo response)
    {
        ShowOnly(theNewCubeActivity.gameObject, ActivityType.NewCube);
        // The reply's own mainID is used, not recentMainID.
        theNewCubeActivity.ApplyInfo(response, TitleOf(response.mainID), DescriptionOf(response.mainID));
    }

    public void EnterLotteryPanel(C_ActivityEquipmentResponse response)
    {
        ShowOnly(theTimeLimitLotteryActivity.gameObject, ActivityType.TimeLimitLotteryActivity);
        // The lottery and awesome hero replies name the list entry by tabID, which is used as the
        // main ID for the lookup.
        theTimeLimitLotteryActivity.ApplyInfo(response, TitleOf(response.tabID), DescriptionOf(response.tabID));
    }

    public void EnterAwesomeHeroPanel(C_ActivityRetinueResponse response)
    {
        ShowOnly(theTimeLimitAwesomeHeroActivity.gameObject, ActivityType.TimeLimitAwesomeHeroActivity);
        theTimeLimitAwesomeHeroActivity.ApplyInfo(response, TitleOf(response.tabID), DescriptionOf(response.tabID));
    }

    public void EnterWeeklyCardActivityPanel(C_WeeklyGift response)
    {
        ShowOnly(theVIPWeeklyRewardActivity.gameObject, ActivityType.VIPWeeklyReward);
        theVIPWeeklyRewardActivity.ApplyInfo(response);
    }

    public void EnterVIPDailyGiftActivityPanel(C_DailyGift response)
    {
        ShowOnly(theVIPDailyRewardActivity.gameObject, ActivityType.VIPDailyReward);
        theVIPDailyRewardActivity.ApplyInfo(response);
    }

    public void EnterVIPOnceGiftActivityPanel(C_OnceGift response)
    {
        ShowOnly(theVIPSingleTimeRewardActivity.gameObject, ActivityType.VIPSingleTimeReward);
        theVIPSingleTimeRewardActivity.ApplyInfo(response);
    }

    public void OnServerActivityRankInfoResponse(C_ActivityRankInfo result)
    {
        // Always cached. The page is told only when it is the current one; otherwise the cache
        // waits to be read later.
        rankInfoCache = result;
        if (recentActivityType == ActivityType.TimeLimitAwesomeHeroActivity)
        {
            theTimeLimitAwesomeHeroActivity.OnRankInfoServerConfirmed();
        }
    }

    public void OnReturnBtnClicked()
    {
        // Leaves the screen for whatever UI state was open before it.
        UIMain.Instance.ReturnToLastUIState();
    }
}
