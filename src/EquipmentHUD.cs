/*
 * Fills the character and equipment screen from a C_PlayerInfo. ApplyPlayerInfo writes the
 * headline numbers, matches equipped weapons to slots, fills the right-hand detail panel and the
 * alert marks, then resets the right side to the equipment view. The detail panel also estimates
 * crit and parry chances against an enemy built from the player's currently opened normal stage.
 * Button handlers move to other screens through UIMain, and small toggle methods switch between
 * the two right-hand panels and between the left and right hint overlays.
 */
using UnityEngine;

public class EquipmentHUD : MonoBehaviour 
{
	/// <summary>
	/// Each slot's equipmentTypeID is matched against a weapon's equipmentType;
	/// OnEquipmentSlotClicked compares its slot number against the same equipmentType field.
	/// </summary>
	public LeadingPanelEquipmentSlot[] equipmentSlots;
	public UILabel resonanceLabel;
	public UILabel starMarkLabel;

	/// <summary>
	/// These popups get only a bare ApplyInfo() call from the resonance and star-mark buttons; this
	/// class passes them no data.
	/// </summary>
	public EquipmentStarMarkPopUp theEquipmentStarMarkPopUp;
	public EquipmentResonancePopUp theEquipmentResonancePopUp;

	//右边两个版面
	public GameObject rightDataInfoRoot;

	/// <summary>
	/// After OnDetailInfoBtnClicked or OnEquipmentInfoBtnClicked exactly one of the two right roots
	/// is active, and the button that would show the visible panel is hidden.
	/// </summary>
	public GameObject rightEquipmentRoot;
	public GameObject showRightDataInfoBtn;
	public GameObject showRightEquipmentInfoBtn;

	//以下为人物数值面板中可交互的数据面板
	public UILabel levelNumLabel;

	public UILabel rebornTimesLabel;
	public UILabel vitaNumLabel;
	public UILabel damageNumLabel;
	public UILabel damageReductionNumLabel;
	public UILabel parryLevelLabel;
	public UILabel parryReductionLabel;
	public UILabel criticalLevelLabel;
	public UILabel criticalEDLabel;
	public UILabel dpsNumLabel;
	public UILabel remedyNumLabel;

	public UILabel extraGoldRateLabel;
	public UILabel extraExpRateLabel;
	public UILabel betterDropRateLabel;
	public UILabel exploreBonusLabel;
	public UILabel talentBonusLabel;
	public UILabel rebornAndLevelAttributeBonusLabel;
	public UILabel parryRateLabel;
	public UILabel criticalRateLabel;

	public UILabel VIPLevelLabel;

	public SingleAlertMark singleAlertMakrOnFixSoulBtn;
	public SingleAlertMark singleAlertMarkOnEquipmentListBtn;
	public SingleAlertMark singleAlertMarkOnTalentBtn;

	
	/// <summary>
	/// Hint roots come in shown/hidden pairs, and each of the four hint methods sets the two
	/// members of every pair to opposite states.
	/// </summary>
	public GameObject leftHintRoot;
	public GameObject leftHintHideRoot;

	public GameObject rightHintRoot;
	public GameObject rightHintHideRoot;

