/*
 * Runs a prize-wheel activity. ApplyInfo renders everything from the cached C_ActivityDialInfo,
 * and the draw buttons send a request. OnDrawCardServerResponse either spins the arrow to the won
 * slot or, for several rewards, shows them at once. Update drives the spin each frame, and when it
 * lands a one-second coroutine calls RotateFinished, which shows the prize, swaps in the new
 * reward list and re-renders. The Apply*Change methods patch single cached fields and re-render
 * the whole panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WheelofFortuneActivity : MonoBehaviour
{
    public GeneralItem[] theGeneralItems;
    public GameObject centerArrow;

    public float rotateSpeed = 360.0f;

    public UILabel activityTimeLabel;
    public UILabel recentRechargeAmountLabel;
    public UILabel restDrawTimesLabel;

    public GameObject drawOneTimesBtn;
    public GameObject drawOneTimesGrayBtn;

    public GameObject drawSeveralTimesBtn;
    public GameObject drawSeveralTimesGrayBtn;
    public UILabel drawSeveralTimesBtnLabel;

    public UILabel serverThresholdLabel;
    public UILabel luckyPlayerInfoLabel;
    public UILabel allLuckyPlayerInfoLabel;

    C_ActivityDialInfo dialInfoCache;

    public WheelofFortuneActivityRewardPreviewPopUp thePreviewPopUp;

    /// <summary>
    /// Degrees counted up from zero; while inAnimation is set, Update moves recentRotateValue
    /// toward targetRotateValue.
    /// </summary>
    float recentRotateValue;
    float targetRotateValue;
    bool inAnimation;

    /// <summary>
    /// Keeps the last draw reply so RotateFinished can show its prize after the spin.
    /// </summary>
    C_DialGetRewardResult resultCache;

    public void ApplyInfo(C_ActivityDialInfo response)
    {
        dialInfoCache = response;

        // Slots past the reward count are hidden; slot i is the one the spin aims at with i * 60
        // degrees.
        for(int i = 0; i < theGeneralItems.Length; ++i)
        {
            if(i < response.rewardList.Count)
            {
                theGeneralItems[i].ApplyInfo(response.rewardList[i]);
            }
            else
            {
                theGeneralItems[i].Hide();
            }
        }

        // Every re-render puts the arrow back at zero rotation.
        centerArrow.transform.localRotation = Quaternion.identity;

        // An empty start or end time shows the permanent-activity text instead of a range.
        if (response.startTime != string.Empty && response.endTime != string.Empty)
        {
            activityTimeLabel.text = response.startTime + "\n-\n" + response.endTime;
        }
        else
        {
            activityTimeLabel.text = LSCManager.GetLS(LSInfo.永久);
        }
        recentRechargeAmountLabel.text = response.playerRechargeNum.ToString();
        restDrawTimesLabel.text = response.currentNum.ToString();

        Debug.LogError("response.currentNum = " + response.currentNum);

        // One draw needs at least 1 remaining and several need at least 2; each real button has a
        // gray twin shown in the opposite case.
        drawOneTimesBtn.SetActive(response.currentNum > 0);
        drawOneTimesGrayBtn.SetActive(response.currentNum <= 0);
        drawSeveralTimesBtn.SetActive(response.currentNum > 1);
        drawSeveralTimesGrayBtn.SetActive(response.currentNum <= 1);

        // The several-draw count is 10 when 10 or more remain or only 0 or 1 remain, and otherwise
        // the remaining count, e.g. 4 gives 4 and 15 gives 10.
        if(response.currentNum >= 10 || response.currentNum <= 1)
        {
            drawSeveralTimesBtnLabel.text = string.Format(LSCManager.GetLS(LSInfo.抽_次), 10);
        }
        else
        {
            drawSeveralTimesBtnLabel.text = string.Format(LSCManager.GetLS(LSInfo.抽_次), response.currentNum);
        }

        thePreviewPopUp.ApplyInfo(dialInfoCache);

        // The second value is the shortfall, e.g. next 5000 and current 3200 show 1800.
        serverThresholdLabel.text = string.Format(LSCManager.GetLS(LSInfo.全服玩家充值总数达到_元略下一档还差_), dialInfoCache.nextNeedTotalNum, dialInfoCache.nextNeedTotalNum - dialInfoCache.curTotalNum);

        // The main label shows only the first lucky entry, while the popup label below lists every
        // entry, one per line.
        if(response.luckyInfolist.Count > 0)
        {
            Debug.LogError("response.luckyInfolist[0].luckyPlayerName = " + response.luckyInfolist[0].luckyPlayerName);

            luckyPlayerInfoLabel.text = string.Format(LSCManager.GetLS(LSInfo.恭喜_充值_元时使全服充值达到_元成为幸运玩家), response.luckyInfolist[0].luckyPlayerName, response.luckyInfolist[0].luckyRecharge, response.luckyInfolist[0].needTotalNum);
        }
        else
        {
            luckyPlayerInfoLabel.text = string.Empty;
        }

        string infoText = string.Empty;
        for(int i = 0; i < response.luckyInfolist.Count; ++i)
        {
            infoText += string.Format(LSCManager.GetLS(LSInfo.恭喜_充值_元时使全服充值达到_元成为幸运玩家), response.luckyInfolist[i].luckyPlayerName, response.luckyInfolist[i].luckyRecharge, response.luckyInfolist[i].needTotalNum) + "\n";
        }
        allLuckyPlayerInfoLabel.text = infoText;
    }

    public void Refresh()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACTIVITY_DIAL_INFO(dialInfoCache.mainID);
    }

    public void Update()
    {
        if (inAnimation)
        {
            float deltaAngle = this.rotateSpeed * Time.deltaTime;
            // Eases out: the step is the full rate, at most 1/100 of the remaining angle and never
            // under 1/20 of the full rate. With speed 360 and a 0.02 s frame, a 1500° gap moves
            // 7.2°, a 200° gap moves 2° and a 20° gap moves the 0.36° floor.
            deltaAngle = Mathf.Min(deltaAngle, (targetRotateValue - recentRotateValue) / 100.0f);
            deltaAngle = Mathf.Max(deltaAngle, this.rotateSpeed * Time.deltaTime / 20.0f);

            this.recentRotateValue += deltaAngle;
            // On reaching or passing the target the angle snaps to it, the spin stops and the
            // result is handled a second later.
            if(Mathf.Abs(this.recentRotateValue) >= Mathf.Abs(this.targetRotateValue))
            {
                this.recentRotateValue = this.targetRotateValue;
                this.inAnimation = false;

                StartCoroutine(DelayedRotateFinished());
            }
            // The angle is applied as a negative z rotation.
            this.centerArrow.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, -this.recentRotateValue));
        }
    }

    IEnumerator DelayedRotateFinished()
    {
        yield return new WaitForSeconds(1.0f);
        RotateFinished();
    }

    public void OnStartRotationBtn_GrayClicked()
    {
        UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.抽奖次数不足));
    }

    public void OnStartRotationBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();

        // false asks for one draw; the several-draw handler sends true.
        bool continueDraw = false;

        NetSender.instance.SEND_ACTIVITY_DIAL_GET_REWARD(dialInfoCache.mainID, continueDraw);
    }

    public void OnStartRotationForSeveralTimesBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        bool continueDraw = true;
        NetSender.instance.SEND_ACTIVITY_DIAL_GET_REWARD(dialInfoCache.mainID, continueDraw);
    }

    public void OnShowRewardPreviewBtnClicked()
    {
        thePreviewPopUp.PopUp();
    }

    public void OnJumpToRechargeBtnClicked()
    {
        UIMain.Instance.FadeToUIState(UIState.RechargeState);
    }

    public void OnDrawCardServerResponse(C_DialGetRewardResult result)
    {
        resultCache = result;

        // A single reward is matched to its slot by item ID and count; with several matches the
        // last wins, and with none slot 0 is used.
        if(result.rewardList.Count == 1)
        {
            int targetIndex = 0;
            for(int i = 0; i < dialInfoCache.rewardList.Count; ++i)
            {
                if(result.rewardList[0].ItemID == dialInfoCache.rewardList[i].ItemID &&
                    result.rewardList[0].Num == dialInfoCache.rewardList[i].Num)
                {
                    targetIndex = i;
                }
            }
            Debug.LogError("targetIndex = " + targetIndex + " ID = " + dialInfoCache.rewardList[targetIndex].ItemID);
            ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(dialInfoCache.rewardList[targetIndex].ItemID);
            Debug.LogError("config = " + config.name);
            UIMain.Instance.ShowBafflePlate();

            centerArrow.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
            this.recentRotateValue = 0.0f;
            // Four full turns plus 60° per slot plus up to 20° either way, e.g. slot 2 lands
            // between 1540° and 1580°.
            this.targetRotateValue = 360.0f * 4 + targetIndex * 60.0f + UnityEngine.Random.Range(-20.0f, 20.0f);
            this.inAnimation = true;
        }
        else
        {
            // Several rewards skip the spin: they are shown at once and the wheel reloads with
            // newRewardList.
            UIMain.Instance.PopUpGetItemPanel(result.rewardList);

            dialInfoCache.rewardList.Clear();
            dialInfoCache.rewardList.AddRange(result.newRewardList);

            ApplyInfo(dialInfoCache);
        }
    }

    /// <summary>
    /// Runs after the landing delay: shows the first reward of the cached reply, replaces the
    /// wheel's rewards with newRewardList and re-renders, which also zeroes the arrow.
    /// </summary>
    private void RotateFinished()
    {
        UIMain.Instance.HideBafflePlate();
        Debug.LogError("RotateFinished");
        Debug.LogError("resultCache.rewardList[0] " + resultCache.rewardList[0].ItemID);

        UIMain.Instance.PopUpGetItemPanel(resultCache.rewardList[0]);

        dialInfoCache.rewardList.Clear();
        dialInfoCache.rewardList.AddRange(resultCache.newRewardList);

        ApplyInfo(dialInfoCache);
    }

    public void OnStartRotationBtnImpl()
    {
        centerArrow.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        // Spins ten full turns from a zeroed arrow with no server reply involved.
        this.targetRotateValue = 360.0f * 10;
        this.inAnimation = true;
    }

    /// <summary>
    /// Replaces the lucky list with the input reversed, so the main label then shows the input's
    /// last entry.
    /// </summary>
    public void ApplyLuckyInfoChange(int inputCurTotalNum, int inputNextNeexTotalNum, List<C_DialLuckyInfo> dialLuckyInfoList)
    {
        dialInfoCache.curTotalNum = inputCurTotalNum;
        dialInfoCache.nextNeedTotalNum = inputNextNeexTotalNum;
        dialInfoCache.luckyInfolist.Clear();
        dialInfoCache.luckyInfolist.AddRange(dialLuckyInfoList);
        dialInfoCache.luckyInfolist.Reverse();

        ApplyInfo(dialInfoCache);
    }

    public void ApplyServerRechargeNumChange(int newValue)
    {
        // Patches one cached value and re-renders the whole panel, which also zeroes the arrow.
        dialInfoCache.curTotalNum = newValue;
        ApplyInfo(dialInfoCache);
    }

    public void ApplyDrawTimesChange(int inputDrawTimes)
    {
        dialInfoCache.currentNum = inputDrawTimes;
        ApplyInfo(dialInfoCache);
    }

    public GameObject luckyInfoPopUp;
    public void OnLuckyInfoClicked()
    {
        luckyInfoPopUp.SetActive(true);
    }

    public void OnLuckyInfoClosedBtnClicked()
    {
        luckyInfoPopUp.SetActive(false);
    }
}
