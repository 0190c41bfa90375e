/*
 * Shows a page of five difficulty buttons that the arrows shift. RecentFirstLevelDifficult is the
 * difficulty in the first slot, and RecentOperatingLevelDifficult is the selected one. Setting the
 * first redraws labels, locks, clear and alert marks and the arrow states. Setting the operating
 * one marks the selected slot and makes LevelSelectPanel rebuild its list. Init and InitForDMode
 * must set maxDifficulty and unlockedMaxDifficulty before these properties, because both setters
 * read them.
 */
using UnityEngine;

public class LevelSelectPanelLevelDifficultSelectRoot : MonoBehaviour 
{
	public LevelSelectPanel theLevelSelectPanel;

	public UILabel[] showingFiveLevelDifficultLabels;

	public UISprite[] showingFiveLevelDifficultIcons;

	public GameObject[] tbIconSelected;

	public GameObject[] difficultySelectingBtns;

	public GameObject[] lockedMarks;

	public GameObject[] CLEARMarks;
	public SingleAlertMark[] singleAlertMarks;
	public GameObject leftArrow_Normal;
	
	public GameObject leftArrow_Gray;
	
	public GameObject rightArrow_Normal;
	
	public GameObject rightArrow_Gray;

	int unlockedMaxDifficulty;

	int maxDifficulty = 100;


	int recentFirstLevelDifficult = 1;
	public int RecentFirstLevelDifficult
	{
		get{return recentFirstLevelDifficult;}
		// Clamped to the range 1 to unlockedMaxDifficulty − 4, with the lower bound winning. For
		// example, with 12 unlocked, 10 becomes 8 and −3 becomes 1. With fewer than 5 unlocked,
		// the start is always 1.
		set
		{
			recentFirstLevelDifficult = value;
			recentFirstLevelDifficult = Mathf.Min(recentFirstLevelDifficult,unlockedMaxDifficulty - 4);
			recentFirstLevelDifficult = Mathf.Max(recentFirstLevelDifficult,1);

			// The right arrow grays when paging on would land on the same clamped start. For
			// example, with 12 unlocked and a start of 8, 12 clamps back to 8. The left arrow does
			// the same check backwards, so a start of 1 grays it.
			int nextLevelDifficult = RecentFirstLevelDifficult + 4;
			nextLevelDifficult = Mathf.Min(nextLevelDifficult,unlockedMaxDifficulty - 4);
			nextLevelDifficult = Mathf.Max(nextLevelDifficult,1);;
			if(recentFirstLevelDifficult == nextLevelDifficult)
			{
				rightArrow_Gray.SetActive(true);
				rightArrow_Normal.SetActive(false);
			}
			else
			{
				rightArrow_Gray.SetActive(false);
				rightArrow_Normal.SetActive(true);
			}

			int previousLevelDifficult = RecentFirstLevelDifficult - 4;
			previousLevelDifficult = Mathf.Min(previousLevelDifficult,unlockedMaxDifficulty - 4);
			previousLevelDifficult = Mathf.Max(previousLevelDifficult,1);;
			if(recentFirstLevelDifficult == previousLevelDifficult)
			{
				leftArrow_Gray.SetActive(true);
				leftArrow_Normal.SetActive(false);
			}
			else
			{
				leftArrow_Gray.SetActive(false);
				leftArrow_Normal.SetActive(true);
			}
				
			ApplyRecentFirstLevelDifficult();
		}
	}

	int recentOperatingLevelDifficult = 1;
	public int RecentOperatingLevelDifficult
	{
		get{return recentOperatingLevelDifficult;}
		set
		{
			recentOperatingLevelDifficult = value;
			ApplyRecentOperatingLevelDifficult();
		}
	}
	void ApplyRecentFirstLevelDifficult()
	{
		for(int i = 0 ; i < showingFiveLevelDifficultLabels.Length ;i++)
		{
			showingFiveLevelDifficultLabels[i].text = HelperTools.GetLevelDifficultName(RecentFirstLevelDifficult + i);
			// A slot is unlocked only when its difficulty is within both the configured count and
			// the unlocked maximum. Locked slots show the lock, no clear mark and a false alert,
			// and their colliders are disabled below.
			if( RecentFirstLevelDifficult + i <= Mathf.Min(maxDifficulty,unlockedMaxDifficulty) )
			{
				lockedMarks[i].SetActive(false);
				// Reads the mode from the panel held by UIMain, not from theLevelSelectPanel.
				if(!UIMain.Instance.theLevelSelectPanel.IsInDMode)
				{
					singleAlertMarks[i].ApplyInfo(GameData.Instance.playerInfo.bossIroIroInfo.targetRankContainsRewardToClaim(RecentFirstLevelDifficult + i));
					CLEARMarks[i].SetActive(GameData.Instance.playerInfo.bossIroIroInfo.targetRankisCleared( RecentFirstLevelDifficult + i));
				}
				else
				{
					singleAlertMarks[i].Hide();
					CLEARMarks[i].SetActive(GameData.Instance.playerInfo.hardStageBossIroIroInfo.targetRankisCleared(recentFirstLevelDifficult + i));
				}
			}
			else
			{
				lockedMarks[i].SetActive(true);
				singleAlertMarks[i].ApplyInfo(false);
				CLEARMarks[i].SetActive(false);
			}
		}
		
		for(int i = 0 ; i < difficultySelectingBtns.Length ;i++)
		{
			difficultySelectingBtns[i].GetComponent<Collider>().enabled = RecentFirstLevelDifficult + i <= Mathf.Min(maxDifficulty,unlockedMaxDifficulty) ;
		}
		
		for(int i = 0 ; i < showingFiveLevelDifficultLabels.Length;i++)
		{
			tbIconSelected[i].SetActive ( (RecentFirstLevelDifficult + i) == RecentOperatingLevelDifficult );
		}
	}

