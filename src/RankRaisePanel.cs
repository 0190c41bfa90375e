/*
 * Shows a before/after comparison when a weapon or retinue gains raise or rank. Each ApplyInfo
 * overload takes the owned item from GameData as the "after" state. It rebuilds the "before" state
 * by undoing the change on a copy, passes both to the left and right detail widgets, and shows the
 * after-state combat power. A rank change also shows what it unlocks: an enchant for weapons, a
 * skill for retinues. Both overloads start the panel's animation and set inAnimation, which blocks
 * OnConfirmBtnClicked until OnAnimationFinished clears it.
 */
using System;
using UnityEngine;
using GameFramework;
using static HelperTools;

public class RankRaisePanel : MonoBehaviour
{
	public GameObject rankTopBgObj;
	public GameObject raiseTopBgObj;

	public UILabel combatPowerLabel;

	public RankRaiseItemDetail theLeftRankRaiseItemDetail;
	public RankRaiseItemDetail theRightRankRaiseItemDetail;

	/// <summary>
	/// True from the moment an ApplyInfo overload plays the animation until OnAnimationFinished
	/// runs; while it is true the confirm button does nothing.
	/// </summary>
	private bool inAnimation = false;

	public GameObject unlockSkillRoot;
	public GameObject skillUnlockTitle;
	public GameObject skillUpgradeTitle;
	public UISprite unlockSkillIcon;
	public UILabel unlockSkillNameLabel;
	public UILabel unlockSkillDescriptionLabel;

	public GameObject unlockEnchanceRoot;
	public UISprite enhanceTypeIcon;
	public UILabel enhanceDescriptionLabel;

	/// <summary>
	/// weaponChangeType 1 is a raise change and 2 a rank change. With any other value both top
	/// backgrounds keep their current state, the enchant root is left untouched and the left side
	/// shows a blank C_Weapon.
	/// </summary>
	public void ApplyInfo( C_WeaponChange targetEquipment, int weaponChangeType )
	{
		C_Weapon leftWeapon = new C_Weapon();
		C_Weapon rightWeapon = new C_Weapon();
		// Scans every owned weapon. If several share the ID the last match wins, and if none match
		// rightWeapon stays a fresh default instance.
		for (int loop = 0; loop < GameData.Instance.playerInfo.Weapons.Weapons.Count; loop++)
		{
			if (targetEquipment.weaponID == GameData.Instance.playerInfo.Weapons.Weapons[loop].ItemID)
			{
				rightWeapon.Copy(GameData.Instance.playerInfo.Weapons.Weapons[loop]);
			}
		}

		if (weaponChangeType == 1)
		{
			raiseTopBgObj.SetActive(true);
			rankTopBgObj.SetActive(false);

			// The before state is derived from the after state, so raise 7 with deltaRaise 2 shows
			// raise 5 on the left.
			leftWeapon.Copy(rightWeapon);
			leftWeapon.raise -= targetEquipment.deltaRaise;

			unlockEnchanceRoot.SetActive(false);
		}
		else if (weaponChangeType == 2)
		{
			raiseTopBgObj.SetActive(false);
			rankTopBgObj.SetActive(true);

			leftWeapon.Copy(rightWeapon);
			// A rank change is treated as exactly one step, so rank 4 on the right shows rank 3 on
			// the left.
			leftWeapon.rank -= 1;

			SetEquipmentEnhanceInfo(rightWeapon, targetEquipment);
		}

		theLeftRankRaiseItemDetail.ApplyInfo(leftWeapon, weaponChangeType);
		theRightRankRaiseItemDetail.ApplyInfo(rightWeapon, weaponChangeType);

		// Combat power is computed for the after state only.
		combatPowerLabel.text = HelperTools.TranslateDoubleToGString(BattleLogic.CalculateSingleEquipmentBonus(rightWeapon).battlePower);

		// The flag is set as the animation starts, so a confirm click during the animation cannot
		// close the panel.
		GetComponent<Animation>().Play();
		inAnimation = true;

		// Weapons have no skill unlock, so the retinue skill area is hidden whatever the change
		// type.
		unlockSkillRoot.SetActive(false);
	}

