/*
 * Shows star progress for one big stage and the state of its three threshold chests. ApplyInfo
 * adds up the stars of every small stage and shows the total against the highest threshold above
 * zero. Each box is set closed, ready or open by comparing the total with its threshold and
 * checking sentLevels for claimed reward numbers. The stored infoCache is later read by the boxes
 * and by the claim popup to build requests. OnServerConfirmed passes a claim result to the popup,
 * then refreshes the level-select counters and alert marks.
 */
using UnityEngine;

public class SmallLevelSelectStarNumRewardPanel : MonoBehaviour
{
    public UILabel recentStarProgressLabel;
    public GeneralItem theBestRewardItem;

    public SmallLevelSelectStarNumRewardPanelBox theFirstBox;
    public GameObject leftYellow;
    public GameObject leftGreen;
    public SmallLevelSelectStarNumRewardPanelBox theSecondBox;
    public GameObject rightYellow;
    public GameObject rightGreen;
    public SmallLevelSelectStarNumRewardPanelBox theThirdBox;

    /// <summary>
    /// Set on every ApplyInfo; box clicks and the claim popup read its rank and big-stage IDs, so
    /// ApplyInfo must come before either.
    /// </summary>
    public C_BossIroIroInfoOfTargetBigStage infoCache;

    public GameObject multipleBoxRoot;

    public void ApplyInfo(C_BossIroIroInfoOfTargetBigStage inputInfo)
    {
        infoCache = inputInfo;

        StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(inputInfo.rankID);
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(inputInfo.bigStageID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);

        int totalStarNum = 0;
        // Example: small stages with 3, 2 and 0 stars give a total of 5.
        for (int i = 0; i < inputInfo.smallStageIroIroInfoList.Count; i++)
        {
            totalStarNum += inputInfo.smallStageIroIroInfoList[i].star;
        }

        multipleBoxRoot.SetActive(true);
        // The highest threshold above zero picks the label and best reward. With threshold3 0 and
        // threshold2 8, a total of 5 shows "5/8" with reward 2. When only threshold1 is set, the
        // multi-box group is hidden.
        if (bigStageConfig.starNumThreshold3 > 0)
        {
            recentStarProgressLabel.text = totalStarNum.ToString() + "/" + bigStageConfig.starNumThreshold3.ToString();
            theBestRewardItem.ApplyInfo(difficultyConfig.starNumReward3);
        }
        else if (bigStageConfig.starNumThreshold2 > 0)
        {
            recentStarProgressLabel.text = totalStarNum.ToString() + "/" + bigStageConfig.starNumThreshold2.ToString();
            theBestRewardItem.ApplyInfo(difficultyConfig.starNumReward2);
        }
        else
        {
            recentStarProgressLabel.text = totalStarNum.ToString() + "/" + bigStageConfig.starNumThreshold1.ToString();
            theBestRewardItem.ApplyInfo(difficultyConfig.starNumReward1);
            multipleBoxRoot.SetActive(false);
        }

        int numOfNotClaimdedBox = 0;
        // sentLevels holds the reward numbers 1 to 3 already claimed; a reached threshold not in
        // it counts as ready.
        if (totalStarNum >= bigStageConfig.starNumThreshold1)
        {
            if (!inputInfo.sentLevels.Contains(1))
            {
                theFirstBox.SetToReadyToClaim();
                numOfNotClaimdedBox++;
            }
            else
            {
                theFirstBox.SetToOpen();
            }
        }
        else
        {
            theFirstBox.SetToClose();
        }
        theFirstBox.SetStarNum(bigStageConfig.starNumThreshold1);

        // The extra threshold-above-zero test keeps an unset box closed, since any total would
        // pass a comparison with 0.
        if (totalStarNum >= bigStageConfig.starNumThreshold2 && bigStageConfig.starNumThreshold2 > 0)
        {
            if (!inputInfo.sentLevels.Contains(2))
            {
                theSecondBox.SetToReadyToClaim();
                numOfNotClaimdedBox++;
            }
            else
            {
                theSecondBox.SetToOpen();
            }
        }
        else
        {
            theSecondBox.SetToClose();
        }
        theSecondBox.SetStarNum(bigStageConfig.starNumThreshold2);

        if (totalStarNum >= bigStageConfig.starNumThreshold3 && bigStageConfig.starNumThreshold3 > 0)
        {
            if (!inputInfo.sentLevels.Contains(3))
            {
                theThirdBox.SetToReadyToClaim();
                numOfNotClaimdedBox++;
            }
            else
            {
                theThirdBox.SetToOpen();
            }
        }
        else
        {
            theThirdBox.SetToClose();
        }
        theThirdBox.SetStarNum(bigStageConfig.starNumThreshold3);

        // Connectors turn yellow once their threshold is reached and stay green otherwise.
        if (totalStarNum >= bigStageConfig.starNumThreshold2)
        {
            leftGreen.SetActive(false);
            leftYellow.SetActive(true);
        }
        else
        {
            leftGreen.SetActive(true);
            leftYellow.SetActive(false);
        }

        if (totalStarNum >= bigStageConfig.starNumThreshold3)
        {
            rightGreen.SetActive(false);
            rightYellow.SetActive(true);
        }
        else
        {
            rightGreen.SetActive(true);
            rightYellow.SetActive(false);
        }
    }


    public void OnServerConfirmed(C_BossAchievementGetRewardResponse response)
    {
        // The claim popup shows the items first, then the counters and alert marks are refreshed.
        UIMain.Instance.theSmallLevelSelectPanel.theStarNumRewardPanelKai.OnServerConfirmed();

        UIMain.Instance.theSmallLevelSelectPanel.RefreshStarNumRewardAvailableNum();

        UIMain.Instance.theLevelSelectPanel.UpdateStarNumSingleAlertMarkOnLevelItems();
    }
}
