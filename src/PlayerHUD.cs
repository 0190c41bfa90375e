/*
 * Drives the battle-scene player HUD: an eased HP bar with a shield overlay copied onto a second
 * set of bars and labels, stat labels that animate when a value rises, the skill slot widgets, and
 * a separate info panel used in the goblin stage. Init must run first because it sets maxHPCache,
 * which ApplyInfo and ApplyInfoInstant divide by. ApplyInfo only stores a target fraction. Update
 * then eases the shown fraction toward it each frame and redraws through
 * ApplyRecentPlayerHPSliderValue and SetPlayerHPLabel, both of which read the current shield from
 * BuffManager.
 */
using UnityEngine;

/// <summary>
/// 玩家显示在战斗场景中的ui
/// </summary>
public class PlayerHUD : MonoBehaviour
{
	public UILabel playerHPLabel;
	public UISlider playerHPSlider;

	public UISlider playerShieldSlider;

	/// <summary>
	/// Target HP fraction (HP over max HP) that Update eases toward; ApplyInfo and ApplyInfoInstant
	/// set it.
	/// </summary>
	private float targetPlayerHPSliderValueCache;
	/// <summary>
	/// Fraction currently drawn on the bars; Update moves it toward the target.
	/// </summary>
	private float recentPlayerHPSliderValue;
	public UILabel anotherPlayerHPLabel;
	public UISlider anotherHPSlider;

	public UISlider anotherPlayerShieldSlider;

	public PlayerSkillHUD[] playerSkillHUDs;
	public Transform[] retinueLevelUpEffectParents;

	public GameObject normalBottomBtnRoot;
	public GameObject normalMiscInfoRoot;

	public NumGrowAnimationManager clickDamageNGAM;
	public NumGrowAnimationManager damageReductionNGAM;
	public NumGrowAnimationManager dpsNGAM;
	public NumGrowAnimationManager hppsNGAM;

	public GameObject clickDamageBuffMark;
	public GameObject damageReductionBuffMark;
	public GameObject retinueDPSBuffMark;
	public GameObject retinueHPPSBuffMark;

	public UILabel clickDamageBuffStackTimesLabel;
	public UILabel damageReductionBuffStackTimesLabel;
	public UILabel retinueDPSBuffStackTimesLabel;
	public UILabel retinueHPPSBuffStackTimesLabel;

	public GameObject clickDamageDebuffMark;
	public GameObject damageReductionDebuffMark;
	public GameObject retinueDPSDebuffMark;
	public GameObject retinueHPPSDebuffMark;

	public UILabel clickDamageDebuffStackTimesLabel;
	public UILabel damageReductionDebuffStackTimesLabel;
	public UILabel retinueDPSDebuffStackTimeLabel;
	public UILabel retinueHPPSDebuffStackTimesLabel;

	public BuffDebuffDisplayPanel theBuffDebuffDisplayPanel;

	public GameObject goblinBottomBtnHiddenRoot;

	#region CacheSection

	/// <summary>
	/// Highest stat values seen since the last first-time Init. A label plays its grow animation
	/// only when a new value beats its cache, and a cache never goes down: after 100 drops to 90, a
	/// later 95 is shown without animation.
	/// </summary>
	private double clickDamageCache = -1;
	private double damgeReductionCache = -1;
	private double dpsCache = -1;
	private double hppsCache = -1;

	#endregion

	public GameObject playerSkillHUDRoot;

	public GameObject goblinMiscInfoRoot;
	public UILabel accumulatedGoldNumLabel;
	public UILabel anotherSpecialLabel;
	public UILabel getBoxNumLabel;
	public UILabel criticalTimesLabel;

	private double maxHPCache;

	/// <summary>
	/// Forces one Update pass even when the shown and target fractions are equal, so the bars and
	/// label are redrawn anyway.
	/// </summary>
	private bool isDirty;