	/// <summary>
	/// Follows the same flow as the weapon overload, but a rank change shows a skill unlock instead
	/// of an enchant, and the enchant root is hidden in every case.
	/// </summary>
	public void ApplyInfo( C_RetinueChange result, int retinueChangeType )
	{
		C_Retinue leftRetinue = new C_Retinue();
		C_Retinue rightRetinue = new C_Retinue();
		for (int loop = 0; loop < GameData.Instance.playerInfo.retinueList.Count; loop++)
		{
			if (result.id == GameData.Instance.playerInfo.retinueList[loop].ItemID)
			{
				rightRetinue.Copy(GameData.Instance.playerInfo.retinueList[loop]);
			}
		}

		if (retinueChangeType == 1)
		{
			raiseTopBgObj.SetActive(true);
			rankTopBgObj.SetActive(false);

			leftRetinue.Copy(rightRetinue);
			// For example, raise 10 with deltaRaise 3 shows raise 7 on the left.
			leftRetinue.raise -= result.deltaRaise;

			unlockSkillRoot.SetActive(false);
		}
		else if (retinueChangeType == 2)
		{
			raiseTopBgObj.SetActive(false);
			rankTopBgObj.SetActive(true);

			leftRetinue.Copy(rightRetinue);
			leftRetinue.rank -= 1;

			SetRetinueSkillInfo(rightRetinue);
		}

		unlockEnchanceRoot.SetActive(false);

		theLeftRankRaiseItemDetail.ApplyInfo(leftRetinue);
		theRightRankRaiseItemDetail.ApplyInfo(rightRetinue);

		combatPowerLabel.text = HelperTools.TranslateDoubleToGString(BattleLogic.CalculateSingleRetinueBonus(rightRetinue).battlePower);

		GetComponent<Animation>().Play();
		inAnimation = true;
	}

