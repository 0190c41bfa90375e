using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle arithmetic: the scale of each stat, the bonuses that equipment, retinues, talents,
/// rules and the realm add to the player, the hit and skill damage with its critical and parry
/// rolls, and the damage and healing dealt to a battle info.
/// </summary>
public class BattleLogic
{
	private static BattleLogic instance;

	public static BattleLogic Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new BattleLogic();
			}
			return instance;
		}
	}

	#region StatScale

	// One point of an attribute (a config value, a battle power point) is worth this much of the
	// stat itself. A stat equal to its multiplier adds 1 to battle power.
	public float HPMultiplier = 10f;
	public float damageMultiplier = 1f;
	public float damageReduction = 0.5f;
	public float playerDamageMultiplier = 0.5f;   //战斗力计算时的伤害减免的单位，与damageReduction相同
	public float criticalLevel = 1f;
	public float criticalDamage = 1f;
	public float parryLevel = 1f;
	public float parryDamage = 1f;
	public float dpsMultiplier = 0.5f;
	public float hppsMultiplier = 0.1f;

	// Caps of the critical and parry chances, as the equipment screen shows them.
	public const double maxCriticalChance = 0.95d;
	public const double maxParryChance = 0.75d;

	// What is left of a hit at least, however much of it the defender blocks.
	public const double minDamageFraction = 0.05d;

	#endregion

	#region Rolls

	/// <summary>
	/// The attacker's critical chance against the defender: 1.05 to the power log2(critical /
	/// parry + 1), less 1, so equal values give 5%; plus a player's extraCriticalRate in percent;
	/// kept within 0 to 95%.
	/// </summary>
	public static double GetCriticalChance(BaseBattleInfo attacker, BaseBattleInfo defender)
	{
		double chance = RatingCurve(attacker.criticalRate, defender.parryRate);
		if (attacker is PlayerBattleInfo)
		{
			chance += (attacker as PlayerBattleInfo).extraCriticalRate / 100d;
		}
		return System.Math.Min(System.Math.Max(chance, 0d), maxCriticalChance);
	}

	/// <summary>
	/// The defender's chance to parry the attacker: the same curve over parry / critical, plus a
	/// player's extraParryRate in percent, kept within 0 to 75%.
	/// </summary>
	public static double GetParryChance(BaseBattleInfo attacker, BaseBattleInfo defender)
	{
		double chance = RatingCurve(defender.parryRate, attacker.criticalRate);
		if (defender is PlayerBattleInfo)
		{
			chance += (defender as PlayerBattleInfo).extraParryRate / 100d;
		}
		return System.Math.Min(System.Math.Max(chance, 0d), maxParryChance);
	}

	/// <summary>
	/// Rates are floored at 1 as ApplyFinalTuning floors them, so a blank battle info gives no
	/// division by zero.
	/// </summary>
	static double RatingCurve(double ownRate, double opposingRate)
	{
		double ratio = System.Math.Max(ownRate, 0d) / System.Math.Max(opposingRate, 1d);
		return System.Math.Pow(1.05d, System.Math.Log(ratio + 1d, 2d)) - 1d;
	}

	/// <summary>
	/// One roll of each: a critical hit can't be parried.
	/// </summary>
	static void Roll(BaseBattleInfo attacker, BaseBattleInfo defender, out bool isCritical, out bool isParry)
	{
		isCritical = Random.value < GetCriticalChance(attacker, defender);
		isParry = false;
		if (isCritical == false)
		{
			isParry = Random.value < GetParryChance(attacker, defender);
		}
	}

	/// <summary>
	/// A critical hit does the attacker's criticalDamage (for the player it already holds the
	/// attack, see AddCriticalDMGToClickDMG), a plain hit its damageAttack; a parry takes off the
	/// defender's parryDamage, then the defender's damageReduction comes off; at least
	/// minDamageFraction of the hit stays.
	/// </summary>
	public static double MitigateHit(double rawDamage, BaseBattleInfo defender, bool isParry)
	{
		double damage = rawDamage;
		if (isParry)
		{
			damage -= defender.parryDamage;
		}
		damage -= defender.damageReduction;
		return System.Math.Max(damage, rawDamage * minDamageFraction);
	}

	#endregion

	#region Damage

	/// <summary>
	/// A tap of the attacker on the target: rolls critical and parry, scales by extraDMGMultiplier
	/// (buffs, enemy type) and deals the result to the target. On a goblin a tap earns the gold of
	/// GameData.goblinClickGoldNum instead, twice on a critical.
	/// </summary>
	public static double CalculateClickDamage(BaseBattleInfo attacker, BaseBattleInfo target, out bool isCritical, out bool isParry, float extraDMGMultiplier)
	{
		Roll(attacker, target, out isCritical, out isParry);

		double damage;
		if (target.isGoblin)
		{
			isParry = false;
			damage = GameData.Instance.goblinClickGoldNum * (isCritical ? 2d : 1d);
		}
		else
		{
			double rawDamage = isCritical ? attacker.criticalDamage : attacker.damageAttack;
			damage = MitigateHit(rawDamage, target, isParry) * extraDMGMultiplier;
		}

		DealDamageToTarget(target, damage);
		return damage;
	}

	/// <summary>
	/// The damage of a monster skill: the attack (or the critical damage) times the skill's
	/// damageMultiplier, mitigated like a hit. Charged (avoidable) and over-time skills pass
	/// noCriticalAndParry: they don't roll, the dodge or the interruption decides them instead.
	/// The damage is not dealt here; the caller deals it when the skill lands.
	/// </summary>
	public double CalculateSkillDamage(BaseBattleInfo attacker, BaseBattleInfo defender, MosASkillConfigManager.MonsterActiveSkillConfig skill, out bool isCritical, out bool isParry, bool noCriticalAndParry = false)
	{
		isCritical = false;
		isParry = false;
		if (skill.damageMultiplier <= 0)
		{
			return 0d;
		}
		if (noCriticalAndParry == false)
		{
			Roll(attacker, defender, out isCritical, out isParry);
		}
		double rawDamage = (isCritical ? attacker.criticalDamage : attacker.damageAttack) * skill.damageMultiplier;
		return MitigateHit(rawDamage, defender, isParry);
	}

	/// <summary>
	/// The attacker's damage per second less the defender's damageReduction, which soaks each
	/// second of it as it soaks each hit; it can be negative. (The defender's own regeneration is
	/// added to it apart, by BattleManager.)
	/// </summary>
	public double CalculateDPS(BaseBattleInfo attacker, BaseBattleInfo defender)
	{
		return attacker.dps - defender.damageReduction;
	}

	/// <summary>
	/// Every target counts the damage it took in accumulatedDamage (the score of sandbag, ladder,
	/// goblin and survivor battles); a mortal target also loses it from recentHP. recentHP is not
	/// clamped here: the callers clamp it and check death.
	/// </summary>
	public static double DealDamageToTarget(BaseBattleInfo target, double damage)
	{
		target.accumulatedDamage += damage;
		if (target.isImmortal == false && target.isGoblin == false)
		{
			target.recentHP -= damage;
		}
		return damage;
	}

	/// <summary>
	/// Heals up to the full HP.
	/// </summary>
	public static void HealTarget(BaseBattleInfo target, double value)
	{
		target.recentHP = System.Math.Min(target.HP, target.recentHP + value);
	}

	/// <summary>
	/// Gold of one tap in the goblin's treasury: the player's attack in attribute points (the
	/// attack over damageMultiplier), raised by the gold drop bonus in percent; at least 1.
	/// </summary>
	public double CalculateGoblinBattleClickGoldAmount(C_PlayerInfo playerInfo)
	{
		PlayerBattleInfo playerBattleInfo = playerInfo.playerBattleInfo as PlayerBattleInfo;
		if (playerBattleInfo == null)
		{
			return 1d;
		}
		double gold = playerBattleInfo.damageAttack / damageMultiplier * (1d + playerBattleInfo.goldDropRateUp / 100d);
		return System.Math.Max(System.Math.Floor(gold), 1d);
	}

	/// <summary>
	/// The colour tag of a monster name by the rarity of its prefix: plain white, rare blue,
	/// above that gold, the colours the prefixed monsters glow in.
	/// </summary>
	public string GetColorCodeForPrefixRarity(int prefixRarity)
	{
		if (prefixRarity <= 0)
		{
			return "[FFFFFF]";
		}
		else if (prefixRarity == 1)
		{
			return "[0082FF]";
		}
		return "[FFFF96]";
	}

	#endregion

	#region Equipment

	/// <summary>
	/// One weapon: each config attribute plus its alchemy points, times LV squared (stats grow with
	/// the square of the level, as the player's and the monsters' do) and the rank and raise
	/// multipliers, added as attribute points; the inlaid gems' ability as it is; the enchantments
	/// as percentages.
	/// </summary>
	public static BonusBattleInfo CalculateSingleEquipmentBonus(C_Weapon weapon)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(weapon.ItemID);
		double factor = (double)weapon.LV * weapon.LV
			* EquipmentConfigManger.GetEquipmentRankConfig(weapon.rank).attributeMultiplier
			* EquipmentConfigManger.GetEquipmentRaiseConfig(weapon.raise).attributeMultiplier;

		C_AlchemyAttribute alchemy = weapon.alchemyAttribute;
		AddScaled(bonus, 1, config.HP + alchemy.HP, factor);
		AddScaled(bonus, 2, config.damage + alchemy.damageATK, factor);
		AddScaled(bonus, 3, config.damageReduction + alchemy.damageReduction, factor);
		AddScaled(bonus, 4, config.criticalRate + alchemy.criticalRate, factor);
		AddScaled(bonus, 5, config.criticalDamage + alchemy.criticalDamage, factor);
		AddScaled(bonus, 6, config.parryRate + alchemy.parryRate, factor);
		AddScaled(bonus, 7, config.parryDamage + alchemy.parryDamage, factor);

		AddAbility(bonus, weapon.gemAbility);

		for (int i = 0; i < weapon.enchantInfoList.Count; i++)
		{
			bonus.Add(weapon.enchantInfoList[i].GetBonusBattleInfo());
		}
		return bonus;
	}

	/// <summary>
	/// Every equipped weapon, the set bonus of each set partner that is equipped too (marking the
	/// set info triggered), then the account's equipment resonance, star mark and shine levels
	/// raise the flat total.
	/// </summary>
	public static BonusBattleInfo CalculateEquipmentBonus(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		List<C_Weapon> equipped = playerInfo.equippedWeaponList;
		if (equipped == null)
		{
			return bonus;
		}
		for (int i = 0; i < equipped.Count; i++)
		{
			bonus.Add(CalculateSingleEquipmentBonus(equipped[i]));
			for (int j = 0; j < equipped[i].setInfoList.Count; j++)
			{
				EquipmentConfigManger.EquipmentSetInfo setInfo = equipped[i].setInfoList[j];
				setInfo.isTriggered = false;
				for (int k = 0; k < equipped.Count; k++)
				{
					if (equipped[k].ItemID == setInfo.targetEquipmentID)
					{
						setInfo.isTriggered = true;
					}
				}
				if (setInfo.isTriggered)
				{
					bonus.Add(setInfo.bonusBattleInfo);
				}
			}
		}

		if (StarMarkAndResonanceConfigManager.equipmentResonanceConfigDic.Count > 0)
		{
			bonus.ApplyPercentageUpOnBonus(StarMarkAndResonanceConfigManager.GetEquipmentResonanceConfig(playerInfo.equipmentResonanceLevel).attributePercentageUp);
		}
		if (StarMarkAndResonanceConfigManager.equipmentStarMarkConfigDic.Count > 0)
		{
			bonus.ApplyPercentageUpOnBonus(StarMarkAndResonanceConfigManager.GetEquipmentStarConfig(playerInfo.equipmentStarMarkLevel).attributePercentageUp);
		}
		bonus.ApplyPercentageUpOnBonus(EquipmentConfigManger.GetEquipmentShinningConfig(playerInfo.equipmentShineLevel).attributeValueUp);
		return bonus;
	}

	/// <summary>
	/// The mystery stones inlaid in the equipped weapons: the stone item's bonus times the stone's
	/// level.
	/// </summary>
	public static BonusBattleInfo CalculateEquipmentMysteryStoneBonus(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		if (playerInfo.equippedWeaponList == null || playerInfo.mysteryStoneInfoList == null)
		{
			return bonus;
		}
		for (int i = 0; i < playerInfo.equippedWeaponList.Count; i++)
		{
			AddMysteryStone(bonus, playerInfo, playerInfo.equippedWeaponList[i].mysteryStoneID1);
			AddMysteryStone(bonus, playerInfo, playerInfo.equippedWeaponList[i].mysteryStoneID2);
		}
		return bonus;
	}

	static void AddMysteryStone(BonusBattleInfo bonus, C_PlayerInfo playerInfo, int mysteryStoneID)
	{
		if (mysteryStoneID <= 0)
		{
			return;
		}
		for (int i = 0; i < playerInfo.mysteryStoneInfoList.Count; i++)
		{
			C_MysteryStoneInfo stone = playerInfo.mysteryStoneInfoList[i];
			if (stone.id == mysteryStoneID)
			{
				bonus.Add(BonusBattleInfo.Multiply(ItemConfigManager.GetItemConfig(stone.stoneID).itemBonusBattleInfo, stone.level));
				return;
			}
		}
	}

	#endregion

	#region Retinue

	/// <summary>
	/// One retinue: its config HP, dps and regeneration multipliers times LV squared and the rank
	/// and raise multipliers, added as attribute points, and its runes' ability as it is.
	/// </summary>
	public static BonusBattleInfo CalculateSingleRetinueBonus(C_Retinue retinue)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinue.ItemID);
		double factor = (double)retinue.LV * retinue.LV
			* RetinueConfigManger.GetRetinueRankConfig(retinue.rank).attributeMultiplier
			* RetinueConfigManger.GetRetinueRaiseConfig(retinue.raise).attributeMultiplier;

		AddScaled(bonus, 1, config.hpMultiplier, factor);
		AddScaled(bonus, 8, config.dpsMultiplier, factor);
		AddScaled(bonus, 9, config.hpsMultiplier, factor);

		AddAbility(bonus, retinue.runeAbility);
		return bonus;
	}

	/// <summary>
	/// One retinue as it fights for the player: its own bonus, the set bonus of each set partner in
	/// the formation too (marking the set info triggered), then the account's retinue resonance,
	/// star mark and shine levels raise the flat part.
	/// </summary>
	public static BonusBattleInfo CalculateRetinueBonusForSingleRetinue(C_PlayerInfo playerInfo, C_Retinue retinue)
	{
		BonusBattleInfo bonus = CalculateSingleRetinueBonus(retinue);
		for (int j = 0; j < retinue.retinueSetInfoList.Count; j++)
		{
			RetinueConfigManger.RetinueSetInfo setInfo = retinue.retinueSetInfoList[j];
			setInfo.isTriggered = false;
			for (int k = 0; k < playerInfo.retinueList.Count; k++)
			{
				if (playerInfo.retinueList[k].ItemID == setInfo.targetRetinueID && playerInfo.retinueList[k].relatedFormationID >= 0)
				{
					setInfo.isTriggered = true;
				}
			}
			if (setInfo.isTriggered)
			{
				bonus.Add(setInfo.bonusBattleInfo);
			}
		}

		if (StarMarkAndResonanceConfigManager.retinueResonanceConfigDic.Count > 0)
		{
			bonus.ApplyPercentageUpOnBonus(StarMarkAndResonanceConfigManager.GetRetinueResonanceConfig(playerInfo.retinueResonanceLevel).attributePercentageUp);
		}
		if (StarMarkAndResonanceConfigManager.retinueStarMarkConfigDic.Count > 0)
		{
			bonus.ApplyPercentageUpOnBonus(StarMarkAndResonanceConfigManager.GetRetinueStarMarkConfig(playerInfo.retinueStarMarkLevel).attributePercentageUp);
		}
		bonus.ApplyPercentageUpOnBonus(RetinueConfigManger.GetRetinueShinConfig(playerInfo.retinueShineLevel).attributeValueUp);
		return bonus;
	}

	/// <summary>
	/// Every retinue placed in the formation (relatedFormationID 0 or more).
	/// </summary>
	public static BonusBattleInfo CalculateRetinueBonus(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		for (int i = 0; i < playerInfo.retinueList.Count; i++)
		{
			if (playerInfo.retinueList[i].relatedFormationID >= 0)
			{
				bonus.Add(CalculateRetinueBonusForSingleRetinue(playerInfo, playerInfo.retinueList[i]));
			}
		}
		return bonus;
	}

	#endregion

	#region TalentRuleRealm

	/// <summary>
	/// The talents of the active talent tab. A talent's value is primaryAttibutes + (level - 1) *
	/// attributeGrowth percent (as the talent screen shows it), on the attribute its ID ends in
	/// (ID % 100, the attribute codes of AddAttributePercentageUP; the reset cost talents 20059 and
	/// 21059 end in 59 and are the talent screen's own).
	/// </summary>
	public static BonusBattleInfo CalculateTalentBonus(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		for (int i = 0; i < playerInfo.talentSystemList.Count; i++)
		{
			if (playerInfo.talentSystemList[i].isEnabled)
			{
				List<C_TalentSkill> talentSkillList = playerInfo.talentSystemList[i].talentSkillList;
				for (int j = 0; j < talentSkillList.Count; j++)
				{
					AddTalent(bonus, talentSkillList[j].ID, talentSkillList[j].level);
				}
				break;
			}
		}
		return bonus;
	}

	/// <summary>
	/// The talents the rules grant (each rule's owned talents), at level 1.
	/// </summary>
	public static BonusBattleInfo CalculateTalentBonus2(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		if (playerInfo.rulesInfo == null)
		{
			return bonus;
		}
		for (int i = 0; i < playerInfo.rulesInfo.singleRuleInfoList.Count; i++)
		{
			List<int> owned = playerInfo.rulesInfo.singleRuleInfoList[i].ownedTalentedIdList;
			for (int j = 0; j < owned.Count; j++)
			{
				AddTalent(bonus, owned[j], 1);
			}
		}
		return bonus;
	}

	/// <summary>
	/// Steps 3 to 5 of CalculateBattleInfo pass the stats built so far. No talent config row or
	/// screen names a talent that depends on them, so they add nothing.
	/// </summary>
	public static BonusBattleInfo CalculateTalentBonus3(C_PlayerInfo playerInfo, PlayerBattleInfo playerBattleInfo)
	{
		return new BonusBattleInfo();
	}

	public static BonusBattleInfo CalculateTalentBonus4(C_PlayerInfo playerInfo, PlayerBattleInfo playerBattleInfo)
	{
		return new BonusBattleInfo();
	}

	public static BonusBattleInfo CalculateTalentBonus5(C_PlayerInfo playerInfo, PlayerBattleInfo playerBattleInfo)
	{
		return new BonusBattleInfo();
	}

	static void AddTalent(BonusBattleInfo bonus, int talentID, int level)
	{
		TalentConfigManger.TalentConfig config = TalentConfigManger.GetTalentConfig(talentID);
		if (config.ID < 0)
		{
			return;
		}
		int attributeType = talentID % 100;
		if (attributeType >= 1 && attributeType <= 21)
		{
			bonus.AddAttributePercentageUP(attributeType, config.primaryAttibutes + (level - 1) * config.attributeGrowth);
		}
	}

	/// <summary>
	/// Each rule raises its attribute (the rule ID is the attribute code) by x(1 + effectValue) of
	/// its level, as the rule screen shows it.
	/// </summary>
	public static BonusBattleInfo CalculateRuleBattleInfo(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		if (playerInfo.rulesInfo == null)
		{
			return bonus;
		}
		for (int i = 0; i < playerInfo.rulesInfo.singleRuleInfoList.Count; i++)
		{
			C_SingleRuleInfo rule = playerInfo.rulesInfo.singleRuleInfoList[i];
			RuleAndRealmConfigManager.RuleLevelConfig levelConfig = RuleAndRealmConfigManager.GetRuleLevelConfig(rule.level);
			if (levelConfig.level >= 0)
			{
				bonus.AddAttributePercentageUP(rule.rule, levelConfig.effectValue * 100f);
			}
		}
		return bonus;
	}

	/// <summary>
	/// The realm raises every attribute by x(1 + attributeValue), as the rule screen shows it.
	/// </summary>
	public static BonusBattleInfo CalculateRealmBattleInfo(C_PlayerInfo playerInfo)
	{
		BonusBattleInfo bonus = new BonusBattleInfo();
		if (playerInfo.rulesInfo == null)
		{
			return bonus;
		}
		RuleAndRealmConfigManager.RealmConfig realmConfig = RuleAndRealmConfigManager.GetRealmConfig(playerInfo.rulesInfo.realmLevel);
		if (realmConfig.realmLevel < 0)
		{
			return bonus;
		}
		for (int attributeType = 1; attributeType <= 9; attributeType++)
		{
			bonus.AddAttributePercentageUP(attributeType, realmConfig.attributeValue * 100f);
		}
		return bonus;
	}

	#endregion

	static void AddScaled(BonusBattleInfo bonus, int attributeType, double attributeValue, double factor)
	{
		if (attributeValue != 0)
		{
			bonus.Add(attributeType, attributeValue * factor);
		}
	}

	/// <summary>
	/// A gem or rune ability holds attribute points already; its special effect is a percentage.
	/// </summary>
	static void AddAbility(BonusBattleInfo bonus, C_WeaponAbility ability)
	{
		if (ability == null)
		{
			return;
		}
		AddScaled(bonus, 1, ability.Hp, 1d);
		AddScaled(bonus, 2, ability.damage, 1d);
		AddScaled(bonus, 3, ability.reduceDamage, 1d);
		AddScaled(bonus, 4, ability.criticalRate, 1d);
		AddScaled(bonus, 5, ability.criticalDamage, 1d);
		AddScaled(bonus, 6, ability.parryRate, 1d);
		AddScaled(bonus, 7, ability.parryDamage, 1d);
		AddScaled(bonus, 8, ability.dps, 1d);
		AddScaled(bonus, 9, ability.hpps, 1d);
		if (ability.specType > 0 && ability.specValue != 0)
		{
			bonus.AddAttributePercentageUP(ability.specType, ability.specValue);
		}
	}
}