	public void RefreshSingleAlertMark()
	{
		ApplyRecentFirstLevelDifficult();
	}
	
	private void ChangeSpriteForDMode()
	{
		for(int i = 0 ; i < CLEARMarks.Length ; i++)
		{
			CLEARMarks[i].GetComponent<UISprite>().spriteName = "DModeClear";
		}
		leftArrow_Normal.GetComponent<UISprite>().spriteName = "ArrowBtnDMode";
		rightArrow_Normal.GetComponent<UISprite>().spriteName = "ArrowBtnDMode";
	}
	private void ChangeSpriteForNormalMode()
	{
		for(int i = 0 ; i < CLEARMarks.Length;i++)
		{
			CLEARMarks[i].GetComponent<UISprite>().spriteName = "CLEAR";
		}
		leftArrow_Normal.GetComponent<UISprite>().spriteName = "ArrowBtn";
		rightArrow_Normal.GetComponent<UISprite>().spriteName = "ArrowBtn";
	}
	public void InitForDMode(C_BossIroIroInfo DModeBossInfo)
	{
		ChangeSpriteForDMode();
		// The D-mode unlock limit comes from the highest opened rank in the given boss info rather
		// than from normal stage progress.
		maxDifficulty = StageRankConfigManager.stageRankConfigDic.Count;
		unlockedMaxDifficulty = DModeBossInfo.GetMaxOpendRank() ;
		RecentFirstLevelDifficult = 1;
		RecentOperatingLevelDifficult = 1;
	}
	public void Init(C_NormalStage normalStage)
	{
		ChangeSpriteForNormalMode();
		maxDifficulty = StageRankConfigManager.stageRankConfigDic.Count;
		unlockedMaxDifficulty = normalStage.opendStageDetail.rankID ;
		Debug.LogWarning("unlockedMaxDifficulty = " + unlockedMaxDifficulty);
		
		// The first slot snaps down to a multiple of five before clamping. For example, rank 13
		// gives 10, and with 13 unlocked the clamp keeps 9. Setting the operating difficulty last
		// triggers the list rebuild.
		RecentFirstLevelDifficult = (normalStage.opendStageDetail.rankID / 5)*5;
		RecentOperatingLevelDifficult = normalStage.opendStageDetail.rankID;
		
	}
	/// <summary>
	/// The selection marks are redrawn here, because the first-slot setter is not rerun when only
	/// the selection changes.
	/// </summary>
	private void ApplyRecentOperatingLevelDifficult()
	{
		for(int i = 0 ;i < showingFiveLevelDifficultLabels.Length;i++)
		{
			tbIconSelected[i].SetActive ( (RecentFirstLevelDifficult + i) == RecentOperatingLevelDifficult );
		}
		
		theLevelSelectPanel.ApplyDifficultyNo(RecentOperatingLevelDifficult);
	}
	/// <summary>
	/// Each arrow steps by four, so neighbouring pages share one difficulty. For example, a start
	/// of 1 shows 1 to 5, and a start of 5 shows 5 to 9.
	/// </summary>
	public void OnLeftArrowClicked()
	{
		RecentFirstLevelDifficult -= 4 ;
	}
	
	public void OnRightArrowClicked()
	{
		RecentFirstLevelDifficult += 4 ;
	}
	
	/// <summary>
	/// btnNo ranges from 0 to 4 and is added to the first shown difficulty. For example, with a
	/// start of 5, the third button (btnNo 2) selects 7.
	/// </summary>
	public void LevelDifficultBtnClicked(int btnNo)
	{
		int LevelDifficultToFilter = RecentFirstLevelDifficult + btnNo;
		Debug.LogError("LevelDifficultToFilter = " + LevelDifficultToFilter);
		RecentOperatingLevelDifficult = LevelDifficultToFilter;
	}
	
	public void LevelDifficultBtn1Clicked()
	{
		LevelDifficultBtnClicked(0);
	}
	
	public void LevelDifficultBtn2Clicked()
	{
		LevelDifficultBtnClicked(1);
	}
	
	public void LevelDifficultBtn3Clicked()
	{
		LevelDifficultBtnClicked(2);
	}
	
	public void LevelDifficultBtn4Clicked()
	{
		LevelDifficultBtnClicked(3);
	}
	
	public void LevelDifficultBtn5Clicked()
	{
		LevelDifficultBtnClicked(4);
	}
}
