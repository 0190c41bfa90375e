/*
 * Shows one star-threshold chest and opens its claim popup when clicked. Each of the three setters
 * turns on one of its three objects and records the matching recentState, which the claim popup
 * reads to pick its buttons. OnClick takes the parent panel's stored rank and big stage, finds the
 * threshold and both rewards for this box's rewardNo (1, 2 or 3), and opens the popup with the box
 * itself. Any other rewardNo opens nothing.
 */
using UnityEngine;

public class SmallLevelSelectStarNumRewardPanelBox : MonoBehaviour
{
    public SmallLevelSelectStarNumRewardPanel parentPanel;

    /// <summary>
    /// 1, 2 or 3; the same number is looked up in the parent's sentLevels and sent in the claim
    /// request.
    /// </summary>
    public int rewardNo;
    public GameObject openBox;
    public GameObject closeBox;
    public GameObject readyToClaimBox;

    public UILabel starNumLabel;


    public enum BoxState
    {
        Close = 0, ReadyToClaim = 1, Open = 2
    }

    /// <summary>
    /// Read by the claim popup's ApplyInfo; it holds whichever state was set last.
    /// </summary>
    public BoxState recentState = BoxState.Close;


    public void SetToOpen()
    {
        openBox.SetActive(true);
        closeBox.SetActive(false);
        readyToClaimBox.SetActive(false);

        recentState = BoxState.Open;
    }

    public void SetToClose()
    {
        openBox.SetActive(false);
        closeBox.SetActive(true);
        readyToClaimBox.SetActive(false);

        recentState = BoxState.Close;
    }

    public void SetToReadyToClaim()
    {
        openBox.SetActive(false);
        closeBox.SetActive(false);
        readyToClaimBox.SetActive(true);

        recentState = BoxState.ReadyToClaim;
    }

    public void SetStarNum(int inputStarNum)
    {
        starNumLabel.text = (inputStarNum).ToString();
    }

    public void OnClick()
    {
        // Needs parent ApplyInfo to have run, since infoCache supplies the rank and big-stage IDs.
        StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(parentPanel.infoCache.rankID);
        StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(parentPanel.infoCache.bigStageID);
        DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);

        int thisStarNum = 0;
        if (rewardNo == 1)
        {
            thisStarNum = bigStageConfig.starNumThreshold1;
        }
        else if (rewardNo == 2)
        {
            thisStarNum = bigStageConfig.starNumThreshold2;
        }
        else if (rewardNo == 3)
        {
            thisStarNum = bigStageConfig.starNumThreshold3;
        }

        if(rewardNo == 1)
        {
            // The first item comes from the rank config's bonus reward and the second from the
            // difficulty config, which is picked by difficultyBase plus the big stage's
            // difficulty.
            UIMain.Instance.theSmallLevelSelectPanel.PopUpStarRewardPopUpKai(thisStarNum, stageRankConfig.bonusStarNumRewardItem1, difficultyConfig.starNumReward1, this);
        }
        else if (rewardNo == 2)
        {
            UIMain.Instance.theSmallLevelSelectPanel.PopUpStarRewardPopUpKai(thisStarNum, stageRankConfig.bonusStarNumRewardItem2, difficultyConfig.starNumReward2, this);
        }
        else if (rewardNo == 3)
        {
            UIMain.Instance.theSmallLevelSelectPanel.PopUpStarRewardPopUpKai(thisStarNum, stageRankConfig.bonusStarNumRewardItem3, difficultyConfig.starNumReward3, this);
        }
    }
}
