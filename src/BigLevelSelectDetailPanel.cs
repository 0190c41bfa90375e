/*
 * A death-mode pop-up: ApplyInfoForDMode stores a rank and a big stage, and Refresh draws the
 * boss, drops, stars and attempts from config and the player's hard-stage data. Fighting plays the
 * close animation first and sends the battle start once it ends. Sweeping sends at once without
 * closing. The close animation's end runs whichever action the last button stored.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Death-mode pop-up of a big stage: its hard boss, the drops, the attempts left, and the fight
/// and sweep buttons. The attempts are kept under the big stage's first small stage.
/// </summary>
public class BigLevelSelectDetailPanel : UIBasePopUpPanel
{
    /// <summary>
    /// What the button that closed the pop-up asked for, run once the close animation is over.
    /// </summary>
    private System.Action OnCloseAnimationFinishedImpl;

    public UISprite bossPortraitSprite;
    public UILabel bossNameLabel;
    public UILabel bigStageNameLabel;
    public UILabel restChallengeTimesLabel;
    public GameObject[] stars = new GameObject[0];
    public GameObject[] grayStars = new GameObject[0];
    public GeneralItem[] dropItems = new GeneralItem[0];
    public GameObject challengeBtn;
    public GameObject pillageBtn;

    /// <summary>
    /// The rank ID and the big stage ID both stay 0 until ApplyInfoForDMode is called.
    /// </summary>
    int rankIDCache;
    int bigStageIDCache;
    /// <summary>
    /// Computed by Refresh and checked by both buttons before they send.
    /// </summary>
    int restCanChallengeTimes;

    public void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
        // Hides under flag 64; Close shows the same flag again.
        UIMain.Instance.theFxHideFlagManager.Hide(64);
    }

    public void ApplyInfoForDMode(int rankID, int bigStageID)
    {
        rankIDCache = rankID;
        bigStageIDCache = bigStageID;
        Refresh();
    }

    /// <summary>
    /// Does nothing until a big stage has been shown.
    /// </summary>
    public void Refresh()
    {
        if (bigStageIDCache <= 0)
        {
            return;
        }
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(bigStageIDCache);
        StageConfigManager.SmallStageConfig firstSmallStageConfig = StageConfigManager.GetSmallStageConfig(bigStageConfig.containingSmallStageList[0]);
        StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(rankIDCache);
        // The difficulty ID is the rank's base plus the big stage's difficulty. For example, base
        // 100 plus difficulty 3 gives 103.
        DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase_DMode + bigStageConfig.difficulty);
        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(bigStageConfig.bossID_DMode);

        C_BossIroIroInfoOfTargetBigStage bigStageInfo = GameData.Instance.playerInfo.hardStageBossIroIroInfo.GetInfo(rankIDCache, bigStageIDCache);
        C_BossIroIroInfoOfTargetSmallStage bossInfo = bigStageInfo.GetInfo(bigStageConfig.containingSmallStageList[0]);

        bossNameLabel.text = bossConfig.name;
        bossPortraitSprite.spriteName = bossConfig.portrait;
        bigStageNameLabel.text = bigStageConfig.name;

        // With 5 allowed and 2 used, 3 are left and the label reads "(3/5)".
        restCanChallengeTimes = firstSmallStageConfig.challengeTimes - bossInfo.times;
        restChallengeTimesLabel.text = string.Format("({0}/{1})", restCanChallengeTimes, firstSmallStageConfig.challengeTimes);

        for (int i = 0; i < stars.Length; i++)
        {
            // With star 2 and 3 slots, slots 0 and 1 are lit and slot 2 is grey.
            stars[i].SetActive(i + 1 <= bossInfo.star);
            grayStars[i].SetActive(i + 1 > bossInfo.star);
        }

        List<C_Item> dropItemList = difficultyConfig.dropItemList_DMode;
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

        // A boss beaten with three stars can be swept instead of fought.
        pillageBtn.SetActive(bossInfo.star >= 3);
        challengeBtn.SetActive(bossInfo.star < 3);
    }

    public void OnChallengeBtnClicked()
    {
        // Needs at least 5 stamina. The quick-buy pop-up is given this method so it can retry
        // after buying.
        if (GameData.Instance.playerInfo.Stamina < 5)
        {
            UIMain.Instance.PopUpQuickBuyStaminaPopUp(OnChallengeBtnClicked);
            return;
        }
        if (restCanChallengeTimes <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), LSCManager.GetLS(LSInfo.明天再来));
            return;
        }
        // Stored before the animation plays, so the fight starts only after the pop-up has closed.
        OnCloseAnimationFinishedImpl = OnChallengeBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnChallengeBtnClickedImpl()
    {
        Close();
        // GameData is filled before the request is sent.
        GameData.Instance.difficultyID = rankIDCache;
        GameData.Instance.bigStageID = bigStageIDCache;
        // The hard-mode screen the fight's end returns to shows this rank page again.
        GameData.Instance.recentFirstDifficultyForDMode = UIMain.Instance.theLevelSelectPanel.theLevelDifficultySelectRoot.RecentFirstLevelDifficult;
        GameData.Instance.recentOperatingDifficultyForDMode = rankIDCache;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_HARDMODE_STAGE_BATTLEBEGIN(bigStageIDCache, rankIDCache);
    }

    public void OnPillageBtnClicked()
    {
        if (GameData.Instance.playerInfo.Stamina < 5)
        {
            UIMain.Instance.PopUpQuickBuyStaminaPopUp(OnPillageBtnClicked);
            return;
        }
        if (restCanChallengeTimes <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.挑战次数不足), LSCManager.GetLS(LSInfo.明天再来));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        // Sweeps once, without closing the pop-up.
        NetSender.instance.SEND_HARDMODE_STAGE_BOSS_CLEAR(bigStageIDCache, rankIDCache, 1);
    }

    public void OnCloseBtnClicked()
    {
        OnCloseAnimationFinishedImpl = Close;
        PlayCloseAnimation();
    }

    void Close()
    {
        gameObject.SetActive(false);
        UIMain.Instance.theFxHideFlagManager.Show(64);
    }

    public override void OnCloseAnimationFinished()
    {
        // The stored action is cleared before it runs, so each close runs it only once.
        base.OnCloseAnimationFinished();
        if (OnCloseAnimationFinishedImpl != null)
        {
            System.Action action = OnCloseAnimationFinishedImpl;
            OnCloseAnimationFinishedImpl = null;
            action();
        }
    }
}
