/*
 * Drives one row of the level select list in one of two modes, chosen by which Init overload runs.
 * In big-stage mode the row reads its difficulty and hard-mode flag from the owning
 * LevelSelectPanel, counts stars for the whole chapter, and learns its open and unlock state later
 * from SetIsOpened. In small-stage mode all of that arrives as arguments. The Refresh methods
 * reload cached progress from GameData for the stored difficulty, and each returns at once in the
 * wrong mode or while the row is closed. OnClick hands the cached values back to the panel, or
 * shows a popup when the row is closed or locked.
 */
using UnityEngine;

/// <summary>
/// One row of the level select screen. A big-stage row shows a chapter with its stars and unlock
/// requirement and opens the chapter; a small-stage row shows one stage's boss with its stars and
/// opens its detail.
/// </summary>
public class LevelItems : MonoBehaviour
{
    public LevelSelectPanel theLevelSelectPanel;

    public UILabel levelNameLabel;
    public UILabel starNumLabel;
    public GameObject[] stars = new GameObject[0];
    public GameObject[] grayStars = new GameObject[0];
    public GameObject notOpenedMark;
    public GameObject bossLockedMark;
    public UILabel rebornNeededLabel;
    public SingleAlertMark starRewardAlertMark;

    /// <summary>
    /// Set by whichever Init overload ran; IDCache, the Refresh methods, the alert mark and OnClick
    /// all branch on it.
    /// </summary>
    bool isBigStageVersion;
    bool isDMode;
    int rankIDCache;
    bool isOpenedCache;
    /// <summary>
    /// Defaults to true. Only SetIsOpened changes it, and only big-stage clicks read it.
    /// </summary>
    bool bossIsUnlockedCache = true;
    int rebornNeededCache;

    StageConfigManager.BigStageConfig bigStageConfigCache;
    C_BossIroIroInfoOfTargetBigStage bigStageInfoCache;

    StageConfigManager.SmallStageConfig smallStageConfigCache;
    bool bossIsAvailableCache;
    bool bossIsFightCache;
    C_BossIroIroInfoOfTargetSmallStage smallStageInfoCache;

    /// <summary>
    /// The ID of the stage the row stands for: the small stage, or the big stage.
    /// </summary>
    public int IDCache
    {
        get
        {
            return isBigStageVersion ? bigStageConfigCache.ID : smallStageConfigCache.ID;
        }
    }

    public void Init(StageConfigManager.BigStageConfig inputBigStageConfig, C_BossIroIroInfoOfTargetBigStage inputInfo)
    {
        isBigStageVersion = true;
        // The hard-mode flag is read once here, so the row keeps the mode it was built in.
        isDMode = theLevelSelectPanel.IsInDMode;
        bigStageConfigCache = inputBigStageConfig;
        bigStageInfoCache = inputInfo;
        // The difficulty is also taken from the panel at this moment and reused by every later
        // refresh.
        rankIDCache = theLevelSelectPanel.theLevelDifficultySelectRoot.RecentOperatingLevelDifficult;
        levelNameLabel.text = inputBigStageConfig.name;
        ApplyBigStageStars();
    }

    public void Init(StageConfigManager.SmallStageConfig inputSmallStageConfig, int rankID, bool isOpened, bool bossIsAvailable, bool bossIsFight, C_BossIroIroInfoOfTargetSmallStage bossInfo)
    {
        isBigStageVersion = false;
        smallStageConfigCache = inputSmallStageConfig;
        rankIDCache = rankID;
        isOpenedCache = isOpened;
        bossIsAvailableCache = bossIsAvailable;
        bossIsFightCache = bossIsFight;
        smallStageInfoCache = bossInfo;
        levelNameLabel.text = inputSmallStageConfig.name;
        notOpenedMark.SetActive(!isOpened);
        // A small-stage row never shows the boss lock, the reborn text or the star alert.
        bossLockedMark.SetActive(false);
        rebornNeededLabel.text = string.Empty;
        starRewardAlertMark.Hide();
        ApplySmallStageStars();
    }

    /// <summary>
    /// A big stage is entered only once it is open and the player has been reborn often enough.
    /// </summary>
    public void SetIsOpened(bool isOpened, bool bossIsUnlocked, int rebornNeeded)
    {
        isOpenedCache = isOpened;
        bossIsUnlockedCache = bossIsUnlocked;
        rebornNeededCache = rebornNeeded;
        notOpenedMark.SetActive(!isOpened);
        // The boss lock shows only on an open stage, so a closed stage shows only the not-opened
        // mark. For example isOpened true, bossIsUnlocked false and rebornNeeded 2 shows the lock
        // and the text formatted with 2.
        bossLockedMark.SetActive(isOpened && !bossIsUnlocked);
        rebornNeededLabel.text = bossIsUnlocked ? string.Empty : string.Format(LSCManager.GetLS(LSInfo._转后开启), rebornNeeded);
        UpdateStarNumSingleAlertMark();
    }

