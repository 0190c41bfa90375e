/*
 * Fills one scrolling grid with level items built from a template. For a chosen difficulty the
 * grid lists big stages, from normal or D-mode player data depending on IsInDMode. For one big
 * stage it lists that stage's small stages. LevelSelectPanelLevelDifficultSelectRoot calls
 * ApplyDifficultyNo whenever its operating difficulty changes, so entering a mode means
 * initialising that root. Every spawned item is kept in recentShowingLevelSelectGOList, which each
 * rebuild clears first and which the refresh methods walk. The difficulty and big stage used for
 * small stage selection are cached for the later star reward refresh and button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelSelectPanel : MonoBehaviour 
{
	#region template go
	public GameObject levelSelectTemplate;
	public GameObject levelSelectTemplateForDMode;
	#endregion
	public GameObject levelGridRoot;
	public UIScrollView theScrollView;
	#region
	public GameObject levelSelectBg;
	public GameObject extraLevelSelectBgForDMode;
	#endregion
	public UIPanel LevelGridRootUIPanel;
	public UISprite LevelSelectBgUISprite;
	
	public LevelSelectPanelLevelDifficultSelectRoot theLevelDifficultySelectRoot;
	public GameObject changeToDModeBtn;
	public GameObject changeToNormalBtn;
	/// <summary>
	/// Backing field. Set it through IsInDMode so the mode buttons and the extra background stay in
	/// step.
	/// </summary>
	bool _isInDMode;
	public bool isSmallSatgeLevelSelect;
	public bool IsInDMode
	{
		get{return _isInDMode;}
		// Each mode button shows only when pressing it would change the mode and
		// DeathModeAvailable returns true. If that check fails, both buttons stay hidden.
		set
		{
			_isInDMode = value;
			changeToDModeBtn.SetActive( (!_isInDMode) &&(FunctionVersionManager.Instance.DeathModeAvailable()) );
			changeToNormalBtn.SetActive(  (_isInDMode) &&(FunctionVersionManager.Instance.DeathModeAvailable()) );
			extraLevelSelectBgForDMode.SetActive(_isInDMode);
		}
	}

	/// <summary>
	/// Called by the difficulty root each time its operating difficulty is set. Picks the builder
	/// by the current mode.
	/// </summary>
	public void ApplyDifficultyNo(int difficultyNo)
	{
		if (!IsInDMode) 
		{
			// normal stage
			CreateLevelItems (difficultyNo,GameData.Instance.playerInfo.normalStageInfo);
		}
		else
		{
			CreateLevelItemsForDMode(difficultyNo);
		}
	}
	/// <summary>
	/// Normal mode is forced before the root is initialised, because the root's setters call back
	/// into ApplyDifficultyNo, which reads IsInDMode.
	/// </summary>
	public void Init (C_NormalStage playerNormalStage)
	{
		IsInDMode = false;
		theLevelDifficultySelectRoot.Init (playerNormalStage);
	}
	/// <summary>
	/// Only meaningful after IsInDMode is true, so that the root's callback into ApplyDifficultyNo
	/// picks the D-mode builder.
	/// </summary>
	void InitForDMode ()
	{
		theLevelDifficultySelectRoot.InitForDMode (GameData.Instance.playerInfo.hardStageBossIroIroInfo);
	}
	void CreateLevelItemsForDMode(int difficultyNo)
	{
		Clear ();
		levelSelectTemplateForDMode.SetActive (true);
		
		List<StageConfigManager.BigStageConfig> bigStageConfigListToShow = new List<StageConfigManager.BigStageConfig>();
		// Only big stages with a positive bossID_DMode count. Of those, every opened one is kept
		// plus the first locked one met in config order. For example, with stages A, B, C, D where
		// A and B are opened, the list is A, B, C.
		bool isFirstLockedBigStageAdded = false;
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig (difficultyNo);
		
		for (int i = 0 ; i < stageRankConfig.containingBigStageIDList.Count ; i++)
		{
			StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(stageRankConfig.containingBigStageIDList[i]);
			int longTargetID = HelperTools.CalculateNormalStageOpenInfoLongID (difficultyNo,stageRankConfig.containingBigStageIDList[i],0);
			bool isOpened = GameData.Instance.playerInfo.hardStageBossIroIroInfo.IsTargetLongIDOpend(longTargetID);
			bool  normalDBossIsAvailable = bigStageConfig.bossID_DMode > 0 ? true : false;
			if(normalDBossIsAvailable)
			{
				if(isOpened)
				{
					bigStageConfigListToShow.Add(bigStageConfig);
				}
				else if(isFirstLockedBigStageAdded == false)
				{
					isFirstLockedBigStageAdded = true;
					bigStageConfigListToShow.Add(bigStageConfig);
				}
			}
		}
		// Reversed so the newest entry, the first locked one if any, is placed first in the grid,
		// giving C, B, A in the example above.
		bigStageConfigListToShow.Reverse();
		for(int i = 0 ; i < bigStageConfigListToShow.Count;i++)
		{
			int longTargetID = HelperTools.CalculateNormalStageOpenInfoLongID (difficultyNo,bigStageConfigListToShow[i].ID,0);
			bool isOpened = GameData.Instance.playerInfo.hardStageBossIroIroInfo.IsTargetLongIDOpend(longTargetID);
			StageConfigManager.BigStageConfig theBigStageConfig = StageConfigManager.GetBigStageConfig(bigStageConfigListToShow[i].ID);
			// The requirement is the rank's D-mode base plus the big stage bonus. For example,
			// base 3 and bonus 2 need 5 rebirths, so a player with 4 sees the boss locked.
			int rebornNeeded = stageRankConfig.rebornTimesNeededBase_DMode + theBigStageConfig.RebornNeededBonus;
			bool  bossIsUnlocked =  GameData.Instance.playerInfo.rebornTimes >= rebornNeeded; 
			// The template was switched on above, so each clone starts active. It is hidden again
			// once all items exist.
			GameObject aLevelItem = NGUITools.AddChild(levelGridRoot,levelSelectTemplateForDMode) as GameObject;
			LevelItems aLevelItemScript = aLevelItem.GetComponent<LevelItems>();
			aLevelItemScript.theLevelSelectPanel = this;
			aLevelItem.name = "LevelItem" + (i + 1).ToString();
			// Unopened stages get a freshly constructed info object instead of one looked up in
			// player data.
			C_BossIroIroInfoOfTargetBigStage info = new C_BossIroIroInfoOfTargetBigStage();
			if(isOpened)
			{
				info = GameData.Instance.playerInfo.hardStageBossIroIroInfo.GetInfo(difficultyNo,bigStageConfigListToShow[i].ID);
			}
			aLevelItemScript.Init(bigStageConfigListToShow[i],info);
			aLevelItemScript.SetIsOpened(isOpened,bossIsUnlocked,rebornNeeded);
			recentShowingLevelSelectGOList.Add(aLevelItem);
		}
		
		levelSelectTemplate.SetActive (false);
		levelSelectTemplateForDMode.SetActive (false);
		// Reposition lays out the new children in the grid, and ResetPosition scrolls back to the
		// start for the new content.
		levelGridRoot.GetComponent<UIGrid>().Reposition();
		theScrollView.ResetPosition();
	}
	/// <summary>
	/// Uses the same opened-plus-first-locked selection and newest-first order as the D-mode
	/// builder, but without the boss filter. It reads openness from normalStageInfo, boss info from
	/// bossIroIroInfo, and the base from rebornNeededBase.
	/// </summary>
	void CreateLevelItems(int difficultyNo, C_NormalStage playerNormalStage)
	{
		Clear ();
		
		levelSelectTemplate.SetActive (true);
		
		List<StageConfigManager.BigStageConfig> bigStageConfigListToShow = new List<StageConfigManager.BigStageConfig>();
		bool isFirstLockedBigStageAdded = false;
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig (difficultyNo);
		
		for (int i = 0 ; i < stageRankConfig.containingBigStageIDList.Count ; i++)
		{
			int longTargetID = HelperTools.CalculateNormalStageOpenInfoLongID (difficultyNo,stageRankConfig.containingBigStageIDList[i],0);
			bool isOpened = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDOpend(longTargetID);
			if(isOpened)
			{
				bigStageConfigListToShow.Add(StageConfigManager.GetBigStageConfig(stageRankConfig.containingBigStageIDList[i]));
			}
			else if(isFirstLockedBigStageAdded == false)
			{
				isFirstLockedBigStageAdded = true;
				bigStageConfigListToShow.Add(StageConfigManager.GetBigStageConfig(stageRankConfig.containingBigStageIDList[i]));
			}
		}
		bigStageConfigListToShow.Reverse();
		for(int i = 0 ; i < bigStageConfigListToShow.Count;i++)
		{
			int longTargetID = HelperTools.CalculateNormalStageOpenInfoLongID (difficultyNo,bigStageConfigListToShow[i].ID,0);
			bool isOpened = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDOpend(longTargetID);
			StageConfigManager.BigStageConfig theBigStageConfig = StageConfigManager.GetBigStageConfig(bigStageConfigListToShow[i].ID);
			int rebornNeeded = stageRankConfig.rebornNeededBase + theBigStageConfig.RebornNeededBonus;
			bool  bossIsUnlocked =  GameData.Instance.playerInfo.rebornTimes >= rebornNeeded; 
			GameObject aLevelItem = NGUITools.AddChild(levelGridRoot,levelSelectTemplate) as GameObject;
			LevelItems aLevelItemScript = aLevelItem.GetComponent<LevelItems>();
			aLevelItemScript.theLevelSelectPanel = this;
			aLevelItem.name = "LevelItem" + (i + 1).ToString();
			C_BossIroIroInfoOfTargetBigStage info = new C_BossIroIroInfoOfTargetBigStage();
			if(isOpened)
			{
				info = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(difficultyNo,bigStageConfigListToShow[i].ID);
			}
			aLevelItemScript.Init(bigStageConfigListToShow[i],info);
			aLevelItemScript.SetIsOpened(isOpened,bossIsUnlocked,rebornNeeded);
			recentShowingLevelSelectGOList.Add(aLevelItem);
		}
		
		levelSelectTemplate.SetActive (false);
		levelSelectTemplateForDMode.SetActive (false);
		levelGridRoot.GetComponent<UIGrid>().Reposition();
		theScrollView.ResetPosition();
	}

	/// <summary>
	/// Set by ApplyInfoForSmallStageSelecting and read later by RefreshStarNumRewardAvailableNum
	/// and OnStarRewardBtnClicked. Those two show data for an unset big stage if called before any
	/// small stage selection.
	/// </summary>
	int recentOperatingDifficultyIDCache;
	int recentOperatingBigStageIDCache;

	/// <summary>
	/// Replaces the grid with the small stages of one big stage, using the same
	/// opened-plus-first-locked selection and newest-first order. It then updates the star label
	/// and the star reward panel from that big stage's boss info.
	/// </summary>
	public void ApplyInfoForSmallStageSelecting(int recentOperatingDifficultyID,int recentOperatingBigStageID)
	{
		C_NormalStage playerNormalStage = GameData.Instance.playerInfo.normalStageInfo;
		// The detail panel from a previous selection is closed so it cannot show data for items
		// about to be destroyed.
		theSmallLevelDetailPanel.gameObject.SetActive(false);
		recentOperatingDifficultyIDCache = recentOperatingDifficultyID;
		recentOperatingBigStageIDCache = recentOperatingBigStageID;
		LevelGridRootUIPanel.GetComponent<UIScrollView>().ResetPosition();
		Clear();
		
		Debug.Log ("recentOperatingDifficultyID = " + recentOperatingDifficultyID);
		StageConfigManager.BigStageConfig theBigStageConfig = StageConfigManager.GetBigStageConfig(recentOperatingBigStageID);
		
		levelSelectTemplate.SetActive (true);

		List<int> smallStageConfigIDListToShow = new List<int>() ;
		bool isFirstLockedSmallStageAdded = false;
		for(int i = 0 ; i < theBigStageConfig.containingSmallStageList.Count ; i++)
		{
			int longTargetID = HelperTools.CalculateNormalStageOpenInfoLongID (recentOperatingDifficultyID,recentOperatingBigStageID,theBigStageConfig.containingSmallStageList[i]);
			bool isTargetOpend = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDOpend(longTargetID);
			if(isTargetOpend)
			{
				smallStageConfigIDListToShow.Add(theBigStageConfig.containingSmallStageList[i]);
			}
			else if(isFirstLockedSmallStageAdded==false)
			{
				isFirstLockedSmallStageAdded = true;
				smallStageConfigIDListToShow.Add(theBigStageConfig.containingSmallStageList[i]);
			}
		}
		smallStageConfigIDListToShow.Reverse();
		
		// Looked up once, then reused for every item and for the star label and reward panel at
		// the end.
		C_BossIroIroInfoOfTargetBigStage bigStageBossInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(recentOperatingDifficultyID,recentOperatingBigStageID);
		
		for(int i = 0 ; i < smallStageConfigIDListToShow.Count;i++)
		{
			int longTargetID = HelperTools.CalculateNormalStageOpenInfoLongID (recentOperatingDifficultyID,recentOperatingBigStageID,smallStageConfigIDListToShow[i]);
			bool isTargetStageOpened = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDOpend(longTargetID);
			// Boss unlocked and boss fought are queried per stage from normalStageInfo, separately
			// from the star data in bossInfo.
			bool bossIsAvailable = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDStageBossUnlocked (longTargetID);
			bool bossIsFight = GameData.Instance.playerInfo.normalStageInfo.IsTargetLongIDStageBossFighted (longTargetID);
			StageConfigManager.SmallStageConfig theSmallStageConfig = StageConfigManager.GetSmallStageConfig(smallStageConfigIDListToShow[i]);
			GameObject aLevelItem = NGUITools.AddChild(levelGridRoot,levelSelectTemplate) as GameObject;
			aLevelItem.name = "LevelItem" + (i + 1).ToString();
			LevelItems aLevelItemScript = aLevelItem.GetComponent<LevelItems>();
			aLevelItemScript.theLevelSelectPanel = this;
			// Locked stages get a new small-stage info built with the stage ID. Opened ones take
			// the entry from the big stage's info.
			C_BossIroIroInfoOfTargetSmallStage bossInfo = new C_BossIroIroInfoOfTargetSmallStage(smallStageConfigIDListToShow[i]);
			if(isTargetStageOpened)
			{
				bossInfo = bigStageBossInfo.GetInfo(smallStageConfigIDListToShow[i]);
			}
			aLevelItemScript.Init(theSmallStageConfig,recentOperatingDifficultyID,isTargetStageOpened, bossIsAvailable,bossIsFight,bossInfo);
			recentShowingLevelSelectGOList.Add(aLevelItem);
		}
		
		levelSelectTemplate.SetActive (false);
		levelGridRoot.GetComponent<UIGrid>().Reposition();
		UpdateTopRightStarNumRewardBtn(bigStageBossInfo);
		theStarRewardPanel.ApplyInfo(bigStageBossInfo);
	}
	/// <summary>
	/// Sums stars over every small stage entry and shows the total against three per configured
	/// small stage. For example, 8 small stages with 17 stars shows 17/24. It then counts tiers
	/// whose threshold is reached and whose level number is absent from sentLevels; tiers 2 and 3
	/// also need a positive threshold.
	/// </summary>
	private void UpdateTopRightStarNumRewardBtn(C_BossIroIroInfoOfTargetBigStage inputBossInfo)
	{
		int currentStarNum = 0;
		for(int i = 0 ; i < inputBossInfo.smallStageIroIroInfoList.Count;i++)
		{
			currentStarNum += inputBossInfo.smallStageIroIroInfoList[i].star;
		}
		StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(inputBossInfo.bigStageID);
		starNumLabel.text = currentStarNum.ToString() + "/" + (bigStageConfig.containingSmallStageList.Count * 3).ToString();
		int availableNum =0;
		if( (currentStarNum >= bigStageConfig.starNumThreshold1) && (!inputBossInfo.sentLevels.Contains(1)) )
		{
			availableNum++;
		}
		if( (currentStarNum >= bigStageConfig.starNumThreshold2) && (bigStageConfig.starNumThreshold2 > 0) && (!inputBossInfo.sentLevels.Contains(2)) )
		{
			availableNum++;
		}
		if( (currentStarNum >= bigStageConfig.starNumThreshold3) && (bigStageConfig.starNumThreshold3 > 0) && (!inputBossInfo.sentLevels.Contains(3)) )
		{
			availableNum++;
		}
	}
	/// <summary>
	/// This and the next two refreshers call the same-named method on each item from the last
	/// rebuild, so they do nothing on an empty grid.
	/// </summary>
	public void RefreshBigStageVersion()
	{
		for(int i = 0 ;i < recentShowingLevelSelectGOList.Count;i++)
		{
			recentShowingLevelSelectGOList[i].GetComponent<LevelItems>().RefreshBigStageVersion();
		}
	}
	
	public void RefreshBigStageVersionForDMode()
	{
		for(int i = 0 ;i < recentShowingLevelSelectGOList.Count;i++)
		{
			recentShowingLevelSelectGOList[i].GetComponent<LevelItems>().RefreshBigStageVersionForDMode();
		}
	}
	
	public void RefreshSmallStageVersion()
	{
		for(int i = 0 ;i < recentShowingLevelSelectGOList.Count;i++)
		{
			recentShowingLevelSelectGOList[i].GetComponent<LevelItems>().RefreshSmallStageVersion();
		}
	}
	
	public void RefreshStarNumRewardAvailableNum()
	{
		C_BossIroIroInfoOfTargetBigStage bigStageBossInfo = GameData.Instance.playerInfo.bossIroIroInfo.GetInfo(recentOperatingDifficultyIDCache,recentOperatingBigStageIDCache);
		UpdateTopRightStarNumRewardBtn(bigStageBossInfo);
		theStarRewardPanel.ApplyInfo(bigStageBossInfo);
	}
	
	/// <summary>
	/// Also refreshes the difficulty root's marks, so the per-difficulty alert marks follow the
	/// item marks.
	/// </summary>
	public void UpdateStarNumSingleAlertMarkOnLevelItems()
	{
		for(int i = 0 ;i < recentShowingLevelSelectGOList.Count;i++)
		{
			recentShowingLevelSelectGOList[i].GetComponent<LevelItems>().UpdateStarNumSingleAlertMark();
		}
		if(theLevelDifficultySelectRoot!=null)
		{
			theLevelDifficultySelectRoot.RefreshSingleAlertMark();
		}
	}
	/// <summary>
	/// DestroyImmediate removes the old items within this frame, before the new ones are added and
	/// repositioned. The list is then emptied so no destroyed object is visited again.
	/// </summary>
	private void Clear()
	{
		for(int i = 0 ; i < recentShowingLevelSelectGOList.Count ;i++)
		{
			GameObject.DestroyImmediate(recentShowingLevelSelectGOList[i]);
		}
		recentShowingLevelSelectGOList.Clear();
	}
	
	public void OnSmallStageSelectCloseBtnClicked()
	{
		UIMain.Instance.ReturnToLastUIState();
	}
	
	/// <summary>
	/// In normal mode the click moves UIMain to small level selection. In D mode it instead pops up
	/// the big level detail panel for the chosen stage at the root's operating difficulty.
	/// </summary>
	public void OnBigStageLevelItemClicked(int bigStageID)
	{
		if (!IsInDMode) 
		{
			UIMain.Instance.FadeToSmallLevelSelectState (theLevelDifficultySelectRoot.RecentOperatingLevelDifficult,bigStageID);
		}
		else
		{
			theBigLevelDetailPanel.PopUp();
			theBigLevelDetailPanel.ApplyInfoForDMode( theLevelDifficultySelectRoot.RecentOperatingLevelDifficult,bigStageID);
		}
	}

	#region level

	public GameObject starNumRewardAvailableNumAnimationRoot;
	public UILabel starNumRewardAvailableNumLabel;

	public void OnCloseBtnClicked()
	{
		UIMain.Instance.ReturnToLastUIState ();
	}
	
	public void OnDModeBtnClicked()
	{


		// Nothing changes unless this unlock check passes.
		if( HelperTools.CheckFunctionUnlocked (58) )
		{
			IsInDMode = true;
			InitForDMode();
		}
	}
	/// <summary>
	/// Coroutine. It waits 0.1 s, tries to enter D mode, and then restores the first and operating
	/// difficulty saved in GameData. Each assignment reruns the root's setters, so the grid is
	/// rebuilt for the restored difficulty.
	/// </summary>
	public IEnumerator DelayedDModeBtnClicekd()
	{
		yield return new WaitForSeconds(0.1f);
		OnDModeBtnClicked();
		theLevelDifficultySelectRoot.RecentFirstLevelDifficult = GameData.Instance.recentFirstDifficultyForDMode;
		theLevelDifficultySelectRoot.RecentOperatingLevelDifficult = GameData.Instance.recentOperatingDifficultyForDMode;
	}

	public void OnNormalModeBtnClicked()
	{
		IsInDMode = false;
		Init (GameData.Instance.playerInfo.normalStageInfo);
	}

	/// <summary>
	/// Relies on the IDs cached by the last small stage selection and asks the reward panel to play
	/// its pop-up animation.
	/// </summary>
	public void OnStarRewardBtnClicked()
	{
		theStarNumRewardPanel.ApplyInfo(recentOperatingDifficultyIDCache, recentOperatingBigStageIDCache,true);
	}
	#endregion



	public UILabel starNumLabel;


	public LevelSelectPanelStarNumRewardPanel theStarNumRewardPanel;


	public LevelSelectPanelStarNumRewardPanelKai theStarNumRewardPanelKai;



	public LevelSelectSmallLevelDetailPanel theSmallLevelDetailPanel;
	public void PopUpStarRewardPopUpKai(int targetStarNum,C_Item rewardItem1,C_Item rewardItem2,SmallLevelSelectStarNumRewardPanelBox targetBox)
	{
		theStarNumRewardPanelKai.ApplyInfo(targetStarNum,rewardItem1,rewardItem2,targetBox);
	}
	public BigLevelSelectDetailPanel theBigLevelDetailPanel;
	/// <summary>
	/// Opens the small level detail panel with the clicked item's data. The final false is passed
	/// through to ApplyInfo.
	/// </summary>
	public void OnSmallLevelPropClicked(StageConfigManager.SmallStageConfig smallStageConfig,int rankID,int ID,bool bossIsAvailable,bool bossIsFight,C_BossIroIroInfoOfTargetSmallStage bossInfo)
	{
		theSmallLevelDetailPanel.PopUp();
		theSmallLevelDetailPanel.ApplyInfo(smallStageConfig,rankID,ID,bossIsAvailable,bossIsFight,bossInfo,false);
	}

	LevelItemsInfo mLevelItemInfo;


	public SmallLevelSelectStarNumRewardPanel theStarRewardPanel;

	/// <summary>
	/// Holds every item spawned by the three builders. Clear destroys them and empties the list.
	/// </summary>
	List<GameObject> recentShowingLevelSelectGOList = new List<GameObject>();

	// command by other controller

	public void Tutorial_SimulateSmallLevelPropClicked(int smallLevelID)
	{
		// Simulates a tap on each shown item whose IDCache matches. If no item matches, nothing
		// happens.
		for(int i = 0 ; i < recentShowingLevelSelectGOList.Count;i++)
		{
			LevelItems aLevelSelectProp = recentShowingLevelSelectGOList[i].GetComponent<LevelItems>();
			if(aLevelSelectProp.IDCache == smallLevelID)
			{
				aLevelSelectProp.OnClick();
			}
		}
	}
}
