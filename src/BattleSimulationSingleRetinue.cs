/*
 * Drives one slot of a battle replay. Init fills the slot's icon, rarity backing and HP from
 * retinue config or an arena record. TriggerSkill replays one skill record by sending damage,
 * silence marks, buff texts and flying projectiles to slots on this side or the opposite side. HP
 * changes go into recentHP, and a one-second delayed refresh turns recentHP/maxHP into
 * hpSliderTargetValue, which Update eases the slider toward every frame. Swapping positions takes
 * two calls: CopyToOtherSingleRetinue starts both slots' animations and remembers the partner,
 * then CopyToOtherSingleRetinueImpl exchanges the displayed state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleSimulationSingleRetinue : MonoBehaviour
{
	/// <summary>
	/// Index of this slot in its side's retinues array. TriggerSkill treats 0–4 and 5–9 as two
	/// rows, where slot n in the first row pairs with slot n+5.
	/// </summary>
	public int thisRetinuePositionID;
	/// <summary>
	/// A value of 0 or less marks an empty slot; TriggerCounterSkill looks up this slot's config by
	/// this ID.
	/// </summary>
	public int retinueIDCache;
	public int rankCache;
	public string retinueName;

	public UISprite retinueIcon;
	public UILabel retinueSkillNameLabel;
	public UISprite rarityBack;
	public GameObject shinningBack;
	public GameObject lockedMark;
	public GameObject damageLabelRoot;
	public BattleSimulationSingleRetinueDamageLabel damageLabelTemplate;
	public GameObject deadMark;
	public GameObject silenceMark;
	public ParticleSystem reviveEffect;
	public UILabel hpLabel;
	public UISlider hpSlider;
	/// <summary>
	/// Fraction from 0 to 1 that Update eases the slider toward. It is written through SetHPSlider
	/// and by the position swap.
	/// </summary>
	public float hpSliderTargetValue;
	/// <summary>
	/// When maxHP is 0 the slot has no HP display, and both damage paths do nothing for it.
	/// </summary>
	public double maxHP;
	/// <summary>
	/// Current HP. The delayed damage path clamps it at 0, and IsAlive and the buff loops test it
	/// against 0.
	/// </summary>
	public double recentHP;
	public Transform transformInOperatingArea;
	public Animation changePositionAnimation;
	/// <summary>
	/// Stays -1 for an empty slot. It is compared with other slots' types in the buff loops and
	/// passed to CreateFlyingObject.
	/// </summary>
	public int retinueTypeCache = -1;
	/// <summary>
	/// Labels spawned since the last clear. Its count sets how far a new label is pushed down.
	/// Destroyed labels stay counted until ClearDamageLabelList or Init empties it.
	/// </summary>
	private List<BattleSimulationSingleRetinueDamageLabel> damageLabelList = new List<BattleSimulationSingleRetinueDamageLabel>();
	/// <summary>
	/// A dead-mark request that the next DelayedRefreshHP uses up.
	/// </summary>
	private bool needToSetDeadMark;
	/// <summary>
	/// Partner remembered by CopyToOtherSingleRetinue; it is set back to null after the swap.
	/// </summary>
	private BattleSimulationSingleRetinue targetSingleRetinue;

	/// <summary>
	/// Resets the visible state and HP. The ID, type and rarity backing are left as they are.
	/// </summary>
	public void Clear()
	{
		retinueIcon.gameObject.SetActive(false);
		retinueSkillNameLabel.text = string.Empty;
		damageLabelTemplate.gameObject.SetActive(false);
		maxHP = (recentHP = 0.0);
		deadMark.SetActive(false);
		silenceMark.SetActive(false);
		hpLabel.gameObject.SetActive(false);
		hpSlider.gameObject.SetActive(false);
		reviveEffect.gameObject.SetActive(false);
	}

	public void Update()
	{
		if (hpSlider.value != hpSliderTargetValue)
		{
			// A target of exactly 1 (after Init or Revive) jumps there at once and leaves the HP
			// label unchanged.
			if (hpSliderTargetValue == 1f)
			{
				hpSlider.value = hpSliderTargetValue;
				return;
			}
			// Snaps once the gap is under 0.05 so the lerp ends. The label shows slider × maxHP,
			// so it counts along with the bar.
			if (Mathf.Abs(hpSliderTargetValue - hpSlider.value) < 0.05f)
			{
				hpSlider.value = hpSliderTargetValue;
				double shownHP = (double)hpSlider.value * maxHP;
				hpLabel.text = ((!BattleSimulationPanel.showHPLabel) ? string.Empty : (HelperTools.TranslateDoubleToGString(shownHP) + "/" + HelperTools.TranslateDoubleToGString(maxHP)));
			}
			else
			{
				// Moves 5% of the remaining gap per frame, so the speed depends on frame rate. For
				// example, going from 1 toward 0.5 gives 0.975, then 0.95125, and so on.
				hpSlider.value = Mathf.Lerp(hpSlider.value, hpSliderTargetValue, 0.05f);
				double shownHP = (double)hpSlider.value * maxHP;
				hpLabel.text = ((!BattleSimulationPanel.showHPLabel) ? string.Empty : (HelperTools.TranslateDoubleToGString(shownHP) + "/" + HelperTools.TranslateDoubleToGString(maxHP)));
			}
		}
	}

	/// <summary>
	/// An ID above 0 loads the portrait, type and name. A rank below 0 skips the rarity backing,
	/// and rarityColorID above 8 also turns on the tinted shining backing. An ID of 0 or less hides
	/// the slot. HP is not set here. Both branches reset the skill text, the damage-label list and
	/// the marks.
	/// </summary>
	public void Init(int targetRetinueID, int rank)
	{
		retinueIDCache = targetRetinueID;
		rankCache = rank;
		if (targetRetinueID > 0)
		{
			RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinueID);
			retinueIcon.gameObject.SetActive(true);
			retinueIcon.spriteName = retinueConfig.portrait;
			retinueTypeCache = retinueConfig.heroType;
			retinueName = retinueConfig.name;
			if (rarityBack != null && rank >= 0)
			{
				rarityBack.gameObject.SetActive(true);
				RetinueConfigManger.RetinueRankConfig retinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(rank);
				rarityBack.spriteName = "ItemBack_" + HelperTools.GetRarityName(retinueRankConfig.rarityColorID);
				if (retinueRankConfig.rarityColorID > 8)
				{
					shinningBack.SetActive(true);
					HelperTools.SetShinningEffectColor(shinningBack, retinueRankConfig.rarityColorID);
				}
				else
				{
					shinningBack.SetActive(false);
				}
			}
		}
		else
		{
			Hide();
			retinueTypeCache = -1;
		}
		damageLabelTemplate.gameObject.SetActive(false);
		retinueSkillNameLabel.text = string.Empty;
		damageLabelList.Clear();
		deadMark.SetActive(false);
		silenceMark.SetActive(false);
	}

	/// <summary>
	/// Sets the rarity backing from the record's rank and starts at full HP. The slider is placed
	/// at 1 and RefreshHP sets the target to 1, so Update has nothing to animate.
	/// </summary>
	public void Init(C_ArenaRetinueInfo retinueInfo)
	{
		if (rarityBack != null)
		{
			rarityBack.gameObject.SetActive(true);
			RetinueConfigManger.RetinueRankConfig retinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(retinueInfo.rank);
			rarityBack.spriteName = "ItemBack_" + HelperTools.GetRarityName(retinueRankConfig.rarityColorID);
			if (RetinueConfigManger.GetRetinueRankConfig(retinueInfo.rank).rarityColorID > 8)
			{
				shinningBack.SetActive(true);
				HelperTools.SetShinningEffectColor(shinningBack, RetinueConfigManger.GetRetinueRankConfig(retinueInfo.rank).rarityColorID);
			}
			else
			{
				shinningBack.SetActive(false);
			}
		}
		maxHP = (recentHP = retinueInfo.HP);
		hpLabel.gameObject.SetActive(true);
		hpSlider.gameObject.SetActive(true);
		hpLabel.text = ((!BattleSimulationPanel.showHPLabel) ? string.Empty : (HelperTools.TranslateDoubleToGString(recentHP) + "/" + HelperTools.TranslateDoubleToGString(maxHP)));
		hpSlider.value = 1f;
		RefreshHP();
	}

	public void ClearDamageLabelList()
	{
		damageLabelList.Clear();
	}

	/// <summary>
	/// Zeroing HP here makes both damage paths ignore the slot until it gets HP again.
	/// </summary>
	public void Hide()
	{
		retinueIcon.gameObject.SetActive(false);
		if (rarityBack != null)
		{
			rarityBack.gameObject.SetActive(false);
		}
		shinningBack.SetActive(false);
		maxHP = (recentHP = 0.0);
		hpLabel.gameObject.SetActive(false);
		hpSlider.gameObject.SetActive(false);
	}

	/// <summary>
	/// Does not show the mark now. The next DelayedRefreshHP shows it, and only if recentHP is 0 or
	/// less by then.
	/// </summary>
	public void SetDeadMark()
	{
		needToSetDeadMark = true;
	}

	/// <summary>
	/// Restores full HP with a target of 1, so Update snaps the bar. It also drops any pending
	/// dead-mark request.
	/// </summary>
	public void Revive()
	{
		recentHP = maxHP;
		SetHPSlider((float)(recentHP / maxHP));
		deadMark.SetActive(false);
		needToSetDeadMark = false;
	}

	private void PlayAttackAnimation()
	{
		GetComponent<Animation>().Play("ArenaSimulationAttackAnimation");
	}

	private void PlayDamagedAnimation()
	{
		GetComponent<Animation>().Play("ArenaSimulationDamagedAnimation");
	}

	public void ClearSkillShowingState()
	{
		retinueSkillNameLabel.text = string.Empty;
	}

	public void OnChangePositionAnimationFinished()
	{
	}

	/// <summary>
	/// Only starts both animations and records the partner. No state is exchanged until
	/// CopyToOtherSingleRetinueImpl runs on this same instance.
	/// </summary>
	public void CopyToOtherSingleRetinue(BattleSimulationSingleRetinue inputSingleRetinue)
	{
		changePositionAnimation.Play();
		inputSingleRetinue.changePositionAnimation.Play();
		targetSingleRetinue = inputSingleRetinue;
	}

	/// <summary>
	/// Swaps IDs, type, rank, name, sprites, mark visibility, HP text, slider values and HP with
	/// the partner. It does nothing if no partner is recorded. The damage-label list, position ID,
	/// pending dead mark and revive effect stay with each slot.
	/// </summary>
	public void CopyToOtherSingleRetinueImpl()
	{
		if (targetSingleRetinue == null)
		{
			return;
		}
		int swapCache = targetSingleRetinue.retinueIDCache;
		targetSingleRetinue.retinueIDCache = retinueIDCache;
		retinueIDCache = swapCache;
		swapCache = targetSingleRetinue.retinueTypeCache;
		targetSingleRetinue.retinueTypeCache = retinueTypeCache;
		retinueTypeCache = swapCache;
		swapCache = targetSingleRetinue.rankCache;
		targetSingleRetinue.rankCache = rankCache;
		rankCache = swapCache;
		string swapText = targetSingleRetinue.retinueName;
		targetSingleRetinue.retinueName = retinueName;
		retinueName = swapText;
		swapText = targetSingleRetinue.retinueIcon.spriteName;
		targetSingleRetinue.retinueIcon.spriteName = retinueIcon.spriteName;
		retinueIcon.spriteName = swapText;
		swapText = targetSingleRetinue.rarityBack.spriteName;
		targetSingleRetinue.rarityBack.spriteName = rarityBack.spriteName;
		rarityBack.spriteName = swapText;
		bool activeSelf = targetSingleRetinue.shinningBack.activeSelf;
		targetSingleRetinue.shinningBack.SetActive(shinningBack.activeSelf);
		shinningBack.SetActive(activeSelf);
		swapText = targetSingleRetinue.shinningBack.GetComponent<UISprite>().spriteName;
		targetSingleRetinue.shinningBack.GetComponent<UISprite>().spriteName = shinningBack.GetComponent<UISprite>().spriteName;
		shinningBack.GetComponent<UISprite>().spriteName = swapText;
		activeSelf = targetSingleRetinue.deadMark.activeSelf;
		targetSingleRetinue.deadMark.SetActive(deadMark.activeSelf);
		deadMark.SetActive(activeSelf);
		activeSelf = targetSingleRetinue.silenceMark.activeSelf;
		targetSingleRetinue.silenceMark.SetActive(silenceMark.activeSelf);
		silenceMark.SetActive(activeSelf);
		swapText = targetSingleRetinue.hpLabel.text;
		targetSingleRetinue.hpLabel.text = hpLabel.text;
		hpLabel.text = swapText;
		float value = targetSingleRetinue.hpSlider.value;
		targetSingleRetinue.hpSlider.value = hpSlider.value;
		hpSlider.value = value;
		value = targetSingleRetinue.hpSliderTargetValue;
		targetSingleRetinue.hpSliderTargetValue = hpSliderTargetValue;
		hpSliderTargetValue = value;
		double swapHP = targetSingleRetinue.maxHP;
		targetSingleRetinue.maxHP = maxHP;
		maxHP = swapHP;
		swapHP = targetSingleRetinue.recentHP;
		targetSingleRetinue.recentHP = recentHP;
		recentHP = swapHP;
		// Puts both animated transforms back at their local origin after the swap animation has
		// moved them.
		changePositionAnimation.transform.localPosition = Vector3.zero;
		targetSingleRetinue.changePositionAnimation.transform.localPosition = Vector3.zero;
		// Clearing the partner makes a repeated call do nothing.
		targetSingleRetinue = null;
	}

	/// <summary>
	/// Hides the revive effect 0.5 s after it starts.
	/// </summary>
	private IEnumerator DelayedHideRevive()
	{
		yield return new WaitForSeconds(0.5f);
		reviveEffect.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the skill name on this slot and clears it 1.5 s later. If the record is not disabled,
	/// it applies effects chosen by skillDetail.type. If it is disabled, opposing slots get a
	/// chance to show a counter and this slot shows the countered text.
	/// </summary>
	public void TriggerSkill(C_ArenaBattleSkillDetail skillDetail, BattleSimulationSingleSide oppositeSide, BattleSimulationSingleSide thisSide)
	{
		Debug.LogError("SingleRetinue TriggerSkill skillID = " + skillDetail.skillID);
		RetinueSkillConfigManager.RetinuePassiveSkillConfig retinuePassiveSkill = RetinueSkillConfigManager.GetRetinuePassiveSkill(skillDetail.skillID);
		retinueSkillNameLabel.text = retinuePassiveSkill.name;
		// Type 11 adds a second text line and plays the effect here, even when the record is
		// disabled. Revive itself runs further down, and only for a record that is not disabled.
		if (skillDetail.type == 11)
		{
			retinueSkillNameLabel.text = retinuePassiveSkill.name + "\n" + LSCManager.GetLS(LSInfo.复活);
			reviveEffect.gameObject.SetActive(true);
			reviveEffect.Play();
			StartCoroutine(DelayedHideRevive());
		}
		StartCoroutine(DelayedClearSkillShowingState());
		if (!skillDetail.isDisabled)
		{
			// Types 1, 7 and 17 hit each listed opposing position, skipping any at or past the
			// array length. Damage numbers appear after the 0.9 s delay in DelayedApplyDamageInfo.
			// Each hit also sends a projectile from this slot to the target.
			if (skillDetail.type == 1 || skillDetail.type == 7 || skillDetail.type == 17)
			{
				for (int i = 0; i < skillDetail.damageList.Count; i++)
				{
					if (skillDetail.damageList[i].enemyPosition < oppositeSide.retinues.Length)
					{
						oppositeSide.retinues[skillDetail.damageList[i].enemyPosition].ApplyDamageInfo(skillDetail.damageList[i]);
						if (skillDetail.type == 17)
						{
							oppositeSide.retinues[skillDetail.damageList[i].enemyPosition].ShowSilenceMark();
						}
						UIMain.Instance.theBattleSimulationPanel.CreateFlyingObject(retinueTypeCache, GetTransformInOperatingPanel(), oppositeSide.retinues[skillDetail.damageList[i].enemyPosition].GetTransformInOperatingPanel());
					}
				}
			}
			// Every record that is not disabled plays this slot's attack animation. The chain that
			// follows adds at most one more effect.
			PlayAttackAnimation();
			if (skillDetail.type == 3)
			{
				// The text goes on the opposite side's slot that has this slot's own index.
				oppositeSide.retinues[thisRetinuePositionID].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害降低_0_), skillDetail.value));
			}
			else if (skillDetail.type == 4 || skillDetail.type == 5)
			{
				// value is a percentage: 25 shows a multiplier of 1.25. In this branch each
				// entry's damage field says which side to silence: 1.0 means this side, 2.0 means
				// the opposing side.
				ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
				for (int j = 0; j < skillDetail.damageList.Count; j++)
				{
					if (skillDetail.damageList[j].damage == 1.0)
					{
						if (skillDetail.damageList[j].enemyPosition < thisSide.retinues.Length)
						{
							thisSide.retinues[skillDetail.damageList[j].enemyPosition].ShowSilenceMark();
						}
					}
					else if (skillDetail.damageList[j].damage == 2.0 && skillDetail.damageList[j].enemyPosition < oppositeSide.retinues.Length)
					{
						oppositeSide.retinues[skillDetail.damageList[j].enemyPosition].ShowSilenceMark();
					}
				}
			}
			else if (skillDetail.type == 6)
			{
				oppositeSide.retinues[thisRetinuePositionID].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害降低_0_), skillDetail.value));
				ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
			}
			else if (skillDetail.type == 14)
			{
				// Maps three skill IDs to a hero type; any other ID keeps type 0. The buff text
				// then goes to living slots of that type within this slot's own row.
				int buffedHeroType = 0;
				if (skillDetail.skillID == 10069)
				{
					buffedHeroType = 1;
				}
				else if (skillDetail.skillID == 10084)
				{
					buffedHeroType = 3;
				}
				else if (skillDetail.skillID == 10108)
				{
					buffedHeroType = 2;
				}
				if (thisRetinuePositionID >= 0 && thisRetinuePositionID <= 4)
				{
					for (int k = 0; k < 5; k++)
					{
						if (thisSide.retinues[k].recentHP > 0.0 && thisSide.retinues[k].retinueTypeCache == buffedHeroType)
						{
							thisSide.retinues[k].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
						}
					}
				}
				else
				{
					for (int l = 5; l < 10; l++)
					{
						if (thisSide.retinues[l].recentHP > 0.0 && thisSide.retinues[l].retinueTypeCache == buffedHeroType)
						{
							thisSide.retinues[l].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
						}
					}
				}
			}
			else if (skillDetail.type == 15)
			{
				// Shows the buff on every living slot of the 10 on this side.
				for (int m = 0; m < 10; m++)
				{
					if (thisSide.retinues[m].recentHP > 0.0)
					{
						thisSide.retinues[m].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
					}
				}
			}
			else if (skillDetail.type == 16)
			{
				// Shows the buff on living slots of this side that share this slot's type, this
				// slot included.
				for (int n = 0; n < 10; n++)
				{
					if (thisSide.retinues[n].retinueTypeCache == retinueTypeCache && thisSide.retinues[n].recentHP > 0.0)
					{
						thisSide.retinues[n].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
					}
				}
			}
			else if (skillDetail.type == 20)
			{
				ShowBuffState(retinuePassiveSkill.name);
			}
			else if (skillDetail.type == 18)
			{
				// Passes the target's current HP as the damage and 0 as its new HP. The label
				// shows the whole remaining HP at once, without the 0.9 s delay.
				for (int damageIndex = 0; damageIndex < skillDetail.damageList.Count; damageIndex++)
				{
					if (skillDetail.damageList[damageIndex].enemyPosition < oppositeSide.retinues.Length)
					{
						oppositeSide.retinues[skillDetail.damageList[damageIndex].enemyPosition].ApplyDamageInfo(oppositeSide.retinues[skillDetail.damageList[damageIndex].enemyPosition].recentHP, 0.0);
						UIMain.Instance.theBattleSimulationPanel.CreateFlyingObject(retinueTypeCache, GetTransformInOperatingPanel(), oppositeSide.retinues[skillDetail.damageList[damageIndex].enemyPosition].GetTransformInOperatingPanel());
					}
				}
			}
			else if (skillDetail.type == 19)
			{
				for (int damageIndex = 0; damageIndex < skillDetail.damageList.Count; damageIndex++)
				{
					oppositeSide.retinues[skillDetail.damageList[damageIndex].enemyPosition].ShowSilenceMark();
				}
			}
			else if (skillDetail.type != 7)
			{
				// Types 1 and 17 reach this branch and match none of its cases; type 7 is kept out
				// by the test above.
				if (skillDetail.type == 8)
				{
					thisSide.thePlayerProp.Heal(skillDetail.value);
				}
				else if (skillDetail.type == 9)
				{
					// Types 9 and 10 act the same way. They only work from slots 0–4, buffing the
					// occupied, living slot 5 higher (slot 2 buffs slot 7).
					if (thisRetinuePositionID >= 0 && thisRetinuePositionID <= 4 && thisSide.retinues[thisRetinuePositionID + 5].retinueIDCache > 0 && thisSide.retinues[thisRetinuePositionID + 5].recentHP > 0.0)
					{
						thisSide.retinues[thisRetinuePositionID + 5].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
					}
				}
				else if (skillDetail.type == 10)
				{
					if (thisRetinuePositionID >= 0 && thisRetinuePositionID <= 4 && thisSide.retinues[thisRetinuePositionID + 5].retinueIDCache > 0 && thisSide.retinues[thisRetinuePositionID + 5].recentHP > 0.0)
					{
						thisSide.retinues[thisRetinuePositionID + 5].ShowBuffState(retinuePassiveSkill.name + string.Format("\n" + LSCManager.GetLS(LSInfo.伤害提升x_0_), skillDetail.value / 100.0 + 1.0));
					}
				}
				else if (skillDetail.type == 11)
				{
					Revive();
				}
			}
		}
		else
		{
			// Each opposing slot checks its own passives for enemyskillID; only slots that list it
			// show a counter.
			for (int slotIndex = 0; slotIndex < oppositeSide.retinues.Length; slotIndex++)
			{
				oppositeSide.retinues[slotIndex].TriggerCounterSkill(skillDetail.enemyskillID);
			}
			RetinueSkillConfigManager.RetinuePassiveSkillConfig retinuePassiveSkill2 = RetinueSkillConfigManager.GetRetinuePassiveSkill(skillDetail.enemyskillID);
			ShowBuffState("[FF00FF] " + retinuePassiveSkill.name + " " + LSCManager.GetLS(LSInfo.被) + " " + retinuePassiveSkill2.name + " " + LSCManager.GetLS(LSInfo.反制));
		}
	}

	/// <summary>
	/// Shows a counter text, attack animation and delayed clear once for each of this slot's
	/// passives whose ID equals the input. A config ID of 0 or less is logged as an error.
	/// </summary>
	public void TriggerCounterSkill(int inputSkillID)
	{
		RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(retinueIDCache);
		if (retinueConfig.ID > 0)
		{
			for (int i = 0; i < retinueConfig.retinuePassiveSkill.Length; i++)
			{
				if (retinueConfig.retinuePassiveSkill[i].SkillID == inputSkillID)
				{
					RetinueSkillConfigManager.RetinuePassiveSkillConfig retinuePassiveSkill = RetinueSkillConfigManager.GetRetinuePassiveSkill(retinueConfig.retinuePassiveSkill[i].SkillID);
					ShowBuffState("[FF00FF] " + retinuePassiveSkill.name + " " + LSCManager.GetLS(LSInfo.反制));
					PlayAttackAnimation();
					StartCoroutine(DelayedClearSkillShowingState());
				}
			}
		}
		else
		{
			Debug.LogError("Cannot find target retinue ID = " + retinueIDCache);
		}
	}

	/// <summary>
	/// The 1.5 s delay lets the skill name stay readable before it is cleared.
	/// </summary>
	private IEnumerator DelayedClearSkillShowingState()
	{
		yield return new WaitForSeconds(1.5f);
		ClearSkillShowingState();
	}

	private void ApplyDamageInfo(C_ArenaBattleDamage damageInfo)
	{
		StartCoroutine(DelayedApplyDamageInfo(damageInfo));
	}

	private void ShowSilenceMark()
	{
		silenceMark.SetActive(true);
	}

	public void HideSilenceMark()
	{
		silenceMark.SetActive(false);
	}

	/// <summary>
	/// The template is turned on only long enough to clone it, so the clone starts active while the
	/// template stays hidden. Buff labels are not added to damageLabelList, so they are not offset,
	/// and each is destroyed after 1 s.
	/// </summary>
	private void ShowBuffState(string inputBuffString)
	{
		damageLabelTemplate.gameObject.SetActive(true);
		GameObject gameObject = NGUITools.AddChild(damageLabelRoot, damageLabelTemplate.gameObject);
		BattleSimulationSingleRetinueDamageLabel component = gameObject.GetComponent<BattleSimulationSingleRetinueDamageLabel>();
		damageLabelTemplate.gameObject.SetActive(false);
		component.ApplyInfo(inputBuffString);
		UnityEngine.Object.Destroy(gameObject, 1f);
	}

	/// <summary>
	/// DelayedRefreshHP (1 s) is started before the 0.9 s wait. HP is therefore subtracted at 0.9
	/// s, and the refresh at 1.0 s reads the new value and may show the dead mark.
	/// </summary>
	private IEnumerator DelayedApplyDamageInfo(C_ArenaBattleDamage inputDamageInfo)
	{
		if (maxHP > 0.0)
		{
			StartCoroutine(DelayedRefreshHP());
		}
		yield return new WaitForSeconds(0.9f);
		if (maxHP > 0.0)
		{
			damageLabelTemplate.gameObject.SetActive(true);
			GameObject newDamageLabel = NGUITools.AddChild(damageLabelRoot, damageLabelTemplate.gameObject);
			BattleSimulationSingleRetinueDamageLabel script = newDamageLabel.GetComponent<BattleSimulationSingleRetinueDamageLabel>();
			damageLabelTemplate.gameObject.SetActive(false);
			Debug.LogWarning("damageLabelList.count " + damageLabelList.Count);
			string finalString = string.Empty;
			// Negative damage is shown as a green gain: −300 shows "+300", and recentHP rises by
			// 300.
			if (inputDamageInfo.damage > 0.0)
			{
				finalString = "[FF0000]-" + HelperTools.TranslateDoubleToGString(inputDamageInfo.damage) + "[-]";
			}
			else
			{
				finalString = "[00FF00]+" + HelperTools.TranslateDoubleToGString(-inputDamageInfo.damage) + "[-]";
			}
			// Each label already in the list adds two newlines, so the third label starts four
			// lines down.
			for (int i = 0; i < damageLabelList.Count; i++)
			{
				finalString = "\n\n" + finalString;
			}
			script.ApplyInfo(finalString);
			damageLabelList.Add(script);
			UnityEngine.Object.Destroy(newDamageLabel, 1f);
			recentHP -= inputDamageInfo.damage;
			if (recentHP < 0.0)
			{
				recentHP = 0.0;
			}
		}
	}

	/// <summary>
	/// Runs at once and sets recentHP to the given absolute value instead of subtracting. The label
	/// lasts 2 s and the bar follows after the 1 s refresh.
	/// </summary>
	public void ApplyDamageInfo(double inputDamage, double inputRecentHP)
	{
		if (maxHP > 0.0)
		{
			damageLabelTemplate.gameObject.SetActive(true);
			GameObject gameObject = NGUITools.AddChild(damageLabelRoot, damageLabelTemplate.gameObject);
			BattleSimulationSingleRetinueDamageLabel component = gameObject.GetComponent<BattleSimulationSingleRetinueDamageLabel>();
			damageLabelTemplate.gameObject.SetActive(false);
			Debug.LogWarning("damageLabelList.count " + damageLabelList.Count);
			string finalString = string.Empty;
			if (inputDamage > 0.0)
			{
				finalString = "[FF0000]-" + HelperTools.TranslateDoubleToGString(inputDamage) + "[-]";
			}
			else
			{
				finalString = "[00FF00]+" + HelperTools.TranslateDoubleToGString(-inputDamage) + "[-]";
			}
			for (int i = 0; i < damageLabelList.Count; i++)
			{
				finalString = "\n\n" + finalString;
			}
			component.ApplyInfo(finalString);
			damageLabelList.Add(component);
			UnityEngine.Object.Destroy(gameObject, 2f);
			recentHP = inputRecentHP;
			PlayAttackAnimation();
			StartCoroutine(DelayedRefreshHP());
		}
	}

	/// <summary>
	/// Only sets the target; Update moves the bar.
	/// </summary>
	private void RefreshHP()
	{
		SetHPSlider((float)(recentHP / maxHP));
	}

	/// <summary>
	/// After 1 s, sets the bar target and uses up any pending dead-mark request, showing the mark
	/// only if HP is 0 or less. It then plays the damaged animation.
	/// </summary>
	private IEnumerator DelayedRefreshHP()
	{
		yield return new WaitForSeconds(1f);
		SetHPSlider((float)(recentHP / maxHP));
		if (needToSetDeadMark)
		{
			needToSetDeadMark = false;
			if (recentHP <= 0.0)
			{
				deadMark.SetActive(true);
			}
		}
		PlayDamagedAnimation();
	}

	/// <summary>
	/// Empty and hidden slots have recentHP 0, so they count as not alive.
	/// </summary>
	public bool IsAlive()
	{
		return recentHP > 0.0;
	}

	/// <summary>
	/// Only sets the text; nothing here clears it later.
	/// </summary>
	public void PlayCountScoreAnimation()
	{
		retinueSkillNameLabel.text = LSCManager.GetLS(LSInfo.随从生存_1分);
	}

	/// <summary>
	/// Creates an anchor the first time it is called. The anchor starts at this slot's position and
	/// is then moved under the flying-object root; setting Transform.parent keeps world position.
	/// Later calls return the cached anchor, so moving the slot afterwards does not move it.
	/// </summary>
	public Transform GetTransformInOperatingPanel()
	{
		if (transformInOperatingArea != null)
		{
			return transformInOperatingArea;
		}
		GameObject gameObject = new GameObject();
		gameObject.transform.parent = base.transform;
		gameObject.transform.localPosition = Vector3.zero;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localEulerAngles = Vector3.zero;
		gameObject.transform.parent = UIMain.Instance.theBattleSimulationPanel.arenaPanelFlyingObjectOperatingRoot;
		transformInOperatingArea = gameObject.transform;
		return transformInOperatingArea;
	}

	/// <summary>
	/// Only stores the target; Update does the animating.
	/// </summary>
	private void SetHPSlider(float inputTargetValue)
	{
		hpSliderTargetValue = inputTargetValue;
	}
}
