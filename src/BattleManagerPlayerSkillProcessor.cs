/*
 * Resolves a retinue's active skill in PVE. ProcessPVESkill loads the skill config and reads three
 * enemy skill flags once. It then applies each effect the config enables, in fixed order:
 * percent-of-HP damage, stun, self-sacrifice, scaled damage, shield, self buffs, cooldown
 * speed-up, dispel and skill break. GetBaseValue turns a config's based-on code into the stat that
 * damage and shield values scale from. That stat comes from the player's battle info, the shield
 * buff, or a retinue's bonus stats.
 */
using UnityEngine;

public static class BattleManagerPlayerSkillProcessor
{
	/// <summary>
	/// Codes 0 to 10 and 20 read battle state, and 11 to 19 read this retinue's bonus stats. Codes
	/// of 100 or more name another retinue and a stat together. Any other code logs an error and
	/// gives 0.
	/// </summary>
	public static double GetBaseValue(int retinueID, int baseOnValue)
	{
		if (baseOnValue == 0)
		{
			return 0.0;
		}
		if (baseOnValue == 1)
		{
			return BattleManager.Instance.playerBattleInfo.HP;
		}
		if (baseOnValue == 2)
		{
			return BattleManager.Instance.playerBattleInfo.damageAttack;
		}
		if (baseOnValue == 3)
		{
			return BattleManager.Instance.playerBattleInfo.damageReduction;
		}
		if (baseOnValue == 4)
		{
			return BattleManager.Instance.playerBattleInfo.criticalRate;
		}
		if (baseOnValue == 5)
		{
			return BattleManager.Instance.playerBattleInfo.criticalDamage;
		}
		if (baseOnValue == 6)
		{
			return BattleManager.Instance.playerBattleInfo.parryRate;
		}
		if (baseOnValue == 7)
		{
			return BattleManager.Instance.playerBattleInfo.parryDamage;
		}
		if (baseOnValue == 8)
		{
			return BattleManager.Instance.playerBattleInfo.dps;
		}
		if (baseOnValue == 9)
		{
			return BattleManager.Instance.playerBattleInfo.hpps;
		}
		if (baseOnValue == 10)
		{
			// Code 10 is the HP already lost: full HP minus current HP.
			return BattleManager.Instance.playerBattleInfo.HP - BattleManager.Instance.playerBattleInfo.recentHP;
		}
		if (baseOnValue == 20)
		{
			return BuffManager.Instance.GetPlayerShieldValue();
		}
		if (baseOnValue >= 11 && baseOnValue <= 19)
		{
			C_Retinue retinue = GameData.Instance.playerInfo.GetRetinue(retinueID);
			// The bonus info is computed once and shared by all nine stat codes below.
			BonusBattleInfo bonusBattleInfo = GameData.Instance.playerInfo.CalculateSingleRetinueBattleInfoWithAllBonus(retinue);
			if (baseOnValue == 11)
			{
				return bonusBattleInfo.HPBonus;
			}
			if (baseOnValue == 12)
			{
				return bonusBattleInfo.damageBonus;
			}
			if (baseOnValue == 13)
			{
				return bonusBattleInfo.damageReductionBonus;
			}
			if (baseOnValue == 14)
			{
				return bonusBattleInfo.criticalRateBonus;
			}
			if (baseOnValue == 15)
			{
				return bonusBattleInfo.CriticalDamageBonus;
			}
			if (baseOnValue == 16)
			{
				return bonusBattleInfo.parryRateBonus;
			}
			if (baseOnValue == 17)
			{
				return bonusBattleInfo.parryDamageBonus;
			}
			if (baseOnValue == 18)
			{
				return bonusBattleInfo.dpsBonus;
			}
			if (baseOnValue == 19)
			{
				return bonusBattleInfo.hppsBonus;
			}
		}
		else if (baseOnValue >= 100)
		{
			// Decodes retinueID * 100 + stat code, e.g. 312 gives retinue 3 and code 12
			// (damageBonus). Only stat codes 11 to 19 are handled here, so 305 falls through to
			// the error log and returns 0.
			int otherRetinueID = baseOnValue / 100;
			int otherBaseOnValue = baseOnValue - otherRetinueID * 100;
			C_Retinue retinue2 = GameData.Instance.playerInfo.GetRetinue(otherRetinueID);
			// A retinue slot with a negative ItemID yields 0 without computing bonuses.
			if (retinue2.ItemID < 0)
			{
				return 0.0;
			}
			BonusBattleInfo bonusBattleInfo2 = GameData.Instance.playerInfo.CalculateSingleRetinueBattleInfoWithAllBonus(retinue2);
			if (otherBaseOnValue == 11)
			{
				return bonusBattleInfo2.HPBonus;
			}
			if (otherBaseOnValue == 12)
			{
				return bonusBattleInfo2.damageBonus;
			}
			if (otherBaseOnValue == 13)
			{
				return bonusBattleInfo2.damageReductionBonus;
			}
			if (otherBaseOnValue == 14)
			{
				return bonusBattleInfo2.criticalRateBonus;
			}
			if (otherBaseOnValue == 15)
			{
				return bonusBattleInfo2.CriticalDamageBonus;
			}
			if (otherBaseOnValue == 16)
			{
				return bonusBattleInfo2.parryRateBonus;
			}
			if (otherBaseOnValue == 17)
			{
				return bonusBattleInfo2.parryDamageBonus;
			}
			if (otherBaseOnValue == 18)
			{
				return bonusBattleInfo2.dpsBonus;
			}
			if (otherBaseOnValue == 19)
			{
				return bonusBattleInfo2.hppsBonus;
			}
		}
		Debug.LogError("Unexpected baseOnValue = " + baseOnValue.ToString());
		return 0.0;
	}