    /// <summary>
    /// A normal big stage has three stars for each small stage; in hard mode it has its one boss.
    /// </summary>
    void ApplyBigStageStars()
    {
        int starNum = bigStageInfoCache.GetStarNum();
        // For example a chapter of 4 small stages shows starNum/12 in normal mode, while hard mode
        // always shows starNum/3.
        starNumLabel.text = starNum + "/" + (isDMode ? 3 : bigStageConfigCache.containingSmallStageList.Count * 3);
    }

    void ApplySmallStageStars()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            // Star i lights when the stage's star count is at least i + 1; for example 2 stars
            // light stars[0] and stars[1] and leave stars[2] gray. grayStars must be at least as
            // long as stars.
            stars[i].SetActive(i + 1 <= smallStageInfoCache.star);
            grayStars[i].SetActive(i + 1 > smallStageInfoCache.star);
        }
    }

    public void RefreshBigStageVersion()
    {
        if (!isBigStageVersion || !isOpenedCache)
        {
            return;
        }
        // Reads the normal-mode info for the stored difficulty; the hard-mode refresh below reads
        // the hard-stage info instead and leaves the alert alone.
        bigStageInfoCache = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankIDCache, bigStageConfigCache.ID);
        ApplyBigStageStars();
        UpdateStarNumSingleAlertMark();
    }

    public void RefreshBigStageVersionForDMode()
    {
        if (!isBigStageVersion || !isOpenedCache)
        {
            return;
        }
        bigStageInfoCache = GameData.Instance.playerInfo.hardStageBossIroIroInfo.GetInfo(rankIDCache, bigStageConfigCache.ID);
        ApplyBigStageStars();
    }

    public void RefreshSmallStageVersion()
    {
        if (isBigStageVersion || !isOpenedCache)
        {
            return;
        }
        // Small-stage info is stored under its chapter, so the chapter is looked up from the small
        // stage ID first.
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(smallStageConfigCache.ID);
        smallStageInfoCache = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(rankIDCache, bigStageConfig.ID).GetInfo(smallStageConfigCache.ID);
        ApplySmallStageStars();
    }

    /// <summary>
    /// A normal big stage shows an alert while a star reward it has reached is unclaimed.
    /// </summary>
    public void UpdateStarNumSingleAlertMark()
    {
        if (!isBigStageVersion || isDMode || !isOpenedCache)
        {
            starRewardAlertMark.Hide();
            return;
        }
        int starNum = bigStageInfoCache.GetStarNum();
        // Threshold 1 is always tested, while thresholds 2 and 3 count only when above zero. For
        // example with thresholds 10, 20 and 0, 15 stars and sentLevels {1}: the first test fails
        // because level 1 is sent, the second fails because 15 is below 20, and the third is
        // skipped, so no alert shows.
        bool available =
            (starNum >= bigStageConfigCache.starNumThreshold1 && !bigStageInfoCache.sentLevels.Contains(1)) ||
            (bigStageConfigCache.starNumThreshold2 > 0 && starNum >= bigStageConfigCache.starNumThreshold2 && !bigStageInfoCache.sentLevels.Contains(2)) ||
            (bigStageConfigCache.starNumThreshold3 > 0 && starNum >= bigStageConfigCache.starNumThreshold3 && !bigStageInfoCache.sentLevels.Contains(3));
        starRewardAlertMark.ApplyInfo(available);
    }

    public void OnClick()
    {
        // The open check comes first in both modes; in big-stage mode the reborn requirement is
        // checked next, using the number stored by SetIsOpened.
        if (!isOpenedCache)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.关卡未开启));
            return;
        }
        if (isBigStageVersion)
        {
            if (!bossIsUnlockedCache)
            {
                UIMain.Instance.PopUpSelfDisappearPopUpPanel(string.Format(LSCManager.GetLS(LSInfo._转后开启), rebornNeededCache));
                return;
            }
            theLevelSelectPanel.OnBigStageLevelItemClicked(bigStageConfigCache.ID);
        }
        else
        {
            // The small stage's ID is passed alongside the config that also holds it.
            theLevelSelectPanel.OnSmallLevelPropClicked(smallStageConfigCache, rankIDCache, smallStageConfigCache.ID, bossIsAvailableCache, bossIsFightCache, smallStageInfoCache);
        }
    }
}