	/// <summary>
	/// Draws the HP and shield bars from the shown fraction. When HP plus shield exceeds max HP,
	/// both are scaled to their sum so the shield bar ends full: max 100, HP 80, shield 40 gives HP
	/// 80/120 ≈ 0.67 and shield 1. Otherwise both use max HP: HP 50, shield 20 gives 0.5 and 0.7.
	/// Without a shield the shield bars are set to 0.
	/// </summary>
	private void ApplyRecentPlayerHPSliderValue()
	{
		double playerShieldValue = BuffManager.Instance.GetPlayerShieldValue();

		if (playerShieldValue > 0)
		{
			double playerHP = recentPlayerHPSliderValue * maxHPCache;

			if (playerHP + playerShieldValue > maxHPCache)
			{
				double totalCache = playerHP + playerShieldValue;
				playerHPSlider.value = anotherHPSlider.value = (float)(playerHP / totalCache);
				playerShieldSlider.value = anotherPlayerShieldSlider.value = (float)((playerHP + playerShieldValue) / totalCache);
			}
			else
			{
				playerHPSlider.value =anotherHPSlider.value =(float)( playerHP / maxHPCache);
				playerShieldSlider.value = anotherPlayerShieldSlider.value = (float)((playerHP + playerShieldValue) / maxHPCache);
			}
		}
		else
		{
			playerHPSlider.value =anotherHPSlider.value =recentPlayerHPSliderValue;
			playerShieldSlider.value =anotherPlayerShieldSlider.value = 0;
		}
	}

	void Update()
	{
		// Runs while the shown fraction lags the target or a redraw was requested; the label
		// always shows the target HP, not the animated value.
		if (recentPlayerHPSliderValue != targetPlayerHPSliderValueCache || isDirty)
		{
			isDirty = false;

			// Exactly full HP snaps at once and labels the max HP directly.
			if (targetPlayerHPSliderValueCache == 1)
			{
				recentPlayerHPSliderValue = targetPlayerHPSliderValueCache;
				ApplyRecentPlayerHPSliderValue();
				SetPlayerHPLabel(maxHPCache);
			}
			else if (Mathf.Abs(targetPlayerHPSliderValueCache - recentPlayerHPSliderValue) < 0.001f)
			{
				// Within 0.001 of the target counts as arrived, which ends the easing; lerping
				// alone would never reach the target exactly.
				recentPlayerHPSliderValue = targetPlayerHPSliderValueCache;
				ApplyRecentPlayerHPSliderValue();
				double playerHP = targetPlayerHPSliderValueCache * maxHPCache;
				SetPlayerHPLabel(playerHP);
			}
			else
			{
				// Moves 5% of the remaining gap each frame, so the speed depends on frame rate:
				// going from 1.0 toward 0.5, the first frame shows 0.975.
				recentPlayerHPSliderValue = Mathf.Lerp(recentPlayerHPSliderValue, targetPlayerHPSliderValueCache, 0.05f);
				ApplyRecentPlayerHPSliderValue();
				double playerHP = targetPlayerHPSliderValueCache * maxHPCache;
				SetPlayerHPLabel(playerHP);
			}
		}
	}

	private float lastUpdateSpecialLabelAccumulatedTime;

	#region outsideInterface