	public static void ProcessPVESkill(int retinueID, int inputSkillID, bool isAdvance)
	{
		RetinueSkillConfigManager.RetinueActiveSkillConfig retinueActiveSkill = RetinueSkillConfigManager.GetRetinueActiveSkill(inputSkillID, isAdvance ? 2 : 1);
		// These three flags are read once and reused by every effect below. 10007 quarters damage
		// and halves stun, 10005 zeroes damage and stun, and 10012 zeroes only stun.
		bool enemyResistsSkill = (BattleManager.Instance.enemyBattleInfo as EnemyBattleInfo).skillIDList.Contains(10007);
		bool enemyImmuneToSkill = (BattleManager.Instance.enemyBattleInfo as EnemyBattleInfo).skillIDList.Contains(10005);
		bool enemyImmuneToStun = (BattleManager.Instance.enemyBattleInfo as EnemyBattleInfo).skillIDList.Contains(10012);
		if (retinueActiveSkill.gravityTypeDMGPercentage > 0)
		{
			// The HP the percentage is taken from is capped at battlePower * 1,000,000. An enemy
			// HP above the cap is logged, and the cap is used in its place.
			double ceiling = GameData.Instance.playerInfo.battlePower * 100.0 * 10000.0;
			if (ceiling < BattleManager.Instance.enemyBattleInfo.recentHP)
			{
				Debug.LogError("ceiling < BattleManager.Instance.enemyBattleInfo.recentHP");
				Debug.LogError("ceiling = " + HelperTools.TranslateDoubleToGString(ceiling));
				Debug.LogError("BattleManager.Instance.enemyBattleInfo.recentHP = " + HelperTools.TranslateDoubleToGString(BattleManager.Instance.enemyBattleInfo.recentHP));
			}
			double cappedEnemyHP = System.Math.Min(BattleManager.Instance.enemyBattleInfo.recentHP, ceiling);
			// E.g. 500 HP at 10% gives 50, or 12.5 when resisted; immunity is applied last, so it
			// overrides resistance.
			double gravityDamage = cappedEnemyHP * (double)retinueActiveSkill.gravityTypeDMGPercentage / 100.0;
			if (enemyResistsSkill)
			{
				gravityDamage /= 4.0;
			}
			if (enemyImmuneToSkill)
			{
				gravityDamage = 0.0;
			}
			// While the floating shield is active, the percent-HP damage is computed but not
			// dealt, and the enemy is not put in the hit state.
			if (!BattleManager.Instance.theBattleAreaManager.GetFloatingShieldIsActivated())
			{
				BattleLogic.DealDamageToTarget(BattleManager.Instance.enemyBattleInfo, gravityDamage);
				BattleManager.Instance.theEnemyController.SetEnemyState(EnemyState.Hit);
			}
		}
		if (retinueActiveSkill.stunTime > 0f)
		{
			// The config stores milliseconds, so 3000 becomes 3 seconds, or 1.5 when resisted.
			// Stun is still called, with 0, when either immunity applies.
			float stunTime = retinueActiveSkill.stunTime / 1000f;
			if (enemyImmuneToSkill)
			{
				stunTime = 0f;
			}
			if (enemyResistsSkill)
			{
				stunTime /= 2f;
			}
			if (enemyImmuneToStun)
			{
				stunTime = 0f;
			}
			BattleManager.Instance.theBossHUD.Stun(stunTime);
		}
		if (retinueActiveSkill.sacrifiMultiplier > 0f)
		{
			// Costs the player their current HP times the multiplier, e.g. 0.2 of 1000 HP is 200.
			BattleManager.Instance.DealSarcrificeDMGToPlayer(BattleManager.Instance.playerBattleInfo.recentHP * (double)retinueActiveSkill.sacrifiMultiplier);
		}
		if (retinueActiveSkill.damageMultiplier > 0f)
		{
			double baseValue = GetBaseValue(retinueID, retinueActiveSkill.damageBasedOn);
			float enemyTypeBasedDMGBonus = BattleManager.Instance.GetEnemyTypeBasedDMGBonus();
			// E.g. multiplier 2, base value 1000 and an enemy-type bonus of 50 give 2 * 1000 * 1.5
			// = 3000, or 750 when resisted.
			double skillDamage = (double)retinueActiveSkill.damageMultiplier * baseValue * (double)(1f + enemyTypeBasedDMGBonus / 100f);
			if (enemyResistsSkill)
			{
				skillDamage /= 4.0;
			}
			if (enemyImmuneToSkill)
			{
				skillDamage = 0.0;
			}
			BattleManager.Instance.DealDMGToEnemy(skillDamage);
			BattleManager.Instance.theEnemyController.SetEnemyState(EnemyState.Hit);
			// The popup follows the same priority as the damage: immunity first, then resistance,
			// otherwise the normal damage number.
			if (enemyImmuneToSkill)
			{
				BattleManager.Instance.theClickDamageEffectManager.PopUpASkillImmune();
			}
			else if (enemyResistsSkill)
			{
				BattleManager.Instance.theClickDamageEffectManager.PopUpASkillResist(skillDamage);
			}
			else
			{
				BattleManager.Instance.theClickDamageEffectManager.PopUpAClickDamage(skillDamage);
			}
		}
		if (retinueActiveSkill.shieldMultiplier > 0f)
		{
			// A shield needs a positive duration; otherwise the case is logged and no buff is
			// added.
			if (retinueActiveSkill.shieldTimeInMilliSecond > 0)
			{
				double baseValue2 = GetBaseValue(retinueID, retinueActiveSkill.shieldBaseOn);
				float shieldValueMultiplier = 1f + BattleManager.Instance.playerBattleInfo.shieldValuePercentageUp / 100f;
				// Buff 9001 carries the shield amount: multiplier * base value, scaled by the
				// player's shield bonus percent. E.g. 1.5 * 2000 * 1.1 = 3300, lasting the
				// configured milliseconds / 1000.
				BuffManager.Instance.AddBuff(9001, retinueActiveSkill.skillName, (float)retinueActiveSkill.shieldTimeInMilliSecond / 1000f, (double)retinueActiveSkill.shieldMultiplier * baseValue2 * (double)shieldValueMultiplier);
			}
			else
			{
				Debug.LogError("EpicFail shieldTimeInMilliSecond <= 0");
			}
		}
		for (int i = 0; i < retinueActiveSkill.selfBuffStructList.Count; i++)
		{
			RetinueSkillConfigManager.BuffStruct buffStruct = retinueActiveSkill.selfBuffStructList[i];
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(buffStruct.buffID);
			// Works on a fresh copy, so the config's own BonusBattleInfo is not the object passed
			// to Multiply.
			BonusBattleInfo bonusBattleInfo = new BonusBattleInfo();
			bonusBattleInfo.CopyFrom(buffConfig.buffBonusBattleInfo);
			// Buffs with a trigger register a trigger carrying this retinue's ID. The three listed
			// IDs take the raw buffValue. Every other buff adds the config's bonus stats scaled by
			// buffValue.
			if (buffConfig.activatedTriggerID > 0)
			{
				BuffManager.Instance.AddTriggerBuff(buffConfig.buffID, buffConfig.buffName, buffStruct.buffDurationInSecond, buffConfig.activatedTriggerID, retinueID);
			}
			else if (buffConfig.buffID == 20004 || buffConfig.buffID == 22021 || buffConfig.buffID == 22022)
			{
				BuffManager.Instance.AddBuff(buffConfig.buffID, buffConfig.buffName, buffStruct.buffDurationInSecond, buffStruct.buffValue);
			}
			else
			{
				BuffManager.Instance.AddBuff(buffConfig.buffID, buffConfig.buffName, buffStruct.buffDurationInSecond, BonusBattleInfo.Multiply(bonusBattleInfo, buffStruct.buffValue));
			}
		}
		for (int j = 0; j < retinueActiveSkill.enemyDebuffStructList.Count; j++)
		{
			RetinueSkillConfigManager.BuffStruct buffStruct2 = retinueActiveSkill.enemyDebuffStructList[j];
			Debug.LogError("EnemyDebuff Not Implemented");
		}
		if (retinueActiveSkill.fastCoolDownTimeInMilliSecond > 0)
		{
			BattleManager.Instance.playerBattleInfo.FastCoolDown(retinueActiveSkill.fastCoolDownTarget, retinueActiveSkill.fastCoolDownTimeInMilliSecond);
		}
		if (retinueActiveSkill.dispel)
		{
			AttributeChangeManager.PopUpStringLabel(LSCManager.GetLS(LSInfo.绿驱散), BattleManager.Instance.thePlayerHUD.theBuffDebuffDisplayPanel.debuffDispelStringDisplayParentRoot);
			// Dispel shows its label first, then clears every debuff.
			BuffManager.Instance.ClearAllDebuff();
		}
		if (retinueActiveSkill.breakEnemySkill)
		{
			Debug.LogWarning("retinueASkillConfig.breakEnemySkill");
			// Breaking ends an avoid-attack area by returning to normal, or completes an
			// interruption. In any other area only the enemy state changes, and the enemy is set
			// idle in all cases.
			if (BattleManager.Instance.theBattleAreaManager.recentBattleAreaType == BattleAreaType.AvoidAttack)
			{
				AttributeChangeManager.PopUpStringLabel(LSCManager.GetLS(LSInfo.打断), null);
				BattleManager.Instance.ChangeBattleAreaType(BattleAreaType.Normal);
			}
			else if (BattleManager.Instance.theBattleAreaManager.recentBattleAreaType == BattleAreaType.Interruption)
			{
				AttributeChangeManager.PopUpStringLabel(LSCManager.GetLS(LSInfo.打断), null);
				BattleManager.Instance.InterruptionSuccess();
			}
			BattleManager.Instance.theEnemyController.SetEnemyState(EnemyState.Idle);
		}
	}
}
