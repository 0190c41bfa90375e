/*
 * Displays the player's current grand secret floor, its boss and rewards, the resets left and the
 * stone count, and drives the challenge button through a countdown. ApplyInfo copies the player's
 * grand secret and challenge info into two fields that the click handlers and Update read
 * afterwards, so it must run first. While challengeTime is still ahead, Update recomputes the
 * seconds left each frame and rewrites the label only when that whole-second value changes. Once
 * the time is reached, the button returns to its normal state. Reset spends a free attempt, buys
 * one when the VIP limit allows, or points to a higher VIP level.
 */
using System.Collections.Generic;
using UnityEngine;

public class GrandSecretPanel : MonoBehaviour
{
    public UILabel RemainResetNum;      ///< 剩余重置次数
    public UILabel MaxFloor;            ///< 最高层数
    public UILabel MyStone;             ///< 拥有的神秘矿石
    public UILabel RewardStone;         ///< 每层给予的神秘矿石
    public UILabel CurFloor;            ///< 当前层数
    public UILabel BossLevel;           ///< Boss等级
    public UILabel BossName;            ///< BOSS姓名

    public UISprite BossType;           ///< BOSS类别
    public UITexture BossTexture;       ///< BOSS模型
    public UISprite BossBorder;         ///< BOSS框

    public UILabel ChallengeBtnTips;    ///< 战斗时间倒计时提示文本
    public UIButton ChallengeBtn;       ///< 战斗时间倒计时提示

    public List<GeneralItem> RewardItemList;       ///< 通关每层掉落物品

    /// <summary>
    /// Set only in ApplyInfo, which must run before any handler or Update reads it.
    /// </summary>
    private C_GrandSecretInfo mGrandSecretInfo;         ///< 记录宏伟秘境的数据  
    private C_ChallengeInfo mGrandSecretChallengeInfo;  ///< 记录挑战次数信息（总次数和以及使用了的次数）

    public UIBasePopUpPanel theDescriptionPanel;

    /// <summary>
    /// True while challengeTime lies ahead; challenge clicks are ignored in that time.
    /// </summary>
    private bool mIsCountDown = false;                  ///< 是否正在倒计时
    /// <summary>
    /// Last seconds value written to the label, kept so unchanged values are not rewritten.
    /// </summary>
    private int mLeftSec;                               ///< 当前剩余时间

    //------------------------------------------------
    public void ApplyInfo()
    {
        mGrandSecretInfo = GameData.Instance.playerInfo.grandSecretInfo;
        mGrandSecretChallengeInfo = GameData.Instance.playerInfo.grandSecretChallengeInfo;
        // Remaining equals total minus used, e.g. 3 total and 1 used shows "2".
        RemainResetNum.text = (mGrandSecretChallengeInfo.totalTimes - mGrandSecretChallengeInfo.battleTimes).ToString();
        MaxFloor.text = mGrandSecretInfo.highestLevel.ToString();

        BossLevel.text = mGrandSecretInfo.opponent.level.ToString();
        BossName.text = mGrandSecretInfo.opponent.name;
        CurFloor.text = string.Format(LSCManager.GetLS(LSInfo.第_层), mGrandSecretInfo.level.ToString());

        // 更新BOSS信息
        RetinueConfigManger.RetinueConfig bossConfig = RetinueConfigManger.GetRetinueConfig(mGrandSecretInfo.opponent.retinueInfoList[0].retinueID);
        BossType.spriteName = bossConfig.smallHeroType.ToString();
        BossBorder.spriteName = bossConfig.startRaise + "B";
        HelperTools.SetRetinueTextures(bossConfig.relatedPrefabName, BossTexture);

        // 更新每层掉落物品数量
        for(int i = 0; i < mGrandSecretInfo.rewardItemList.Count; ++i)
        {
            C_Item temp = mGrandSecretInfo.rewardItemList[i];
            // Item 21 fills the per-floor stone label instead of a slot. Any other item fills
            // RewardItemList at the same index i, so item 21's index leaves its slot untouched,
            // and items past the slot count are only logged.
            if(temp.ItemID == 21)
            {
                // 每层掉落神秘矿石总是最后一个
                RewardStone.text = temp.Num.ToString();
            }
            else if(i < RewardItemList.Count)
            {
                RewardItemList[i].ApplyInfo(temp);
            }
            else
            {
                Debug.LogError("Error");
            }
        }

        // The same item ID 21, read here as the count the player owns.
        MyStone.text = GameData.Instance.playerInfo.GetItemNum(21).ToString();

        // 设置挑战按钮
        if(GameTimeManager.instance.Local_MS < mGrandSecretInfo.challengeTime)
        {
            // 挑战时间未到
            StartBattleCountDown();
        }
        else
        {
            // 可挑战
            EndBattleCountDown();
        }
    }

    //------------------------------------------------
    void Start()
    {
    }

    //------------------------------------------------
    void Update()
    {
        if(mIsCountDown)
        {
            long now = GameTimeManager.instance.Local_MS;
            if(now >= mGrandSecretInfo.challengeTime)
            {
                EndBattleCountDown();
            }
            else
            {
                // Rounds up so the label never shows zero while time remains: 1500 ms left gives
                // 2, 1 ms gives 1.
                int leftSec = Mathf.CeilToInt((mGrandSecretInfo.challengeTime - now) / 1000.0f);
                // The label changes only when the whole-second value changes, roughly once a
                // second instead of every frame.
                if(mLeftSec != leftSec)
                {
                    mLeftSec = leftSec;
                    SetBattleTime(mLeftSec);
                }
            }
        }
    }