	/// <summary>
	/// Sets the HUD up for the current stage type. Outside the goblin stage it picks a color tag
	/// per stat. It then either seeds the caches and sets the labels plainly (isFirstTime) or
	/// animates the stats that rose above their cache. In the goblin stage it shows only the goblin
	/// panel and zeroes its labels. Both paths then store max HP, draw HP at once and reset the
	/// goblin label timer.
	/// </summary>
	public void Init(PlayerBattleInfo inputPlayerBattleInfo, bool isFirstTime)
	{
		if (BattleManager.Instance.RecentBattleStageTypeCache != BattleStageType.GoblinBattleStage)
		{
			// Ladder and skill-battle stages hide the normal bottom buttons.
			if (BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.LadderStage||BattleManager.Instance.RecentBattleStageTypeCache==BattleStageType.SkillBattle)
			{
				normalBottomBtnRoot.SetActive(false);
			}
			else
			{
				normalBottomBtnRoot.SetActive(true);
			}
			normalMiscInfoRoot.SetActive(true);
			playerSkillHUDRoot.SetActive(true);
			goblinMiscInfoRoot.SetActive(false);

			BonusBattleInfo positiveBuffBonusInfo = BuffManager.Instance.GetTotalBonusBattleInfo(true, false);
			BonusBattleInfo negativeDebuffBonusInfo = BuffManager.Instance.GetTotalBonusBattleInfo(false, true);

			string clickDamageStr = string.Empty;
			string dpsStr = string.Empty;

			// A positive buff to click damage takes precedence over a debuff when choosing the
			// color tag; with neither, no tag is added. DPS below follows the same rule.
			if (positiveBuffBonusInfo.damagePercentageUp > 0)
			{
				clickDamageStr = "[00FF00]";
			}
			else if(negativeDebuffBonusInfo.damagePercentageUp<0)
			{
				clickDamageStr = "[FF0000]";
			}
			else
			{
				clickDamageStr = string.Empty;
			}


			if (positiveBuffBonusInfo.dpsPercentageUp > 0)
			{
				dpsStr = "[00FF00]";
			}
			else if(negativeDebuffBonusInfo.dpsPercentageUp <0)
			{
				dpsStr = "[FF0000]";
			}
			else
			{
				dpsStr = string.Empty;
			}

			// First call: the values become the baseline for later grow animations, and the labels
			// are set without animation.
			if (isFirstTime)
			{
				clickDamageCache = inputPlayerBattleInfo.damageAttack;
				damgeReductionCache = inputPlayerBattleInfo.damageReduction;
				dpsCache = inputPlayerBattleInfo.dps;
				hppsCache = inputPlayerBattleInfo.hpps;

				clickDamageNGAM.SetLabel(clickDamageStr+ HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.damageAttack));
				damageReductionNGAM.SetLabel(HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.damageReduction));
				// In a skill battle the DPS label shows the localized LSInfo.无效 text instead of a
				// number.
				if (BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.SkillBattle)
				{
					dpsNGAM.SetLabel(LSCManager.GetLS(LSInfo.无效));
				}
				else
				{
					dpsNGAM.SetLabel(dpsStr+ HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.dps));
				}
				hppsNGAM.SetLabel(HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.hpps));
			}
			else
			{
				if (inputPlayerBattleInfo.damageAttack > clickDamageCache)
				{
					clickDamageCache = inputPlayerBattleInfo.damageAttack;
					clickDamageNGAM.SetLabelWithGrowAnimation(clickDamageStr + HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.damageAttack));
				}
				else
				{
					clickDamageNGAM.SetLabel(clickDamageStr + HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.damageAttack));
				}

				if (inputPlayerBattleInfo.damageReduction > damgeReductionCache)
				{
					damgeReductionCache = inputPlayerBattleInfo.damageReduction;
					damageReductionNGAM.SetLabelWithGrowAnimation(HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.damageReduction));
				}
				else
				{
					damageReductionNGAM.SetLabel(HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.damageReduction));
				}

				if (inputPlayerBattleInfo.dps > dpsCache)
				{
					// In a skill battle dpsCache keeps its earlier value even when DPS rose.
					if (BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.SkillBattle)
					{
						dpsNGAM.SetLabel(LSCManager.GetLS(LSInfo.无效));
					}
					else
					{
						dpsCache = inputPlayerBattleInfo.dps;
						dpsNGAM.SetLabelWithGrowAnimation(dpsStr + HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.dps));
					}
				}
				else
				{
					if (BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.SkillBattle)
					{
						dpsNGAM.SetLabel(LSCManager.GetLS(LSInfo.无效));
					}
					else
					{
						dpsNGAM.SetLabel(dpsStr + HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.dps));
					}
				}

				if (inputPlayerBattleInfo.hpps > hppsCache)
				{
					hppsCache = inputPlayerBattleInfo.hpps;
					hppsNGAM.SetLabelWithGrowAnimation(HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.hpps));
				}
				else
				{
					hppsNGAM.SetLabel(HelperTools.TranslateDoubleToGString(inputPlayerBattleInfo.hpps));
				}
			}

			// All buff and debuff marks start hidden on each non-goblin Init.
			clickDamageBuffMark.SetActive(false);
			damageReductionBuffMark.SetActive(false);
			retinueDPSBuffMark.SetActive(false);
			retinueHPPSBuffMark.SetActive(false);

			clickDamageDebuffMark.SetActive(false);
			damageReductionDebuffMark.SetActive(false);
			retinueDPSDebuffMark.SetActive(false);
			retinueHPPSDebuffMark.SetActive(false);
		}
		else//GoblinBattleStage
		{
			normalBottomBtnRoot.SetActive(false);

			normalMiscInfoRoot.SetActive(false);
			playerSkillHUDRoot.SetActive(false);
			goblinMiscInfoRoot.SetActive(true);
			// The goblin counters start at zero; the goblin ApplyInfo overload fills them during
			// the stage.
			accumulatedGoldNumLabel.text = "0";
			anotherSpecialLabel.text = "0";
		}

		// Must be set before ApplyInfoInstant, which divides by it.
		maxHPCache = inputPlayerBattleInfo.HP;

		ApplyInfoInstant(inputPlayerBattleInfo.recentHP);

		//初始化技能信息
		for (int i = 0; i < playerSkillHUDs.Length; i++)
		{
			// Slots are set up only on the first Init; later calls leave them to
			// ApplyPlayerSkillInfo. playerSkillInfoList needs an entry for every slot index.
			if (isFirstTime)
			{
				playerSkillHUDs[i].Init(inputPlayerBattleInfo.playerSkillInfoList[i]);

				// A slot stays locked while the player's reborn count is below its entry; slots
				// past the end of the unlock table keep their current lock state.
				if (i < GameDefine.rebornTimesNeededToUnlockMainForceSlot.Length)
				{
					playerSkillHUDs[i].IsLocked = GameData.Instance.playerInfo.rebornTimes < GameDefine.rebornTimesNeededToUnlockMainForceSlot[i];
				}
			}
		}

		// Restarts the one-second throttle used by the goblin ApplyInfo.
		lastUpdateSpecialLabelAccumulatedTime = 0;
	}

	/// <summary>
	/// Places a mark 50 units to the right of the label's printed width: a width of 120 puts it at
	/// x 170.
	/// </summary>
	private void SetBuffMarkPosition(UILabel relatedLabel, GameObject buffDebuffMark)
	{
		buffDebuffMark.transform.localPosition = new Vector3(relatedLabel.printedSize.x + 50, 0, 0);
	}

	/// <summary>
	/// Refreshes every slot from the list by index, so the list needs at least as many entries as
	/// there are slots.
	/// </summary>
	public void ApplyPlayerSkillInfo(PlayerBattleInfo inputPlayerBattleInfo)
	{
		for (int i = 0; i < playerSkillHUDs.Length; i++)
		{
			playerSkillHUDs[i].ApplySkillInfo(inputPlayerBattleInfo.playerSkillInfoList[i]);
		}
	}

	/// <summary>
	/// Only records the target fraction; Update eases the bars to it. isDirty forces a redraw even
	/// when the fraction is unchanged, so a new shield value still shows.
	/// </summary>
	public void ApplyInfo(double recentPlayerHP)
	{
		targetPlayerHPSliderValueCache = (float)(recentPlayerHP / maxHPCache);
		isDirty = true;
	}

	/// <summary>
	/// Jumps straight to the given HP with no easing by giving the shown and target fractions the
	/// same value.
	/// </summary>
	public void ApplyInfoInstant(double recentPlayerHP)
	{
		SetPlayerHPLabel(recentPlayerHP);
		recentPlayerHPSliderValue =targetPlayerHPSliderValueCache=(float)( recentPlayerHP / maxHPCache);
		ApplyRecentPlayerHPSliderValue();
	}

	/// <summary>
	/// Clamps negative HP to 0 and writes "HP/max", or "HP(+shield)/max" when there is a shield, to
	/// both labels, e.g. 80(+40)/100 after TranslateDoubleToGString formatting.
	/// </summary>
	private void SetPlayerHPLabel(double recentHP)
	{
		recentHP = System.Math.Max(recentHP, (double)0);
		double playerShieldValue = BuffManager.Instance.GetPlayerShieldValue();

		if (playerShieldValue > 0)
		{
			playerHPLabel.text = anotherPlayerHPLabel.text = HelperTools.TranslateDoubleToGString(recentHP) + "(+" + HelperTools.TranslateDoubleToGString(playerShieldValue) + ")/" + HelperTools.TranslateDoubleToGString(maxHPCache);
		}
		else
		{
			playerHPLabel.text = anotherPlayerHPLabel.text = HelperTools.TranslateDoubleToGString(recentHP) + "/" + HelperTools.TranslateDoubleToGString(maxHPCache);
		}
	}

	/// <summary>
	/// Goblin-stage counters. Gold, drops and critical hits update on every call. The click-gold
	/// label updates on every call during the first second of passedTime and at most once per
	/// second after that: with the last update at 1.5, a call at 2.4 is skipped, while 2.6 updates
	/// and becomes the new mark.
	/// </summary>
	public void ApplyInfo(double accumulatedReward, float passedTime, int clickedTimes,int dropNum,int criticalTimes)
	{
		accumulatedGoldNumLabel.text = HelperTools.TranslateDoubleToGString(accumulatedReward);

		if (passedTime > 1)
		{
			if (passedTime - lastUpdateSpecialLabelAccumulatedTime > 1)
			{
				lastUpdateSpecialLabelAccumulatedTime = passedTime;
				// The shown value is the click count times the per-click gold from GameData.
				anotherSpecialLabel.text = HelperTools.TranslateDoubleToGString(((double)clickedTimes) * GameData.Instance.goblinClickGoldNum);
			}
		}
		else
		{
			anotherSpecialLabel.text = HelperTools.TranslateDoubleToGString(((double)clickedTimes) * GameData.Instance.goblinClickGoldNum);
		}

		getBoxNumLabel.text = dropNum.ToString();
		criticalTimesLabel.text = criticalTimes.ToString();
	}

	#endregion

	#region InputEvents

	/// <summary>
	/// Skill slots call this; it only passes the request on to BattleManager.
	/// </summary>
	public void OnSkillClicked(int retinueID, int skillID, bool isAdvance)
	{
		BattleManager.Instance.TriggerSkill(retinueID, skillID, isAdvance);
	}

	#endregion

	public int FindOutLongestCooldown()
	{
		Debug.LogError("FindOutLongestCooldown Need New Implementation");
		return 0;
	}

	/// <summary>
	/// Slot IDs outside the slot array are ignored.
	/// </summary>
	public void ClearCooldown(int slotID)
	{
		if (slotID < playerSkillHUDs.Length && slotID >= 0)
		{
			playerSkillHUDs[slotID].ClearCoolDown();
		}
	}

	public void Show()
	{
		this.gameObject.SetActive(true);
	}

	public void Hide()
	{
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Plays the strengthen sound and a LevelUp_Big particle that lasts one second under the slot's
	/// effect anchor; slot numbers at or past the anchor array's length are ignored.
	/// </summary>
	public void PlayRetinueLevelUpEffect(int inputRetinueSlotNum)
	{
		if (inputRetinueSlotNum < retinueLevelUpEffectParents.Length)
		{
			NGUITools.PlaySound(BattleManager.Instance.strengthenClip, 0.1f);
			GameObject tempEffect = HelperTools.NewUIParticle("LevelUp_Big");
			// Local position and scale are reset after reparenting so the particle sits on the
			// anchor at unit size.
			tempEffect.transform.parent = retinueLevelUpEffectParents[inputRetinueSlotNum];
			tempEffect.transform.localPosition = Vector3.zero;
			tempEffect.transform.localScale = Vector3.one;
			Destroy(tempEffect, 1f);
		}
	}
}
