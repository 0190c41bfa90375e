/*
 * Detail popup for one boss stage, identified by a rank ID and a small-stage ID. The ID-based
 * ApplyInfo looks up configs and the player's progress, then passes them to the second overload.
 * That overload stores rank, ID and fought flag, then fills name, remaining challenges, stars,
 * drops, frame and buttons. The explore, challenge, pillage and full-power pillage handlers all
 * read those stored values. Each checks stamina (at least 5) and remaining challenges, and starts
 * a diamond purchase with VIP limits when none are left. Actions that leave the panel are stored
 * in OnCloseAnimationFinishedAction and run only after the close animation ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LevelSelectSmallLevelDetailPanel : UIBasePopUpPanel
{
    public UISprite bossPortraitSprite;
    public GameObject levelIconRarityBackForNormalBoss;
    public GameObject levelIconRarityBackForFinalBoss;
    public UILabel bossNameLabel;
    public UILabel restChallengeTimesLabel;
    public GameObject[] stars;
    public GameObject[] grayStars;
    public GeneralItem[] dropItems;

    int rankIDCache;
    int IDCache;

    /// <summary>
    /// Challenges left, set in the last ApplyInfo as config challengeTimes minus bossInfo.times;
    /// the click handlers test this stored value rather than reading player data again.
    /// </summary>
    int restCanChallengeTimes = 0;

    public UIButton pillageBtn;
    public UIButton challengeBtn;

    public UIButton fullPowerPillageBtn;
    /// <summary>
    /// Count sent by the full-power pillage request, worked out in ApplyInfo only when the boss has
    /// 3 or more stars.
    /// </summary>
    int fullPowerPillageTimes = 0;
    public UILabel fullPowerPillageTimesLabel;

    public UIButton exploreBtn;

    bool bossIsFightCache;
    /// <summary>
    /// One-shot callback run by OnCloseAnimationFinished and then cleared; set right before
    /// PlayCloseAnimation so the action runs after the panel has animated out.
    /// </summary>
    Action OnCloseAnimationFinishedAction = null;

    public void PopUp()
    {
        base.gameObject.SetActive(true);
        // Flag 64 stays hidden while the panel is up; OnExploreBtnClickedImpl,
        // OnChallengeBtnClickedImpl and OnCloseBtnClickedImpl call Show(64) when they deactivate
        // it.
        UIMain.Instance.theFxHideFlagManager.Hide(64);
    }

    public void ApplyInfo(int rankID, int smallStageID, bool showExploreBtn, bool skipPopUp)
    {
        StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(smallStageID);
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(smallStageID);
        // This long ID, built from rank, big stage and small stage, is the key for the
        // normalStageInfo queries below.
        int targetLongID = HelperTools.CalculateNormalStageOpenInfoLongID(rankID, bigStageConfig.ID, smallStageID);
        bool smallStageIsAvailable = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDOpend(targetLongID);
        bool bossIsAvailable = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDStageBossUnlocked(targetLongID);
        bool bossIsFight = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDStageBossFighted(targetLongID);
        C_BossIroIroInfoOfTargetBigStage bigStageInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankID, bigStageConfig.ID);
        C_BossIroIroInfoOfTargetSmallStage bossInfo = bigStageInfo.GetInfo(smallStageID);
        ApplyInfo(smallStageConfig, rankID, smallStageID, bossIsAvailable, bossIsFight, bossInfo, skipPopUp);

        // The explore button is set only by this overload, so calling the config overload alone
        // leaves it as it was.
        exploreBtn.gameObject.SetActive(showExploreBtn);
    }

    public void Refresh(bool showExplorBtn)
    {
        // Reuses the rank and ID stored by the last ApplyInfo and skips the pop-up animation, so
        // it must follow at least one ApplyInfo.
        ApplyInfo(rankIDCache, IDCache, showExplorBtn, true);
    }

    public void ApplyInfo(StageConfigManager.SmallStageConfig smallStageConfig, int rankID, int ID, bool bossIsAvailble, bool bossIsFight, C_BossIroIroInfoOfTargetSmallStage bossInfo, bool skipPopUp)
    {
        if (!skipPopUp)
        {
            PlayPopUpAnimation();
        }

        rankIDCache = rankID;
        IDCache = ID;
        bossIsFightCache = bossIsFight;

        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(smallStageConfig.bossID);
        StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(rankID);
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(smallStageConfig.ID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);

        bossNameLabel.text = bossConfig.name;

        // Example: challengeTimes 5 and bossInfo.times 2 give 3 left and the label "(3/5)".
        restCanChallengeTimes = smallStageConfig.challengeTimes - bossInfo.times;
        restChallengeTimesLabel.text = string.Format("({0}/{1})", smallStageConfig.challengeTimes - bossInfo.times, smallStageConfig.challengeTimes);
        // Slot i is lit when i+1 <= star. With star 2 and three slots, slots 0 and 1 are lit and
        // slot 2 is gray. grayStars needs at least as many entries as stars.
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(i + 1 <= bossInfo.star);
            grayStars[i].SetActive(i + 1 > bossInfo.star);
        }

        List<C_Item> dropItemList = new List<C_Item>();
        // relatedDropGroupID is 1-based, so group 1 reads index 0 of the difficulty's drop list.
        dropItemList.AddRange(difficultyConfig.dropGroupIDListList[smallStageConfig.relatedDropGroupID - 1]);
        // Slots past the end of the drop list are hidden, and drops beyond the slot count are not
        // shown.
        for (int i = 0; i < dropItems.Length; i++)
        {
            if (i < dropItemList.Count)
            {
                dropItems[i].ApplyInfo(dropItemList[i]);
            }
            else
            {
                dropItems[i].Hide();
            }
        }

        bossPortraitSprite.spriteName = bossConfig.portrait;
        // The last stage in the big stage's list counts as the final boss and gets the other
        // frame.
        bool isFinalSmallLevel = bigStageConfig.containingSmallStageList[bigStageConfig.containingSmallStageList.Count - 1] == smallStageConfig.ID;
        levelIconRarityBackForNormalBoss.SetActive(!isFinalSmallLevel);
        levelIconRarityBackForFinalBoss.SetActive(isFinalSmallLevel);

        // Both the button state and its BoxCollider change, so a disabled button looks disabled
        // and also takes no clicks.
        if (bossIsAvailble)
        {
            challengeBtn.SetState(UIButtonColor.State.Normal, true);
            challengeBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            challengeBtn.SetState(UIButtonColor.State.Disabled, true);
            challengeBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        // At 3 or more stars, pillage is enabled and full-power pillage takes the place of the
        // challenge button.
        if (bossInfo.star >= 3)
        {
            pillageBtn.SetState(UIButtonColor.State.Normal, true);
            pillageBtn.gameObject.GetComponent<BoxCollider>().enabled = true;

            challengeBtn.gameObject.SetActive(false);
            fullPowerPillageBtn.gameObject.SetActive(true);

            // Example with 3 challenges left and stamina 12: 12/5 = 2, so the count is min(3,2) =
            // 2. With stamina 3, the stamina count is 0 and the count resets to 3. With no
            // challenges left, it ends at 0 and is then set to 5.
            fullPowerPillageTimes = smallStageConfig.challengeTimes - bossInfo.times;
            int challengePowerCanBeUsedTimes = GameData.Instance.playerInfo.Stamina / 5;
            fullPowerPillageTimes = Mathf.Min(fullPowerPillageTimes, challengePowerCanBeUsedTimes);
            if(challengePowerCanBeUsedTimes == 0) { fullPowerPillageTimes = smallStageConfig.challengeTimes - bossInfo.times; }
            if (fullPowerPillageTimes == 0) { fullPowerPillageTimes = 5; }
            fullPowerPillageTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.扫_次), fullPowerPillageTimes);
        }
        else
        {
            pillageBtn.SetState(UIButtonColor.State.Disabled, true);
            pillageBtn.gameObject.GetComponent<BoxCollider>().enabled = false;

            challengeBtn.gameObject.SetActive(true);
            fullPowerPillageBtn.gameObject.SetActive(false);
        }


    }

    public void OnExploreBtnClicked()
    {
        // Explore leaves the panel, so it waits for the close animation.
        OnCloseAnimationFinishedAction = OnExploreBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnExploreBtnClickedImpl()
    {
        gameObject.SetActive(false);

        UIMain.Instance.theFxHideFlagManager.Show(64);

        GameMain.instance.EnterWaitServerPanel();

        // Leaves the current stage only when one is set (level > 0), then sends hang-up end, then
        // enters this stage, in that order.
        if(GameData.Instance.playerInfo.normalStageInfo.level > 0)
        {
            NetSender.instance.SEND_STAGE_LEAVE(GameData.Instance.playerInfo.normalStageInfo.level);
        }
        NetSender.instance.SendHangUpEnd();
        NetSender.instance.SEND_STAGE_ENTER(IDCache, rankIDCache);
    }

    /// <summary>
    /// Stamina below 5 opens the quick stamina purchase with this handler as retry. Challenges left
    /// close the panel and begin battle. Otherwise the paid challenge purchase flow starts.
    /// </summary>
    public void OnChallengeBtnClicked()
    {
        Debug.LogError("OnChallengeBtnClicked called restCanChallengeTimes = " + restCanChallengeTimes.ToString());
        if (GameData.Instance.playerInfo.Stamina >= 5)
        {
            if (restCanChallengeTimes > 0)
            {
                OnCloseAnimationFinishedAction = OnChallengeBtnClickedImpl;
                PlayCloseAnimation();
            }
            else
            {
                C_BossIroIroInfoOfTargetBigStage bigStageInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankIDCache, StageConfigManager.GetBigStageConfigWithSmallStageID(IDCache).ID);
                C_BossIroIroInfoOfTargetSmallStage bossInfo = bigStageInfo.GetInfo(IDCache);
                // The cost config is indexed by the number of the next purchase: with buyTimes 0
                // it reads config 1.
                RechargeConfigManager.ConsumeConfig consumeConfig = RechargeConfigManager.GetConsumeConfig(bossInfo.buyTimes + 1);

                RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                int canBuyTimes = vipConfig.buySingleBossTimes;
                int nextVIPCanBuyTimes = RechargeConfigManager.GetHigherSingleBuyBossTimesVIPConfigLevel(canBuyTimes);
                // At the VIP purchase cap, the player is sent to the lowest VIP level with a
                // higher cap when that level is above 0; otherwise a single-button notice says the
                // daily limit is reached.
                if (bossInfo.buyTimes >= canBuyTimes)
                {
                    if (nextVIPCanBuyTimes > 0)
                    {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(nextVIPCanBuyTimes);
                    }
                    else
                    {
                        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买boss挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
                    }
                }
                else
                {
                    if (GameData.Instance.playerInfo.Diamond >= consumeConfig.buySingleBossConsume)
                    {
                        //set flag so that challenge button click can be continued after buy tiems are buyed
                        UIMain.Instance.RegisterBuyTimesServerResponse(OnChallengeBtnClicked);
                        // Confirming calls BuySingleBossTimes; the registered callback repeats
                        // this click once the server answers.
                        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), string.Format(LSCManager.GetLS(LSInfo.今日挑战次数已用完_是否花费_钻石购买5次挑战次数), consumeConfig.buySingleBossConsume), BuySingleBossTimes, null);
                    }
                    else
                    {
                        // Passes the shortfall: cost 50 with 30 diamonds passes 20.
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(consumeConfig.buySingleBossConsume - GameData.Instance.playerInfo.Diamond);
                    }
                }
            }
        }
        else
        {
            UIMain.Instance.PopUpQuickBuyStaminaPopUp(OnChallengeBtnClicked);
        }
    }

    void OnChallengeBtnClickedImpl()
    {
        gameObject.SetActive(false);

        UIMain.Instance.theFxHideFlagManager.Show(64);

        // Set so that, after the battle, the next stage is entered only when this boss had not
        // been fought before; the value is the one stored at ApplyInfo.
        GameData.Instance.enterNextStageAfterBossBattle = !bossIsFightCache;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_STAGE_BATTLEBEGIN(IDCache, rankIDCache);
    }

    void BuySingleBossTimes()
    {
        int IDCacheLocal = IDCache;
        int rankIDCacheLocal = rankIDCache;

        GameMain.instance.EnterWaitServerPanel();
        // Sends the stored small-stage ID and rank ID, in the same order as the other stage
        // requests.
        NetSender.instance.SendBuySingleBossTimes(IDCacheLocal, rankIDCacheLocal);
    }

    /// <summary>
    /// Buys one challenge purchase against the VIP buyStaminaTimes limit, compared with
    /// bossBattleChallengeInfo.buyTimes; at the limit it shows the same VIP or daily-limit prompts
    /// as the boss purchase.
    /// </summary>
    void BuyBossTimes()
    {
        RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
        int canBuyTimes = vipConfig.buyStaminaTimes;

        if (GameData.Instance.playerInfo.bossBattleChallengeInfo.buyTimes < vipConfig.buyStaminaTimes)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendBuyTimes(1);
        }
        else
        {
            int nextVIPCanBuyTimes = RechargeConfigManager.GetHigherBuyStaminaTimesVIPConfigLevel(canBuyTimes);
            if (nextVIPCanBuyTimes > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(nextVIPCanBuyTimes);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买体力次数已满), LSCManager.GetLS(LSInfo.明天再来));
            }
        }
    }

    public void OnFullPowerPillageBtnClicked()
    {
        Debug.LogError("OnFullPowerPillageBtnClicked called restCanChallengeTimes = " + restCanChallengeTimes.ToString());

        // Full-power pillage first needs VIP level 1; below it, the VIP prompt for level 1 shows
        // and nothing else runs.
        if (GameData.Instance.playerInfo.vipLevel < 1)
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(1);
            return;
        }
        else if (GameData.Instance.playerInfo.Stamina >= 5)
        {
            if (restCanChallengeTimes > 0)
            {
                // Unlike challenge, this sends at once without closing the panel.
                OnFullPowerPillageBtnClickedImpl();
            }
            else
            {
                C_BossIroIroInfoOfTargetBigStage bigStageInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankIDCache, StageConfigManager.GetBigStageConfigWithSmallStageID(IDCache).ID);
                C_BossIroIroInfoOfTargetSmallStage bossInfo = bigStageInfo.GetInfo(IDCache);
                RechargeConfigManager.ConsumeConfig consumeConfig = RechargeConfigManager.GetConsumeConfig(bossInfo.buyTimes + 1);

                RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                int canBuyTimes = vipConfig.buySingleBossTimes;
                int nextVIPCanBuyTimes = RechargeConfigManager.GetHigherSingleBuyBossTimesVIPConfigLevel(canBuyTimes);
                if (bossInfo.buyTimes >= canBuyTimes)
                {
                    if (nextVIPCanBuyTimes > 0)
                    {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(nextVIPCanBuyTimes);
                    }
                    else
                    {
                        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买boss挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
                    }
                }
                else
                {
                    if (GameData.Instance.playerInfo.Diamond >= consumeConfig.buySingleBossConsume)
                    {
                        //set flag so that challenge button click can be continued after buy tiems are buyed
                        UIMain.Instance.RegisterBuyTimesServerResponse(OnFullPowerPillageBtnClicked);
                        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), string.Format(LSCManager.GetLS(LSInfo.今日挑战次数已用完_是否花费_钻石购买5次挑战次数), consumeConfig.buySingleBossConsume), BuySingleBossTimes, null);
                    }
                    else
                    {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(consumeConfig.buySingleBossConsume - GameData.Instance.playerInfo.Diamond);
                    }
                }
            }

        }
        else
        {
            UIMain.Instance.PopUpQuickBuyStaminaPopUp(OnFullPowerPillageBtnClicked);
        }
    }

    void OnFullPowerPillageBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        // Uses the count worked out at the last ApplyInfo; stamina changes since then are not
        // counted again.
        NetSender.instance.SEND_STAGE_BOSS_CLEAR(IDCache, rankIDCache, fullPowerPillageTimes);
    }

    /// <summary>
    /// Same checks as challenge, but with challenges left it sends a single clear while the panel
    /// stays open.
    /// </summary>
    public void OnPillageBtnClicked()
    {
        if (GameData.Instance.playerInfo.Stamina >= 5)
        {
            if (restCanChallengeTimes > 0)
            {
                OnPillageBtnClickedImpl();
            }
            else
            {
                C_BossIroIroInfoOfTargetBigStage bigStageInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankIDCache, StageConfigManager.GetBigStageConfigWithSmallStageID(IDCache).ID);
                C_BossIroIroInfoOfTargetSmallStage bossInfo = bigStageInfo.GetInfo(IDCache);
                RechargeConfigManager.ConsumeConfig consumeConfig = RechargeConfigManager.GetConsumeConfig(bossInfo.buyTimes + 1);

                RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                int canBuyTimes = vipConfig.buySingleBossTimes;
                int nextVIPCanBuyTimes = RechargeConfigManager.GetHigherSingleBuyBossTimesVIPConfigLevel(canBuyTimes);
                if (bossInfo.buyTimes >= canBuyTimes)
                {
                    if (nextVIPCanBuyTimes > 0)
                    {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(nextVIPCanBuyTimes);
                    }
                    else
                    {
                        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买boss挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
                    }
                }
                else
                {
                    if (GameData.Instance.playerInfo.Diamond >= consumeConfig.buySingleBossConsume)
                    {
                        //set flag so that challenge button click can be continued after buy tiems are buyed
                        UIMain.Instance.RegisterBuyTimesServerResponse(OnPillageBtnClicked);
                        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), string.Format(LSCManager.GetLS(LSInfo.今日挑战次数已用完_是否花费_钻石购买5次挑战次数), consumeConfig.buySingleBossConsume), BuySingleBossTimes, null);
                    }
                    else
                    {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(consumeConfig.buySingleBossConsume - GameData.Instance.playerInfo.Diamond);
                    }
                }
            }
            
        }
        else
        {
            UIMain.Instance.PopUpQuickBuyStaminaPopUp(OnPillageBtnClicked);
        }
    }

    void OnPillageBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_STAGE_BOSS_CLEAR(IDCache, rankIDCache, 1);
    }

    public void OnCloseBtnClicked()
    {
        OnCloseAnimationFinishedAction = OnCloseBtnClickedImpl;
        PlayCloseAnimation();
    }

    /// <summary>
    /// Same behavior as OnCloseBtnClicked.
    /// </summary>
    public void OnCloseBtnClickedForSpecialVersion()
    {
        OnCloseAnimationFinishedAction = OnCloseBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnCloseBtnClickedImpl()
    {
        gameObject.SetActive(false);

        UIMain.Instance.theFxHideFlagManager.Show(64);

        // After closing, the detail panel and the how-to-get panel behind it are refreshed only in
        // the equipment and retinue detail states; other states get no refresh.
        if(UIMain.Instance.RecentUISTate == UIState.EquipmentDetailState)
        {
            UIMain.Instance.theEquipmentDetailPanel.RefreshScreen();

            UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
        }
        else if (UIMain.Instance.RecentUISTate == UIState.RetinueDetailState)
        {
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();

            UIMain.Instance.theTipsPanel.theHowToGetItPanel.Refresh();
        }
    }

    public override void OnCloseAnimationFinished()
    {
        // The base handler runs first; the stored action then runs once and is cleared so a later
        // close runs nothing extra.
        base.OnCloseAnimationFinished();
        if(OnCloseAnimationFinishedAction != null)
        {
            OnCloseAnimationFinishedAction();
            OnCloseAnimationFinishedAction = null;
        }
    }

    /// <summary>
    /// Same checks as the purchase flow in the click handlers, but registers a null callback, so no
    /// action resumes after the purchase.
    /// </summary>
    public void OnBuySingleBossTimesBtnClicked()
    {
        C_BossIroIroInfoOfTargetBigStage bigStageInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankIDCache, StageConfigManager.GetBigStageConfigWithSmallStageID(IDCache).ID);
        C_BossIroIroInfoOfTargetSmallStage bossInfo = bigStageInfo.GetInfo(IDCache);
        RechargeConfigManager.ConsumeConfig consumeConfig = RechargeConfigManager.GetConsumeConfig(bossInfo.buyTimes + 1);

        RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
        int canBuyTimes = vipConfig.buySingleBossTimes;
        int nextVIPCanBuyTimes = RechargeConfigManager.GetHigherSingleBuyBossTimesVIPConfigLevel(canBuyTimes);
        if (bossInfo.buyTimes >= canBuyTimes)
        {
            if (nextVIPCanBuyTimes > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(nextVIPCanBuyTimes);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日购买boss挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
            }
        }
        else
        {
            if (GameData.Instance.playerInfo.Diamond >= consumeConfig.buySingleBossConsume)
            {
                UIMain.Instance.RegisterBuyTimesServerResponse(null);
                UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), string.Format(LSCManager.GetLS(LSInfo.今日挑战次数已用完_是否花费_钻石购买5次挑战次数), consumeConfig.buySingleBossConsume), BuySingleBossTimes, null);
            }
            else
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(consumeConfig.buySingleBossConsume - GameData.Instance.playerInfo.Diamond);
            }
        }
        
    }
}
