/*
 * Drives the mining screen: a legacy pay-per-dig panel plus two field sub-panels, with the tab
 * state deciding which one is visible. ApplyInfo reads the player's mine data to fill the level
 * progress, the reset button's label and chosen reset path, and the gold costs for one dig and for
 * a batch of up to ten. A dig response from the server starts MineResult, where the pickaxe
 * animation and the crit/luck hint popups run side by side. Two flags make whichever finishes last
 * show the gathered rewards. The field tabs ask the server to enter, and the state switches only
 * when the response arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class MiningPanel : MonoBehaviour {
    public UISlider oreLevelProgressSlider;
    public UILabel oreLevelProgressRecentValueLabel;
    public UILabel oreLevelProgressNeedValueLabel;
    public UILabel oreLevelLabel;
    public UILabel mineOnceLabel;
    public UILabel mineTenTimesLabel;
    public UILabel specialRewardLabel;
    public GameObject shadePanel;


    public UISprite pickaxeIcon;
    public ParticleSystem pickaxeEffect;

    int canMiningTimes = 0;
    public UILabel mineTenTimesBtnLabel;

    public UILabel mineRestTimesLabel;
    int todayMiningTimes;

    public MiningDescription descriptinRoot;

    public GameObject legacyMiningTab;
    public GameObject backYardMiningTab;
    public GameObject cliffMountainMiningTab;

    public GameObject theLegacyMiningPanel;
    public BackYardMiningFieldPanel theBackYardMiningFieldPanel;
    public CliffMountainMiningFieldPanel theCliffMountainMiningFieldPanel;

    enum MinePanelState {
        NormalMineState,
        BackYardState,
        CliffMountainState,
    }

    /// <summary>
    /// Every assignment to RecentState, even of the same value, reruns ApplyMinePanelState, so
    /// setting it is how the visible sub-panel is changed.
    /// </summary>
    MinePanelState _recentState;
    MinePanelState RecentState {
        get {
            return _recentState;
        }
        set {
            _recentState = value;
            ApplyMinePanelState();
        }
    }

    public void ApplyInfo() {

        // The legacy tab shows when either field feature is available; each field tab depends on
        // its own feature.
        legacyMiningTab.SetActive(FunctionVersionManager.Instance.MyMineAvailable() || FunctionVersionManager.Instance.CliffMountainAvailable());
        backYardMiningTab.SetActive(FunctionVersionManager.Instance.MyMineAvailable());
        cliffMountainMiningTab.SetActive(FunctionVersionManager.Instance.CliffMountainAvailable());

        int oreLevel = GameData.Instance.playerInfo.mineInfo.level;
        int targetProgressValue = GameData.Instance.playerInfo.mineInfo.mineTimes;
        todayMiningTimes = GameData.Instance.playerInfo.mineInfo.todayMineTimes;


        int oreLevelNeedTimes = MiningConfigManager.GetOreLevelNeedTimes(oreLevel);

        //如果免费次数还有的话，就不需要装金砖了。

        Debug.LogError("mineChallengeInfo.battleTimes = " + GameData.Instance.playerInfo.mineChallengeInfo.battleTimes + " buyTimes = " + GameData.Instance.playerInfo.mineChallengeInfo.buyTimes + " totalTimes = " + GameData.Instance.playerInfo.mineChallengeInfo.totalTimes);
        //问题是，策划要求显示可重置的次数，而不是总的次数
        //重置次数为当日购买的次数（所以需要的是总的次数减去0点重置的次数）。
        if (GameData.Instance.playerInfo.mineChallengeInfo.battleTimes + GameData.Instance.playerInfo.mineChallengeInfo.buyTimes == 0) {
            // Zero battles and zero purchases show the free label, but the stored type is
            // NeedToBuyTimes, so pressing reset goes through the buy-times request.
            mineRestTimesLabel.text = LSCManager.GetLS(LSInfo.本次免费);
            recentMineResetTyep = MineResetType.NeedToBuyTimes;
        } else {
            Debug.Log("GameData.Instance.playerInfo.Items.Items.Count:" + GameData.Instance.playerInfo.Items.Items.Count);
            // Holding any of item 200002 takes priority over buying, and the label shows the held
            // count.
            double RestMineRestCardNum = GameData.Instance.playerInfo.GetItemNum(200002);
            if (RestMineRestCardNum > 0) {
                mineRestTimesLabel.text = String.Format(LSCManager.GetLS(LSInfo.挖矿重置卷_张), HelperTools.TranslateDoubleToGString(RestMineRestCardNum));
                recentMineResetTyep = MineResetType.UseTicketToReset;
            } else {
                RechargeConfigManager.VipConfig config = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                Debug.Log("GameData.Instance.playerInfo.vipLevel:" + GameData.Instance.playerInfo.vipLevel + " vipCanBuyTimes = " + config.buyMineTimes);

                Debug.Log("config.buyMineTimes:" + config.buyMineTimes + " battleTimes = " + GameData.Instance.playerInfo.mineChallengeInfo.battleTimes);

                // Purchases below the VIP level's allowance look up the price for the next
                // attempt, indexed by battleTimes + buyTimes + 1. Example: 2 battles and 1
                // purchase read consume entry 4. A price of 0 shows the free label, and both cases
                // store NeedToBuyTimes.
                if (GameData.Instance.playerInfo.mineChallengeInfo.buyTimes < config.buyMineTimes) {
                    int consumeNum = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.mineChallengeInfo.battleTimes + GameData.Instance.playerInfo.mineChallengeInfo.buyTimes + 1).mineConsume; //金砖
                    if (consumeNum == 0) {
                        mineRestTimesLabel.text = LSCManager.GetLS(LSInfo.本次免费);
                        recentMineResetTyep = MineResetType.NeedToBuyTimes;
                    } else {
                        mineRestTimesLabel.text = String.Format(LSCManager.GetLS(LSInfo.花费_钻), consumeNum);
                        recentMineResetTyep = MineResetType.NeedToBuyTimes;
                    }
                } else {
                    //看看VIP等级是否是最高的
                    RechargeConfigManager.VipConfig topconfig = RechargeConfigManager.GetTopVIPConfig();
                    // Past the allowance, the type depends on whether the top VIP config allows
                    // more purchases than this one: VIPCap if so, ReachTopVIPCap if not.
                    if (config.buyMineTimes < topconfig.buyMineTimes) {
                        mineRestTimesLabel.text = "[ffd995]" + LSCManager.GetLS(LSInfo.提升VIP等级) + "[-]"; ;
                        recentMineResetTyep = MineResetType.VIPCap;
                    } else {
                        mineRestTimesLabel.text = "[ffd995]" + LSCManager.GetLS(LSInfo.已达次数上限) + "[-]"; ;
                        recentMineResetTyep = MineResetType.ReachTopVIPCap;
                    }
                }
            }
        }
        // Float division gives the progress fraction; for example, 30 digs toward a need of 120
        // shows 0.25.
        oreLevelProgressSlider.value = (float)targetProgressValue / (float)oreLevelNeedTimes;
        oreLevelProgressRecentValueLabel.text = targetProgressValue.ToString();
        oreLevelProgressNeedValueLabel.text = oreLevelNeedTimes.ToString();

        SetOreLevel(oreLevel);

        // Costs are indexed by today's dig number, so the next single dig is priced at
        // todayMiningTimes + 1.
        double miningSingleCost = MiningConfigManager.GetMiningCost((int)todayMiningTimes + 1);
        // Only the colour tag is set here; the cost itself is appended after the batch loop.
        if (GameData.Instance.playerInfo.Gold < miningSingleCost) {
            mineOnceLabel.text = "[FF0000]";
        } else {
            mineOnceLabel.text = "[FFFFFF]";
        }

        // The batch loop sums successive dig costs and stops at the first dig the gold cannot
        // cover. Example with costs 10, 20, 30 and 35 gold: after dig 2 the sum is 30 and dig 3
        // raises it to 60, so canMiningTimes becomes 2 and the sum drops back to 30. If even the
        // first dig is unaffordable, the count stays 1 in red with that dig's cost. If all ten
        // fit, the label gets no colour tag and the total covers ten digs.
        double miningMultiC = 0;
        canMiningTimes = 10;
        mineTenTimesLabel.text = string.Empty;

        //看看出来是10次来没有的。
        for (int i = 1; i <= 10; i++) {
            miningMultiC = miningMultiC + MiningConfigManager.GetMiningCost((int)todayMiningTimes + i);
            if (GameData.Instance.playerInfo.Gold < miningMultiC) {
                Debug.Log("可以挖" + (i - 1).ToString() + "次！");
                if (i == 1) {
                    mineTenTimesLabel.text = "[FF0000]";
                    canMiningTimes = i;
                } else {
                    mineTenTimesLabel.text = "[FFFFFF]";
                    canMiningTimes = i - 1;
                    miningMultiC = miningMultiC - MiningConfigManager.GetMiningCost((int)todayMiningTimes + i);
                }
                break;
            }
        }
        mineTenTimesBtnLabel.text = string.Format(LSCManager.GetLS(LSInfo.挖_次), canMiningTimes);
        mineOnceLabel.text += HelperTools.TranslateDoubleToGString(miningSingleCost);
        mineTenTimesLabel.text += HelperTools.TranslateDoubleToGString(miningMultiC);

        // Ending in NormalMineState means every call, including the refresh after a dig, returns
        // the view to the legacy panel.
        RecentState = MinePanelState.NormalMineState;
    }

    void SetOreLevel(int inputOreLevel) {
        oreLevelLabel.text = inputOreLevel.ToString();
    }

    public void OnReturnBtnClicked() {
        UIMain.Instance.ReturnToLastUIState();
    }

    /// <summary>
    /// Resets the shared lists first. For each dig, it queues a hint when critValue or luckValue
    /// exceeds 1 and gathers every item into the static reward list. With no hints,
    /// PopUpStringFinished is called at once instead of waiting for the label popups.
    /// </summary>
    void MinerResult(C_MineResponse mineResponse) {
        Clear();
        for (int i = 0; i < mineResponse.mineDetailList.Count; i++) {
            if (mineResponse.mineDetailList[i].critValue > 1 && mineResponse.mineDetailList[i].luckValue > 1) {
                SpecialReward("[FF8200]" + LSCManager.GetLS(LSInfo.幸运) + "![-]   [FF0000] " + LSCManager.GetLS(LSInfo.暴击) + "x" + mineResponse.mineDetailList[i].critValue.ToString() + "[-]");
            } else if (mineResponse.mineDetailList[i].critValue > 1) {
                SpecialReward("[FF0000]" + LSCManager.GetLS(LSInfo.暴击) + "x" + mineResponse.mineDetailList[i].critValue.ToString() + "[-]");

            } else if (mineResponse.mineDetailList[i].luckValue > 1) {
                SpecialReward("[FF8200]" + LSCManager.GetLS(LSInfo.幸运) + "!");

            }
            miningRewardList.AddRange(mineResponse.mineDetailList[i].itemList);
        }
        Debug.Log("mineResponse.mineDetailList.Count：" + mineResponse.mineDetailList.Count + " ,specailRewardLabelList.Count :" + specailRewardLabelList.Count);

        if (specailRewardLabelList.Count > 0) {
            AttributeChangeManager.PopUpStringLabel(specailRewardLabelList, PopUpStringFinished, null);
        } else {
            PopUpStringFinished();
        }
    }
    /// <summary>
    /// These two flags join the pickaxe animation and the hint popups. Each finisher sets its own
    /// flag, and only the second to finish calls PopUpRewardItemEvent, so rewards appear once,
    /// after both.
    /// </summary>
    bool animationIsFinished;
    bool popUpStringIsFinished;

    void PickAxeAnimationFinished() {
        Debug.LogError("PickAxeAnimationFinished");
        animationIsFinished = true;
        if (animationIsFinished && popUpStringIsFinished) {
            PopUpRewardItemEvent();
        }
    }

    void PopUpStringFinished() {
        Debug.LogError("PopUpStringFinished");
        popUpStringIsFinished = true;
        if (animationIsFinished && popUpStringIsFinished) {
            PopUpRewardItemEvent();
        }
    }

    void PopUpRewardItemEvent() {
        UIMain.Instance.PopUpGetItemPanel(miningRewardList);
    }

    /// <summary>
    /// Single-dig variant: waits 0.9 seconds when the first dig has a hint and not at all
    /// otherwise, then shows only the first item of the first dig while the shade panel is active.
    /// </summary>
    IEnumerator MiningSingleResult(C_MineResponse mineResponse) {

        shadePanel.SetActive(true);
        float time = 0.9f;
        if (mineResponse.mineDetailList[0].critValue > 1 && mineResponse.mineDetailList[0].luckValue > 1) {
            SpecialReward("[FF8200]" + LSCManager.GetLS(LSInfo.幸运) + "*" + mineResponse.mineDetailList[0].luckValue.ToString() + "[-]   [FF0000] " + LSCManager.GetLS(LSInfo.暴击) + "*" + mineResponse.mineDetailList[0].critValue.ToString() + "[-]");
        } else if (mineResponse.mineDetailList[0].critValue > 1) {
            SpecialReward("[FF0000]" + LSCManager.GetLS(LSInfo.暴击) + "*" + mineResponse.mineDetailList[0].critValue.ToString() + "[-]");
        } else if (mineResponse.mineDetailList[0].luckValue > 1) {
            SpecialReward("[FF8200]" + LSCManager.GetLS(LSInfo.幸运) + "*" + mineResponse.mineDetailList[0].luckValue.ToString() + "[-]");
        } else {
            time = 0f;
        }

        yield return new WaitForSeconds(time);

        UIMain.Instance.PopUpGetItemPanel(mineResponse.mineDetailList[0].itemList[0]);

        shadePanel.SetActive(false);

    }

    /// <summary>
    /// Walks the digs in order through index Count - times, pausing before collecting each one. A
    /// dig with a hint waits the current time, while one without a hint waits 0 as long as more
    /// than two remain. The pause before the last dig is 0.8 seconds. The get-item panel opens
    /// once, after the last dig is added to the local list, which hides the static field of the
    /// same name.
    /// </summary>
    IEnumerator MiningResult(C_MineResponse mineResponse) {

        int times = mineResponse.mineDetailList.Count;
        float time = 0.15f;
        List<C_Item> miningRewardList = new List<C_Item>();
        shadePanel.SetActive(true);
        while (times > 0) {
            if (mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].critValue > 1 && mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].luckValue > 1) {
                SpecialReward("[FF8200]" + LSCManager.GetLS(LSInfo.幸运) + "*" + mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].luckValue.ToString() + "[-]   [FF0000] " + LSCManager.GetLS(LSInfo.暴击) + "*" + mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].critValue.ToString() + "[-]");
            } else if (mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].critValue > 1) {
                SpecialReward("[FF0000]" + LSCManager.GetLS(LSInfo.暴击) + "*" + mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].critValue.ToString() + "[-]");

            } else if (mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].luckValue > 1) {
                SpecialReward("[FF8200]" + LSCManager.GetLS(LSInfo.幸运) + "*" + mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].luckValue.ToString() + "[-]");
            } else if (times > 2) {
                time = 0f;
            }

            yield return new WaitForSeconds(time);

            bool typeFlag = false;
            time = 0.15f;
            if (times == 2) {
                time = 0.8f;
            }
            if (!typeFlag) {
                miningRewardList.AddRange(mineResponse.mineDetailList[mineResponse.mineDetailList.Count - times].itemList);
            }
            if (times == 1) {
                UIMain.Instance.PopUpGetItemPanel(miningRewardList);
            }
            times--;
        }
        shadePanel.SetActive(false);
    }

    /// <summary>
    /// Flags are cleared before MinerResult because it can call PopUpStringFinished synchronously
    /// when there are no hints. The pickaxe sequence then waits 0.9 s before the effect plays, 0.4
    /// s before the icon hides and 1 s before the effect hides, about 2.3 s in all. Only then does
    /// it mark the animation done and hide the baffle plate shown by OnServerConfirm.
    /// </summary>
    IEnumerator MineResult(C_MineResponse mineResponse) {
        animationIsFinished = false;
        popUpStringIsFinished = false;
        pickaxeIcon.gameObject.SetActive(true);
        MinerResult(mineResponse);

        yield return new WaitForSeconds(0.9f);

        pickaxeEffect.gameObject.SetActive(true);
        pickaxeEffect.Play();

        yield return new WaitForSeconds(0.4f);
        pickaxeIcon.gameObject.SetActive(false);

        yield return new WaitForSeconds(1);
        pickaxeEffect.gameObject.SetActive(false);

        PickAxeAnimationFinished();
        UIMain.Instance.HideBafflePlate();
    }

    public void OnServerConfirm(C_MineResponse mineResponse) {
        UIMain.Instance.ShowBafflePlate();
        // StartCoroutine runs MineResult up to its first wait straight away, so hints and rewards
        // are gathered before ApplyInfo refreshes the labels and switches back to the legacy
        // panel.
        StartCoroutine(MineResult(mineResponse));
        ApplyInfo();
    }

    void Clear() {
        specailRewardLabelList.Clear();
        miningRewardList.Clear();
        rewardListIndex = 0;
    }
    /// <summary>
    /// miningRewardList and rewardListIndex are static, so every MiningPanel instance shares them
    /// and Clear resets them for all.
    /// </summary>
    List<string> specailRewardLabelList = new List<string>();
    public static int rewardListIndex = 0;
    public static List<C_Item> miningRewardList = new List<C_Item>();

    public void SpecialReward(string rewardHint) {
        specailRewardLabelList.Add(rewardHint);
    }

    public void OnMineOnceBtn() {
        Debug.Log("OnMineOnceBtn called");
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendMineRequest(1);
    }

    public void OnMineTenTimesBtn() {
        Debug.Log("OnMineTenTimesBtn called");
        GameMain.instance.EnterWaitServerPanel();

        // canMiningTimes is whatever the last ApplyInfo computed, from 1 to 10.
        NetSender.instance.SendMineRequest(canMiningTimes);
    }

    public void OnDescriptionBtnClick() {
        descriptinRoot.OpenBtnClick();
    }

    enum MineResetType {
        FreeToReset,
        UseTicketToReset,
        NeedToBuyTimes,
        VIPCap,
        ReachTopVIPCap,
    }

    MineResetType recentMineResetTyep;
    public void OnResetBtnClick() {
        // With no digs today, the reset path is skipped and only a message box shows.
        if (todayMiningTimes == 0) {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.无需重置), LSCManager.GetLS(LSInfo.当前还未曾挖矿_不需要重置));
        } else {
            if (recentMineResetTyep == MineResetType.FreeToReset) {
                ResetMineImpl();
            } else if (recentMineResetTyep == MineResetType.UseTicketToReset) {
                ResetMineImpl();
            } else if (recentMineResetTyep == MineResetType.NeedToBuyTimes) {
                // The reset is chained: ResetMineImpl is registered to run on the buy-times server
                // response, so the reset request is sent only after the purchase is answered.
                UIMain.Instance.RegisterBuyTimesServerResponse(ResetMineImpl);
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SendBuyTimes(6);
            } else if (recentMineResetTyep == MineResetType.VIPCap) {
                //找出最低的比当前次数高的VIP
                RechargeConfigManager.VipConfig currentConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                int currentBuyTimes = currentConfig.buyMineTimes;
                // Scans VIP levels 0 to 19 for the first whose buyMineTimes exceeds the current
                // level's and offers that level; if none does, nothing happens.
                for (int i = 0; i < 20; i++) {
                    RechargeConfigManager.VipConfig config = RechargeConfigManager.GetVipConfig(i);
                    if (config.buyMineTimes > currentBuyTimes) {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(i);
                        break;
                    }
                }
            } else if (recentMineResetTyep == MineResetType.ReachTopVIPCap) {
                //Nothing happens
            }
        }
    }

    void ResetMineImpl() {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendMineRest();
    }

    void ApplyMinePanelState() {
        // All three sub-panels are hidden first, so only the one matching the state is active
        // afterwards.
        theLegacyMiningPanel.SetActive(false);
        theBackYardMiningFieldPanel.gameObject.SetActive(false);
        theCliffMountainMiningFieldPanel.gameObject.SetActive(false);
        if (RecentState == MinePanelState.NormalMineState) {
            theLegacyMiningPanel.SetActive(true);
        } else if (RecentState == MinePanelState.BackYardState) {
            theBackYardMiningFieldPanel.gameObject.SetActive(true);
        } else if (RecentState == MinePanelState.CliffMountainState) {
            theCliffMountainMiningFieldPanel.gameObject.SetActive(true);
        }
    }

    public void OnLegacyMineTabBtnClicked() {
        RecentState = MinePanelState.NormalMineState;
    }

    public void OnBackYardTabBtnClicked() {
        // The state changes only in the server response handler, so a locked feature or an
        // unanswered request leaves the current view.
        if (HelperTools.CheckFunctionUnlocked(FunctionUnlockedConfigManager.FunctionType.backYardMine)) {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.Send_EnterBackYardMine();
        }
    }

    public void EnterBackYardMiningField_ServerResponse(C_BackYardMineInfo inputInfo) {
        RecentState = MinePanelState.BackYardState;
        theBackYardMiningFieldPanel.ApplyInfo(inputInfo);
    }

    public void OnBackYardMiningField_UpgradeResult(C_BackYardMineUpgradeResponse response) {
        theBackYardMiningFieldPanel.OnUpgradeServerResponse(response);
    }

    public void OnCliffMountainTabBtnClicked() {
        if (HelperTools.CheckFunctionUnlocked(FunctionUnlockedConfigManager.FunctionType.cliffMountain)) {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.Send_EnterCliffMountain();
        }
    }

    public void EnterCliffMountainMiningField_ServerResponse(C_CliffMountainInfo inputInfo) {
        // State is set before ApplyInfo so the field panel is already active when it receives the
        // data and selects its first tab.
        RecentState = MinePanelState.CliffMountainState;
        theCliffMountainMiningFieldPanel.ApplyInfo(inputInfo);
    }
}