    //------------------------------------------------
    /**
     * @brief 返回按钮点击
     * 
     */
    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    /**
     * @brief 重置按钮点击
     * 
     */
    public void OnResetBtnClicked()
    {
        // Level 0 means no run has started, so a hard-coded message box is shown instead of
        // resetting.
        if(mGrandSecretInfo.level == 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox("别闹", "当前尚未开始宏伟秘境");
            return;
        }

        // Free attempts are used first. With none left and purchases still allowed, the buy is
        // sent at once without a confirm box, and OnResetBtnClicked is registered to run the reset
        // again after the buy response.
        if(mGrandSecretChallengeInfo.battleTimes < mGrandSecretChallengeInfo.totalTimes)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendResetGreateSP();
        }
        else
        {
            RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(
                GameData.Instance.playerInfo.vipLevel);
            int buyGrandSecretTimes = vipConfig.buyGrandSecretTimes;
            int higherVIPLevel =
                RechargeConfigManager.GetHigherBuyGrandSecretTimsVIPConfigLevel(buyGrandSecretTimes);

            if(mGrandSecretChallengeInfo.buyTimes < buyGrandSecretTimes)
            {
                RechargeConfigManager.ConsumeConfig consumeConfig =
                    RechargeConfigManager.GetConsumeConfig(mGrandSecretChallengeInfo.buyTimes + 1);
                UIMain.Instance.RegisterBuyTimesServerResponse(OnResetBtnClicked);
                BuyGrandSecretTimes();
            }
            else if(higherVIPLevel > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日宏伟秘境挑战次数已满),
                    LSCManager.GetLS(LSInfo.明天再来));
            }
        }
    }

    /**
     * @brief 挑战按钮点击
     * 
     */
    public void OnChallengeBtnClicked()
    {
        // During the countdown the click does nothing; the grey sprite set in StartBattleCountDown
        // is the only visual cue.
        if(mIsCountDown)
        {
            return;
        }

        // Uses the cached formation and opponent, but reads the challenge info fresh from the
        // player info.
        UIMain.Instance.theBattleSimulationPanel.PopUp((int)BattleMainState.LevelBattle, mGrandSecretInfo.retinueFormationList,
            mGrandSecretInfo.opponent, GameData.Instance.playerInfo.grandSecretChallengeInfo);
    }

    /**
     * @brief 自动挑战按钮点击
     * 
     */
    public void OnAutoChallengeBtnClicked()
    {
        Debug.LogError("OnAutoChallengeBtnClicked called 未实装");
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendGSPAutoUp();
    }

    /**
     * @brief 自动挑战的服务器返回
     * 
     * @param response 服务器返回
     */
    public void OnAutoChallengeServerResponse(C_GrandSecretPlaceAutoUpResponse response)
    {
        // Shows the rewards first, then reloads every panel field from the player info.
        UIMain.Instance.PopUpGetItemPanel(response.rewardItemList);
        ApplyInfo();
    }

    /**
     * @brief 转向神秘矿石按钮点击
     * 
     */
    public void OnStoneBtnClicked()
    {
        if(HelperTools.CheckFunctionUnlocked((int)UnlockFunction.HonorlessStone))
        {
            UIMain.Instance.FadeToUIState(UIState.GambleStoneState);
        }
    }

    /**
     * @brief 说明按钮点击
     * 
     */
    public void OnDescriptionBtnClicked()
    {
        theDescriptionPanel.gameObject.SetActive(true);
        theDescriptionPanel.PlayPopUpAnimation();
    }

    /**
     * @brief 说明面板关闭的回调
     * 
     */
    public void OnDescriptionClosed()
    {
        theDescriptionPanel.gameObject.SetActive(false);
    }

    private void BuyGrandSecretTimes()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBuyTimes((int)SpecialFormat.GrandSecret);
    }

    private void SetBattleTime(int leftSec)
    {
        // Example: 125 seconds gives 2 minutes and 5 seconds for the localized format.
        int minute = leftSec / 60;
        int second = leftSec % 60;

        ChallengeBtnTips.text = string.Format(LSCManager.GetLS(LSInfo.___后挑战), minute, second);
    }

    private void StartBattleCountDown()
    {
        mIsCountDown = true;
        ChallengeBtn.normalSprite = "BtnGray";
        // Seeded with the same rounding Update uses, so the first Update frame doesn't write the
        // same label again.
        mLeftSec = Mathf.CeilToInt((mGrandSecretInfo.challengeTime - GameTimeManager.instance.Local_MS) / 1000.0f);
        SetBattleTime(mLeftSec);
    }

    private void EndBattleCountDown()
    {
        mIsCountDown = false;
        ChallengeBtn.normalSprite = "Btn";

        ChallengeBtnTips.text = LSCManager.GetLS(LSInfo.挑战);
    }

    /**
     * @brief 刷新面板
     * 
     */
    public void Refresh()
    {
        ApplyInfo();
    }

    /**
     * @brief 宏伟秘境战斗结果
     * 
     * @param response 服务器返回
     */
    public void OnGrandSecretBattleResult(C_BattleGreatSPResponse response)
    {
        // The opponent's retinues are appended to the battle info's enemy list before the panel
        // refreshes and the battle replay opens; the tutorial advances last.
        response.battleInfo.enemyArenaRetinueInfoList.AddRange(response.opponentInfo.retinueInfoList);
        Refresh();
        UIMain.Instance.theBattleSimulationPanel.PopUp(response.isWin, response.battleInfo, response.rewardItems);

        TutorialManager.Instance.OnTutorialStep();
    }
}