	public void ApplyPlayerInfo(C_PlayerInfo playerInfo)
	{
		// A null player info leaves every label and mark unchanged.
		if(playerInfo != null)
		{
			resonanceLabel.text = playerInfo.equipmentResonanceLevel.ToString();

			starMarkLabel.text = playerInfo.equipmentStarMarkLevel.ToString();

			levelNumLabel.text = playerInfo.Lv.ToString();
			rebornTimesLabel.text = playerInfo.rebornTimes.ToString() + " " + LSCManager.GetLS(LSInfo.转);
			vitaNumLabel.text =  HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.HP);		
			damageNumLabel.text =  HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.damageAttack);
			damageReductionNumLabel.text =  HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.damageReduction);
			parryLevelLabel.text =  HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.parryRate);
			// The formatted parryDamage fills {0}, so it appears inside the parentheses after the
			// localized caption; criticalED below follows the same pattern.
			parryReductionLabel.text = string.Format("(" + LSCManager.GetLS(LSInfo.格挡减伤) + " {0})", HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.parryDamage));
			criticalLevelLabel.text = HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.criticalRate);
			criticalEDLabel.text = string.Format("(" + LSCManager.GetLS(LSInfo.暴击增伤) + " {0})", HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.criticalDamage));
			dpsNumLabel.text =  HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.dps);
			remedyNumLabel.text =  HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.hpps);

			// The right side is reset to the equipment view after the detail labels are filled, so
			// every refresh closes the detail panel even if it was open.
			ApplyEquipmentInfo(playerInfo);

			ApplyRightDetailInfo(playerInfo);
			OnEquipmentInfoBtnClicked();

			//Apply RedAlertMark
			singleAlertMarkOnEquipmentListBtn.ApplyInfo(GameData.Instance.theSasayakiSystem.HaveEquipmentToCompose());
			singleAlertMakrOnFixSoulBtn.ApplyInfo(GameData.Instance.theSasayakiSystem.CanFixSoul());
			// The talent mark lights when any one of the three checks returns true.
			singleAlertMarkOnTalentBtn.ApplyInfo(GameData.Instance.theSasayakiSystem.CanGenerateNewTalent() || GameData.Instance.theSasayakiSystem.HaveRealmCanUpgrade() || GameData.Instance.theSasayakiSystem.HaveRuleCanUpgrade());
		}
	}

	/// <summary>
	/// For each slot the whole equipped list is scanned; if several weapons share the slot's type
	/// the last one wins, and when none matches the slot receives null.
	/// </summary>
	void ApplyEquipmentInfo(C_PlayerInfo playerInfo)
	{
		for(int i = 0; i < equipmentSlots.Length; i++)
		{
			C_Weapon targetWeapon = null;
		
			for(int j = 0; j < playerInfo.equippedWeaponList.Count; j++)
			{
				if(playerInfo.equippedWeaponList[j].equipmentType == equipmentSlots[i].equipmentTypeID)
				{
					targetWeapon = playerInfo.equippedWeaponList[j];
				}
			}

			equipmentSlots[i].ApplyInfo(targetWeapon);
		}
	}

	/// <summary>
	/// Rates are shown with two decimals and a percent sign, e.g. 12.5 becomes "12.50%"; the cast
	/// needs playerBattleInfo to be a PlayerBattleInfo at run time or it throws
	/// InvalidCastException.
	/// </summary>
	void ApplyRightDetailInfo(C_PlayerInfo playerInfo)
	{
		extraGoldRateLabel.text = ((PlayerBattleInfo)playerInfo.playerBattleInfo).goldDropRateUp.ToString("F2") + "%";
		extraExpRateLabel.text = ((PlayerBattleInfo)playerInfo.playerBattleInfo).expDropRateUp.ToString("F2") + "%";
		betterDropRateLabel.text = ((PlayerBattleInfo)playerInfo.playerBattleInfo).MFRateUp.ToString("F2") + "%";
		exploreBonusLabel.text = ((PlayerBattleInfo)playerInfo.playerBattleInfo).exploreUp.ToString("F2") + "%";
		talentBonusLabel.text = ((PlayerBattleInfo)playerInfo.playerBattleInfo).talentUp.ToString("F2") + "%";

		// From here on, reborn count, stage and battle data come from
		// GameData.Instance.playerInfo, not from the playerInfo argument.
		int rebornTimes = GameData.Instance.playerInfo.rebornTimes;
		int  playerLv = 0;
		// Requested with level 0 and the current reborn count; the label shows the multiplier's
		// excess over 1 as a percentage, e.g. (1.35 - 1) * 100 = 35 before formatting.
		double rebornAndLevelMaxIncrease = PlayerEXPConfigManager.GetLevelRebornMultiplier(playerLv,rebornTimes);
		rebornAndLevelAttributeBonusLabel.text = HelperTools.TranslateDoubleToGString((rebornAndLevelMaxIncrease - 1d) * 100d) + "%";

		// The reference enemy comes from the opened normal stage: the small stage supplies monster
		// level and boss, and the rank's difficultyBase plus the big stage's difficulty selects
		// the difficulty config.
		StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.smallStageId);
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.rankID);

		StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.smallStageId);

		DifficultyConfigManager.DifficultyConfig difficulttyConfig = DifficultyConfigManager.GetDifficultyConfig(stageRankConfig.difficultyBase + bigStageConfig.difficulty);

		int  monsterLevel = smallStageConfig.monsterLevel;
		BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(smallStageConfig.bossID);
		EnemyBattleInfo enemyBattleInfo = new EnemyBattleInfo(monsterLevel, bossConfig, difficulttyConfig, false);

		// Each chance below is 1.05^log2(own rating / enemy's opposing rating + 1) - 1, with crit
		// measured against enemy parry and parry against enemy crit; e.g. crit 3 against parry 1
		// gives log2(4) = 2 and 1.05^2 - 1 = 0.1025, shown as 10.25%.
		PlayerBattleInfo playerBattleInfo =  (PlayerBattleInfo)GameData.Instance.playerInfo.playerBattleInfo;

		//顾及玩家等级
		double criticalRate = System.Math.Pow(1.05, System.Math.Log(playerBattleInfo.criticalRate / enemyBattleInfo.parryRate + 1, 2)) - 1;
		// If the enemy rating is 0 the ratio is infinite, and after clamping the result lands on
		// the cap.
		double parryRate = System.Math.Pow(1.05, System.Math.Log(playerBattleInfo.parryRate / enemyBattleInfo.criticalRate + 1, 2)) - 1;

		//为达成额外加成
		criticalRate += playerBattleInfo.extraCriticalRate / 100f;
		// Extra rates are in percentage points, so an extra rate of 5 adds 0.05 to the fraction.
		parryRate += playerBattleInfo.extraParryRate / 100f; 

		//下限
		criticalRate = System.Math.Max(criticalRate, 0); 
		parryRate = System.Math.Max(parryRate, 0); 
		//上限
		criticalRate = System.Math.Min(criticalRate, 0.95); 		
		parryRate = System.Math.Min(parryRate, 0.75); 

		// Because of the Min above, >= holds only when the value equals the cap, and then the
		// fixed MAX text replaces the number.
		if(parryRate >= 0.75)
		{
			parryRateLabel.text = "75%(MAX)";
		}
		else
		{
			parryRateLabel.text = (100f * parryRate).ToString("f2") + "%";
		}

		if(criticalRate >= 0.95)
		{
			criticalRateLabel.text = "95%(MAX)";
		}
		else
		{
			criticalRateLabel.text = (100f * criticalRate).ToString("f2") + "%";
		}

	

		// VIP level is read from the argument, unlike the stage data above.
		VIPLevelLabel.text = playerInfo.vipLevel.ToString();
	}

	public void OnEquipmentListBtnClicked()
	{
		UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
	}

	public void ReturnBtnClick()
	{
		UIMain.Instance.ReturnToLastUIState();
	}

	public void CloseBtnClick()
	{
		UIMain.Instance.ReturnToLastUIState();
	}

	/// <summary>
	/// slotNum is compared as an equipment type; every equipped weapon of that type triggers the
	/// detail-panel fade, and only when none matches does the change-equipment panel open for that
	/// slot.
	/// </summary>
	public void OnEquipmentSlotClicked(int slotNum)
	{
		bool found = false;
		//查询是否是已装备 & 跳转View
		for(int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
		{
			if(GameData.Instance.playerInfo.equippedWeaponList[i].equipmentType == slotNum)
			{
				found = true;
				UIMain.Instance.FadeToEquipmentDetailPanel(GameData.Instance.playerInfo.equippedWeaponList[i], false);
			}
		}

		//没有装备且来自装备面板
		if(!found)
		{
			UIMain.Instance.FadeToEquipmentListChangeEquipmentPanel(slotNum);

		}
	}

	public void OnRebornBtnClicked()
	{
		// Does nothing unless HelperTools.CheckFunctionUnlocked passes for this ID; the fix-soul
		// and talent handlers follow the same pattern with their own IDs.
		if(HelperTools.CheckFunctionUnlocked(25))
		{
			UIMain.Instance.FadeToRebornPanel();
		}
	}

	public void OnFixSoulBtnClick()
	{
		if(HelperTools.CheckFunctionUnlocked(28))
		{
			UIMain.Instance.FadeToUIState(UIState.FixSoulState);
		}
	}

	public void OnTalentBtnClick()
	{
		if(HelperTools.CheckFunctionUnlocked(24))
		{
			UIMain.Instance.FadeToTalentPanel();
		}

	}

	public void OnDetailInfoBtnClicked()
	{
		rightDataInfoRoot.SetActive(true);
		rightEquipmentRoot.SetActive(false);
		showRightDataInfoBtn.SetActive(false);
		showRightEquipmentInfoBtn.SetActive(true);
	}

	public void OnEquipmentInfoBtnClicked()
	{
		rightDataInfoRoot.SetActive(false);
		rightEquipmentRoot.SetActive(true);
		showRightDataInfoBtn.SetActive(true);
		showRightEquipmentInfoBtn.SetActive(false);
	}

	public void OnEquipmentResonanceBtnClicked()
	{
		theEquipmentResonancePopUp.ApplyInfo();
	}

	public void OnEquipmentStarMarkBtnClicked()
	{
		theEquipmentStarMarkPopUp.ApplyInfo();
	}

	public void ShowLeftHint()
	{
		leftHintRoot.SetActive(true);
		leftHintHideRoot.SetActive(false);
		rightHintRoot.SetActive(false);
		rightHintHideRoot.SetActive(true);
	}

	/// <summary>
	/// Leaves the same state as HideRightHint, with both hints hidden.
	/// </summary>
	public void HideLeftHint()
	{
		leftHintRoot.SetActive(false);
		leftHintHideRoot.SetActive(true);
		rightHintRoot.SetActive(false);
		rightHintHideRoot.SetActive(true);
	}

	public void ShowRightHint()
	{
		leftHintRoot.SetActive(false);
		leftHintHideRoot.SetActive(true);
		rightHintRoot.SetActive(true);
		rightHintHideRoot.SetActive(false);
	}

	public void HideRightHint()
	{
		leftHintRoot.SetActive(false);
		leftHintHideRoot.SetActive(true);
		rightHintRoot.SetActive(false);
		rightHintHideRoot.SetActive(true);
	}
}
