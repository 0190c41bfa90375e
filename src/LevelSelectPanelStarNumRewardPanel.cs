/*
 * Pop-up listing up to three star-count reward tiers for one big stage at one difficulty.
 * ApplyInfo sums the earned stars, shows them against the maximum, and fills each tier whose
 * threshold is positive. It caches both IDs so OnServerConfirmed can rebuild from current player
 * data after a claim. OnServerConfirmed then hands the response to every tier and refreshes the
 * small stage panel and the level item alert marks. Opening with animation hides one FX flag, and
 * the end of the close animation shows it again.
 */
using UnityEngine;

public class LevelSelectPanelStarNumRewardPanel : UIBasePopUpPanel 
{
	public UILabel starNumLabel;
	
	public LevelSelectPanelStarNumRewardProp[] theRewardProps;
	
	int difficultyIDCache;
	
	int bigStageIDCache;

	public void ApplyInfo(int inputDifficultyID, int inputBigStageID,bool playPopUpAnimation)
	{
		difficultyIDCache = inputDifficultyID;
		bigStageIDCache = inputBigStageID;
		if(playPopUpAnimation)
		{
			gameObject.SetActive(true);
			UIMain.Instance.theFxHideFlagManager.Hide(FxFlag.BigStageSelectUI_SmallLevelDetailPanel);
			PlayPopUpAnimation();
		}
		
		C_BossIroIroInfoOfTargetBigStage bigStageBossInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(inputDifficultyID,inputBigStageID);
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(inputDifficultyID);
		StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(inputBigStageID);
		// The difficulty config key is the rank's difficultyBase plus the big stage's difficulty.
		// For example, 20 and 3 look up 23.
		DifficultyConfigManager.DifficultyConfig difficultyConfig = DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);
		int currentStarNum = 0;
		for(int i = 0 ; i < bigStageBossInfo.smallStageIroIroInfoList.Count;i++)
		{
			currentStarNum += bigStageBossInfo.smallStageIroIroInfoList[i].star;
		}

		starNumLabel.text = currentStarNum.ToString() + "/" + (bigStageConfig.containingSmallStageList.Count * 3).ToString();
		// A tier with a threshold of 0 or less is hidden. A shown tier receives the rank's bonus
		// item, the difficulty reward, its threshold, whether its tier number is already in
		// sentLevels, the star total and both IDs.
		if(bigStageConfig.starNumThreshold1 > 0)
		{
			theRewardProps[0].gameObject.SetActive(true);
			theRewardProps[0].ApplyInfo(stageRankConfig.bonusStarNumRewardItem1,difficultyConfig.starNumReward1,bigStageConfig.starNumThreshold1,bigStageBossInfo.sentLevels.Contains(1),currentStarNum,inputDifficultyID,inputBigStageID);
		}
		else
		{
			theRewardProps[0].gameObject.SetActive(false);
		}
		
		if(bigStageConfig.starNumThreshold2 > 0)
		{
			theRewardProps[1].gameObject.SetActive(true);
			theRewardProps[1].ApplyInfo(stageRankConfig.bonusStarNumRewardItem2, difficultyConfig.starNumReward2,
			                            bigStageConfig.starNumThreshold2,bigStageBossInfo.sentLevels.Contains(2),
			                            currentStarNum,inputDifficultyID,inputBigStageID);
		}
		else
		{
			theRewardProps[1].gameObject.SetActive(false);
		}
		
		if(bigStageConfig.starNumThreshold3 > 0)
		{
			theRewardProps[2].gameObject.SetActive(true);
			theRewardProps[2].ApplyInfo(stageRankConfig.bonusStarNumRewardItem3,difficultyConfig.starNumReward3,
			                            bigStageConfig.starNumThreshold3,
			                            bigStageBossInfo.sentLevels.Contains(3),currentStarNum,
			                            inputDifficultyID,inputBigStageID);
		}
		else
		{
			theRewardProps[2].gameObject.SetActive(false);
		}
	}
	public void OnServerConfirmed(C_BossAchievementGetRewardResponse response)
	{
		// Rebuilds without animation from the cached IDs before each tier handles the response, so
		// the tiers show player data as it stands at confirmation.
		ApplyInfo(difficultyIDCache,bigStageIDCache,false);
		theRewardProps[0].OnServerConfirmed(response);
		theRewardProps[1].OnServerConfirmed(response);
		theRewardProps[2].OnServerConfirmed(response);
		UIMain.Instance.theSmallLevelSelectPanel.RefreshStarNumRewardAvailableNum();
		UIMain.Instance.theLevelSelectPanel.UpdateStarNumSingleAlertMarkOnLevelItems();
	}
	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	/// <summary>
	/// The object is deactivated only after the close animation ends, and then the FX flag hidden
	/// on opening is shown again.
	/// </summary>
	public override void OnCloseAnimationFinished()
	{
		base.OnCloseAnimationFinished();
		gameObject.SetActive(false);
		UIMain.Instance.theFxHideFlagManager.Show(FxFlag.BigStageSelectUI_SmallLevelDetailPanel);
	}
}