	/// <summary>
	/// Shows the enchant section only when the change carries newEnchantInfo. The icon comes from
	/// the enchant config looked up by enchant type, and the text comes from the enchant info
	/// itself.
	/// </summary>
	public void SetEquipmentEnhanceInfo( C_Weapon targetWeapon, C_WeaponChange weaponChange )
	{
		if (weaponChange.newEnchantInfo != null)
		{
			unlockEnchanceRoot.SetActive(true);
			EquipmentConfigManger.EquipmentEnchantConfig enchantConfig = EquipmentConfigManger.GetEquipmentEnchantConfig(weaponChange.newEnchantInfo.type);
			enhanceTypeIcon.spriteName = enchantConfig.icon;
			enhanceDescriptionLabel.text = weaponChange.newEnchantInfo.GetChineseString();
			EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);
		}
		else
		{
			unlockEnchanceRoot.SetActive(false);
		}
	}

	/// <summary>
	/// Shows at most one skill for the retinue's new rank. Ranks are tested in a fixed order:
	/// active skill unlock, active skill advance, then the unlock and advance ranks of passives 0,
	/// 1 and 2. The first match wins, so if two thresholds share a rank only the earlier one is
	/// shown. Any rank that reaches a passive test needs the config to have a passive entry at that
	/// index.
	/// </summary>
	private void SetRetinueSkillInfo( C_Retinue targetRetinue )
	{
		RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);

		// 解锁主动技能
		if (targetRetinue.rank == config.retinueActiveSkill.SkillUnlockRank)
		{
			unlockSkillRoot.SetActive(true);
			// Unlocking shows level 1 of the active skill. The advance branch below requests level
			// 2 and appends "II" to the name.
			RetinueSkillConfigManager.RetinueActiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(config.retinueActiveSkill.SkillID, 1);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.skillName;
			unlockSkillDescriptionLabel.text = skillConfig.skillDescription;
			skillUnlockTitle.SetActive(true);
			skillUpgradeTitle.SetActive(false);
		}
		else if (targetRetinue.rank == config.retinueActiveSkill.skillAdvanceRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinueActiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(config.retinueActiveSkill.SkillID, 2);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.skillName + "II";
			unlockSkillDescriptionLabel.text = skillConfig.skillDescription;
			skillUnlockTitle.SetActive(false);
			skillUpgradeTitle.SetActive(true);
		}
		// 解锁第一条被动
		else if(targetRetinue.rank == config.retinuePassiveSkill[0].SkillUnlockRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinuePassiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinuePassiveSkill(config.retinuePassiveSkill[0].SkillID);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.name;
			// The "|" placeholder in the description is replaced by the base value, and the
			// advance branches use advancedValue instead. For example, "+| attack" with value 15
			// reads "+15 attack".
			unlockSkillDescriptionLabel.text = skillConfig.description.Replace("|", skillConfig.value.ToString());
			skillUnlockTitle.SetActive(true);
			skillUpgradeTitle.SetActive(false);
		}
		else if(targetRetinue.rank == config.retinuePassiveSkill[0].skillAdvanceRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinuePassiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinuePassiveSkill(config.retinuePassiveSkill[0].SkillID);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.name + "II";
			unlockSkillDescriptionLabel.text = skillConfig.description.Replace("|", skillConfig.advancedValue.ToString());
			skillUnlockTitle.SetActive(false);
			skillUpgradeTitle.SetActive(true);
		}
		// 解锁第二条被动
		else if(targetRetinue.rank == config.retinuePassiveSkill[1].SkillUnlockRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinuePassiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinuePassiveSkill(config.retinuePassiveSkill[1].SkillID);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.name;
			unlockSkillDescriptionLabel.text = skillConfig.description.Replace("|", skillConfig.value.ToString());
			skillUnlockTitle.SetActive(true);
			skillUpgradeTitle.SetActive(false);
		}
		else if(targetRetinue.rank == config.retinuePassiveSkill[1].skillAdvanceRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinuePassiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinuePassiveSkill(config.retinuePassiveSkill[1].SkillID);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.name + "II";
			unlockSkillDescriptionLabel.text = skillConfig.description.Replace("|", skillConfig.advancedValue.ToString());
			skillUnlockTitle.SetActive(false);
			skillUpgradeTitle.SetActive(true);
		}
		// 解锁第三条被动
		else if(targetRetinue.rank == config.retinuePassiveSkill[2].SkillUnlockRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinuePassiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinuePassiveSkill(config.retinuePassiveSkill[2].SkillID);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.name;
			unlockSkillDescriptionLabel.text = skillConfig.description.Replace("|", skillConfig.value.ToString());
			skillUnlockTitle.SetActive(true);
			skillUpgradeTitle.SetActive(false);
		}
		else if(targetRetinue.rank == config.retinuePassiveSkill[2].skillAdvanceRank)
		{
			unlockSkillRoot.SetActive(true);
			RetinueSkillConfigManager.RetinuePassiveSkillConfig skillConfig = RetinueSkillConfigManager.GetRetinuePassiveSkill(config.retinuePassiveSkill[2].SkillID);
			unlockSkillIcon.spriteName = skillConfig.icon;
			unlockSkillNameLabel.text = skillConfig.name + "II";
			unlockSkillDescriptionLabel.text = skillConfig.description.Replace("|", skillConfig.advancedValue.ToString());
			skillUnlockTitle.SetActive(false);
			skillUpgradeTitle.SetActive(true);
		}
		else
		{
			// No threshold equals the new rank, so nothing is unlocked at this step.
			unlockSkillRoot.SetActive(false);
		}
	}

	/// <summary>
	/// Ignored while the reveal animation is still playing; after that it returns to the previous
	/// UI state.
	/// </summary>
	public void OnConfirmBtnClicked()
	{
		if (inAnimation)
			return;

		UIMain.Instance.ReturnToLastUIState();
	}

	public void OnAnimationFinished()
	{
		inAnimation = false;
	}
}
