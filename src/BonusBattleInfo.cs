/*
 * Collects a character's stat bonuses in two families: flat amounts held as doubles and percentage
 * increases held as floats. It also renders them as colour-tagged localized text. Values come in
 * through Add(int,double), which scales a raw value by a BattleLogic.Instance factor, and through
 * AddAttributePercentageUP, which adds unscaled. The two Assemble methods parse 'type:value' lists
 * and feed those same two methods. Whole instances combine through Add, CopyFrom, Max, Min and
 * Multiply. A default instance also owns three one-level nested instances for conditional bonuses,
 * which Add merges recursively. The Get…String methods read the fields and either list every
 * positive entry or report only the first positive one in a fixed order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The public fields at the bottom are the whole state. Nothing is cached or derived lazily, so
/// every method reads or writes those fields directly, and outside code may change them between
/// calls.
/// </summary>
public class BonusBattleInfo
{
	/// <summary>
	/// A default instance carries three nested conditional-bonus sets. Each nested set is built
	/// with skipExtraBonusBattleInfo set to true, so the nesting stops after one level instead of
	/// recursing without end. The float fields are not assigned here and start at the runtime
	/// default of zero.
	/// </summary>
	public BonusBattleInfo()
	{
		this.HPBonus = 0.0;
		this.damageBonus = 0.0;
		this.damageReductionBonus = 0.0;
		this.dpsBonus = 0.0;
		this.hppsBonus = 0.0;
		this.criticalRateBonus = 0.0;
		this.CriticalDamageBonus = 0.0;
		this.parryRateBonus = 0.0;
		this.parryDamageBonus = 0.0;
		this.battlePower = 0.0;
		// These three nested sets have null conditional fields of their own, which is what ends
		// the recursion in Add.
		this.bonusBattleInfoWhenHPFull = new BonusBattleInfo(true);
		this.bonusBattleInfoWhenHasDebuff = new BonusBattleInfo(true);
		this.bonusBattleInfoWhenUnder50Percent = new BonusBattleInfo(true);
	}

	/// <summary>
	/// Passing true leaves the three conditional fields null. Such an instance is a leaf of the
	/// one-level nesting.
	/// </summary>
	public BonusBattleInfo(bool skipExtraBonusBattleInfo)
	{
		this.HPBonus = 0.0;
		this.damageBonus = 0.0;
		this.damageReductionBonus = 0.0;
		this.dpsBonus = 0.0;
		this.hppsBonus = 0.0;
		this.criticalRateBonus = 0.0;
		this.CriticalDamageBonus = 0.0;
		this.parryRateBonus = 0.0;
		this.parryDamageBonus = 0.0;
		this.battlePower = 0.0;
		// With false the instance gets its own nested sets, exactly as the parameterless
		// constructor builds them.
		if (!skipExtraBonusBattleInfo)
		{
			this.bonusBattleInfoWhenHPFull = new BonusBattleInfo(true);
			this.bonusBattleInfoWhenHasDebuff = new BonusBattleInfo(true);
			this.bonusBattleInfoWhenUnder50Percent = new BonusBattleInfo(true);
		}
		else
		{
			// When Add finds a null conditional field on either side, it skips that merge instead
			// of failing.
			this.bonusBattleInfoWhenHPFull = null;
			this.bonusBattleInfoWhenHasDebuff = null;
			this.bonusBattleInfoWhenUnder50Percent = null;
		}
	}

	/// <summary>
	/// Overwrites the nine flat bonuses, the fourteen general percentage fields and battlePower
	/// with the source's values. The situational fields (damage against zako, elite, boss and so
	/// on, extra rates, cooldown, shield) and the three conditional sets keep whatever this
	/// instance already held. Multiply relies on this copy before it scales.
	/// </summary>
	public void CopyFrom(BonusBattleInfo targetBattleInfo)
	{
		this.HPBonus = targetBattleInfo.HPBonus;
		this.damageBonus = targetBattleInfo.damageBonus;
		this.damageReductionBonus = targetBattleInfo.damageReductionBonus;
		this.dpsBonus = targetBattleInfo.dpsBonus;
		this.hppsBonus = targetBattleInfo.hppsBonus;
		this.criticalRateBonus = targetBattleInfo.criticalRateBonus;
		this.CriticalDamageBonus = targetBattleInfo.CriticalDamageBonus;
		this.parryRateBonus = targetBattleInfo.parryRateBonus;
		this.parryDamageBonus = targetBattleInfo.parryDamageBonus;
		this.HPPercentageUp = targetBattleInfo.HPPercentageUp;
		this.damagePercentageUp = targetBattleInfo.damagePercentageUp;
		this.damageReducePercentageUp = targetBattleInfo.damageReducePercentageUp;
		this.criticalRatePercentageUp = targetBattleInfo.criticalRatePercentageUp;
		this.criticalDamagePercentageUp = targetBattleInfo.criticalDamagePercentageUp;
		this.parryRatePercentageUp = targetBattleInfo.parryRatePercentageUp;
		this.parryDamagePercentageUp = targetBattleInfo.parryDamagePercentageUp;
		this.dpsPercentageUp = targetBattleInfo.dpsPercentageUp;
		this.hppsPercentageUp = targetBattleInfo.hppsPercentageUp;
		this.goldDropRateUp = targetBattleInfo.goldDropRateUp;
		this.expDropRateUp = targetBattleInfo.expDropRateUp;
		this.MFUp = targetBattleInfo.MFUp;
		this.exploreUp = targetBattleInfo.exploreUp;
		this.talentUp = targetBattleInfo.talentUp;
		this.battlePower = targetBattleInfo.battlePower;
	}

	/// <summary>
	/// Loads only the flat bonuses and battlePower from a BaseBattleInfo, mapping its base stat
	/// names onto the bonus fields (HP to HPBonus, damageAttack to damageBonus, damageReduction to
	/// damageReductionBonus and so on). Every percentage and situational field keeps its current
	/// value.
	/// </summary>
	public void CopyFrom(BaseBattleInfo targetBattleInfo)
	{
		this.HPBonus = targetBattleInfo.HP;
		this.damageBonus = targetBattleInfo.damageAttack;
		this.damageReductionBonus = targetBattleInfo.damageReduction;
		this.dpsBonus = targetBattleInfo.dps;
		this.hppsBonus = targetBattleInfo.hpps;
		this.criticalRateBonus = targetBattleInfo.criticalRate;
		this.CriticalDamageBonus = targetBattleInfo.criticalDamage;
		this.parryRateBonus = targetBattleInfo.parryRate;
		this.parryDamageBonus = targetBattleInfo.parryDamage;
		// battlePower is taken from the base info as well, so later Add(int,double) calls build on
		// top of the base rating.
		this.battlePower = targetBattleInfo.battlePower;
	}

	/// <summary>
	/// Reports a net gain by summing the nine combat percentage fields and testing whether the sum
	/// is above zero. Mixed signs cancel: damagePercentageUp 10 with dpsPercentageUp -15 sums to -5
	/// and counts as a debuff, not a buff. The drop, explore, talent and situational fields are not
	/// part of the sum.
	/// </summary>
	public bool isBuff()
	{
		float num = this.HPPercentageUp + this.damagePercentageUp + this.damageReducePercentageUp + this.criticalRatePercentageUp + this.criticalDamagePercentageUp + this.parryRatePercentageUp + this.parryDamagePercentageUp + this.dpsPercentageUp + this.hppsPercentageUp;
		return num > 0f;
	}

	/// <summary>
	/// Mirror of isBuff over the same nine fields. A sum of exactly zero, for example +10 and -10,
	/// makes both isBuff and isDebuff return false.
	/// </summary>
	public bool isDebuff()
	{
		float num = this.HPPercentageUp + this.damagePercentageUp + this.damageReducePercentageUp + this.criticalRatePercentageUp + this.criticalDamagePercentageUp + this.parryRatePercentageUp + this.parryDamagePercentageUp + this.dpsPercentageUp + this.hppsPercentageUp;
		return num < 0f;
	}

	/// <summary>
	/// Sums another instance into this one, field by field, covering every flat, percentage and
	/// situational field plus battlePower. The argument's fields are only read. Passing this
	/// instance itself doubles every field, including those of the nested sets.
	/// </summary>
	public void Add(BonusBattleInfo anotherBattleInfo)
	{
		this.HPBonus += anotherBattleInfo.HPBonus;
		this.damageBonus += anotherBattleInfo.damageBonus;
		this.damageReductionBonus += anotherBattleInfo.damageReductionBonus;
		this.dpsBonus += anotherBattleInfo.dpsBonus;
		this.hppsBonus += anotherBattleInfo.hppsBonus;
		this.criticalRateBonus += anotherBattleInfo.criticalRateBonus;
		this.CriticalDamageBonus += anotherBattleInfo.CriticalDamageBonus;
		this.parryRateBonus += anotherBattleInfo.parryRateBonus;
		this.parryDamageBonus += anotherBattleInfo.parryDamageBonus;
		this.HPPercentageUp += anotherBattleInfo.HPPercentageUp;
		this.damagePercentageUp += anotherBattleInfo.damagePercentageUp;
		this.damageReducePercentageUp += anotherBattleInfo.damageReducePercentageUp;
		this.criticalRatePercentageUp += anotherBattleInfo.criticalRatePercentageUp;
		this.criticalDamagePercentageUp += anotherBattleInfo.criticalDamagePercentageUp;
		this.parryRatePercentageUp += anotherBattleInfo.parryRatePercentageUp;
		this.parryDamagePercentageUp += anotherBattleInfo.parryDamagePercentageUp;
		this.dpsPercentageUp += anotherBattleInfo.dpsPercentageUp;
		this.hppsPercentageUp += anotherBattleInfo.hppsPercentageUp;
		this.goldDropRateUp += anotherBattleInfo.goldDropRateUp;
		this.expDropRateUp += anotherBattleInfo.expDropRateUp;
		this.MFUp += anotherBattleInfo.MFUp;
		this.exploreUp += anotherBattleInfo.exploreUp;
		this.talentUp += anotherBattleInfo.talentUp;
		this.damagePercentageUpAgainstZako += anotherBattleInfo.damagePercentageUpAgainstZako;
		this.damagePercentageUpAgainstElit += anotherBattleInfo.damagePercentageUpAgainstElit;
		this.damagePercentageUpAgainstBoss += anotherBattleInfo.damagePercentageUpAgainstBoss;
		this.damagePercentageUpAgainstGuildBoss += anotherBattleInfo.damagePercentageUpAgainstGuildBoss;
		this.damagePercentageUpAgainstWantedBoss += anotherBattleInfo.damagePercentageUpAgainstWantedBoss;
		this.extraCriticalRate += anotherBattleInfo.extraCriticalRate;
		this.extraParryRate += anotherBattleInfo.extraParryRate;
		this.damageReductionAndParryDamagePercentageUpAgainstElite += anotherBattleInfo.damageReductionAndParryDamagePercentageUpAgainstElite;
		this.damageReductionAndParryDamagePercentageUpAgainstBoss += anotherBattleInfo.damageReductionAndParryDamagePercentageUpAgainstBoss;
		this.extraCoolDownReduction += anotherBattleInfo.extraCoolDownReduction;
		this.shieldValuePercentageUp += anotherBattleInfo.shieldValuePercentageUp;
		// Conditional bonuses merge only when both sides hold a nested set, so a leaf built with
		// true neither gives nor receives them. The nested Add then sums their fields, and their
		// null nested fields end the recursion.
		if (this.bonusBattleInfoWhenHPFull != null && anotherBattleInfo.bonusBattleInfoWhenHPFull != null)
		{
			this.bonusBattleInfoWhenHPFull.Add(anotherBattleInfo.bonusBattleInfoWhenHPFull);
		}
		if (this.bonusBattleInfoWhenHasDebuff != null && anotherBattleInfo.bonusBattleInfoWhenHasDebuff != null)
		{
			this.bonusBattleInfoWhenHasDebuff.Add(anotherBattleInfo.bonusBattleInfoWhenHasDebuff);
		}
		if (this.bonusBattleInfoWhenUnder50Percent != null && anotherBattleInfo.bonusBattleInfoWhenUnder50Percent != null)
		{
			this.bonusBattleInfoWhenUnder50Percent.Add(anotherBattleInfo.bonusBattleInfoWhenUnder50Percent);
		}
		// battlePower accumulates like the other fields, so a total built by repeated Add carries
		// the summed rating of everything merged into it.
		this.battlePower += anotherBattleInfo.battlePower;
	}

	/// <summary>
	/// Folds each list entry into this instance in list order. An empty list leaves it unchanged. A
	/// null entry makes the inner Add throw NullReferenceException when it reads that entry's
	/// fields, after earlier entries are already added.
	/// </summary>
	public void Add(List<BonusBattleInfo> anotherBattleInfoList)
	{
		for (int i = 0; i < anotherBattleInfoList.Count; i++)
		{
			this.Add(anotherBattleInfoList[i]);
		}
	}

	/// <summary>
	/// Adds one flat attribute by type code. Codes 1 to 9 pick a flat bonus field and multiply the
	/// raw value by the matching BattleLogic.Instance factor, so the fields hold scaled amounts.
	/// For example, type 2 with value 10 and a damageMultiplier of 3 adds 30 to damageBonus. The
	/// BattleLogic singleton must exist before this runs.
	/// </summary>
	public void Add(int attributeType, double attributeValue)
	{
		if (attributeType == 1)
		{
			// Each code reads its own BattleLogic factor (HPMultiplier here, then
			// damageMultiplier, damageReduction, criticalLevel, criticalDamage, parryLevel,
			// parryDamage, dpsMultiplier, hppsMultiplier). Changing a code's field means changing
			// its factor too.
			this.HPBonus += attributeValue * (double)BattleLogic.Instance.HPMultiplier;
		}
		else if (attributeType == 2)
		{
			this.damageBonus += attributeValue * (double)BattleLogic.Instance.damageMultiplier;
		}
		else if (attributeType == 3)
		{
			this.damageReductionBonus += attributeValue * (double)BattleLogic.Instance.damageReduction;
		}
		else if (attributeType == 4)
		{
			this.criticalRateBonus += attributeValue * (double)BattleLogic.Instance.criticalLevel;
		}
		else if (attributeType == 5)
		{
			this.CriticalDamageBonus += attributeValue * (double)BattleLogic.Instance.criticalDamage;
		}
		else if (attributeType == 6)
		{
			this.parryRateBonus += attributeValue * (double)BattleLogic.Instance.parryLevel;
		}
		else if (attributeType == 7)
		{
			this.parryDamageBonus += attributeValue * (double)BattleLogic.Instance.parryDamage;
		}
		else if (attributeType == 8)
		{
			this.dpsBonus += attributeValue * (double)BattleLogic.Instance.dpsMultiplier;
		}
		else if (attributeType == 9)
		{
			this.hppsBonus += attributeValue * (double)BattleLogic.Instance.hppsMultiplier;
		}
		// battlePower grows by the unscaled value for every call, even when attributeType matches
		// none of the codes above. In the earlier example battlePower rises by 10, not 30.
		this.battlePower += attributeValue;
	}

	/// <summary>
	/// Adds a percentage to the field chosen by specialAttributeType, without scaling. Codes 1 to 9
	/// hit the combat percentages in the same order as the flat codes of Add(int,double). Codes 10
	/// to 13 hit gold, exp, MF and explore; 14 to 16 damage against zako, elite and boss; 18
	/// cooldown; 19 shield; and 21 talent.
	/// </summary>
	public void AddAttributePercentageUP(int specialAttributeType, float attributeValue)
	{
		if (specialAttributeType == 1)
		{
			this.HPPercentageUp += attributeValue;
		}
		else if (specialAttributeType == 2)
		{
			this.damagePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 3)
		{
			this.damageReducePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 4)
		{
			this.criticalRatePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 5)
		{
			this.criticalDamagePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 6)
		{
			this.parryRatePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 7)
		{
			this.parryDamagePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 8)
		{
			this.dpsPercentageUp += attributeValue;
		}
		else if (specialAttributeType == 9)
		{
			this.hppsPercentageUp += attributeValue;
		}
		else if (specialAttributeType == 10)
		{
			this.goldDropRateUp += attributeValue;
		}
		else if (specialAttributeType == 11)
		{
			this.expDropRateUp += attributeValue;
		}
		else if (specialAttributeType == 12)
		{
			this.MFUp += attributeValue;
		}
		else if (specialAttributeType == 13)
		{
			this.exploreUp += attributeValue;
		}
		else if (specialAttributeType == 14)
		{
			this.damagePercentageUpAgainstZako += attributeValue;
		}
		else if (specialAttributeType == 15)
		{
			this.damagePercentageUpAgainstElit += attributeValue;
		}
		else if (specialAttributeType == 16)
		{
			this.damagePercentageUpAgainstBoss += attributeValue;
		}
		else if (specialAttributeType == 18)
		{
			this.extraCoolDownReduction += attributeValue;
		}
		else if (specialAttributeType == 19)
		{
			this.shieldValuePercentageUp += attributeValue;
		}
		else if (specialAttributeType == 21)
		{
			this.talentUp += attributeValue;
		}
		else
		{
			// Codes outside the handled set, including 17, 20 and anything above 21, change no
			// field and only log a warning naming the code.
			Debug.LogWarning("AddAttributePercentageUP specialAttributeType = " + specialAttributeType.ToString());
		}
	}

	/// <summary>
	/// Parses entries of the form "type:value" separated by ';'. For example, "1:100;8:5" calls
	/// Add(1, 100.0) and then Add(8, 5.0), so each value is scaled and also counted into
	/// battlePower. double.Parse follows the current culture for the decimal separator.
	/// </summary>
	public void AssembleFromString(string inputString)
	{
		string[] array = inputString.Split(new char[]
		{
			';'
		});
		foreach (string text in array)
		{
			string[] array3 = text.Split(new char[]
			{
				':'
			});
			// An entry with no ':' has no second element, so array3[1] throws
			// IndexOutOfRangeException. This includes the empty entry from an empty input string
			// or a trailing ';'. Parts after a second ':' are ignored.
			string s = array3[0];
			string s2 = array3[1];
			// int.Parse and double.Parse throw FormatException on non-numeric text. Entries
			// earlier in the same string have already been added when that happens.
			this.Add(int.Parse(s), double.Parse(s2));
		}
	}

	/// <summary>
	/// Uses the same 'type:value;type:value' format as AssembleFromString, but routes each entry to
	/// AddAttributePercentageUP. For example, "2:5;10:20" adds 5 to damagePercentageUp and 20 to
	/// goldDropRateUp and leaves battlePower alone.
	/// </summary>
	public void AssembleFromStringToPercentageUp(string inputString)
	{
		string[] array = inputString.Split(new char[]
		{
			';'
		});
		foreach (string text in array)
		{
			string[] array3 = text.Split(new char[]
			{
				':'
			});
			string s = array3[0];
			string s2 = array3[1];
			// The value is parsed as an integer before widening to float, so an entry such as
			// "2:5.5" throws FormatException. Only whole-number percentages get through.
			this.AddAttributePercentageUP(int.Parse(s), (float)int.Parse(s2));
		}
	}

	/// <summary>
	/// Builds a new instance holding the larger value of each pair across the nine flat bonuses and
	/// the nine combat percentages. HPBonus 100 against 80 gives 100, and damagePercentageUp -5
	/// against 0 gives 0.
	/// </summary>
	public static BonusBattleInfo Max(BonusBattleInfo inputInfo1, BonusBattleInfo inputInfo2)
	{
		// The result starts from the parameterless constructor. Fields not set below (drop,
		// explore, talent, situational and battlePower) stay zero, and the conditional sets are
		// fresh and empty rather than combined from the inputs.
		BonusBattleInfo bonusBattleInfo = new BonusBattleInfo();
		bonusBattleInfo.HPBonus = Math.Max(inputInfo1.HPBonus, inputInfo2.HPBonus);
		bonusBattleInfo.damageBonus = Math.Max(inputInfo1.damageBonus, inputInfo2.damageBonus);
		bonusBattleInfo.damageReductionBonus = Math.Max(inputInfo1.damageReductionBonus, inputInfo2.damageReductionBonus);
		bonusBattleInfo.dpsBonus = Math.Max(inputInfo1.dpsBonus, inputInfo2.dpsBonus);
		bonusBattleInfo.hppsBonus = Math.Max(inputInfo1.hppsBonus, inputInfo2.hppsBonus);
		bonusBattleInfo.criticalRateBonus = Math.Max(inputInfo1.criticalRateBonus, inputInfo2.criticalRateBonus);
		bonusBattleInfo.CriticalDamageBonus = Math.Max(inputInfo1.CriticalDamageBonus, inputInfo2.CriticalDamageBonus);
		bonusBattleInfo.parryRateBonus = Math.Max(inputInfo1.parryRateBonus, inputInfo2.parryRateBonus);
		bonusBattleInfo.parryDamageBonus = Math.Max(inputInfo1.parryDamageBonus, inputInfo2.parryDamageBonus);
		// The percentage fields are floats, so UnityEngine.Mathf.Max is used here where the double
		// fields above use System.Math.Max.
		bonusBattleInfo.HPPercentageUp = Mathf.Max(inputInfo1.HPPercentageUp, inputInfo2.HPPercentageUp);
		bonusBattleInfo.damagePercentageUp = Mathf.Max(inputInfo1.damagePercentageUp, inputInfo2.damagePercentageUp);
		bonusBattleInfo.damageReducePercentageUp = Mathf.Max(inputInfo1.damageReducePercentageUp, inputInfo2.damageReducePercentageUp);
		bonusBattleInfo.criticalRatePercentageUp = Mathf.Max(inputInfo1.criticalRatePercentageUp, inputInfo2.criticalRatePercentageUp);
		bonusBattleInfo.criticalDamagePercentageUp = Mathf.Max(inputInfo1.criticalDamagePercentageUp, inputInfo2.criticalDamagePercentageUp);
		bonusBattleInfo.parryRatePercentageUp = Mathf.Max(inputInfo1.parryRatePercentageUp, inputInfo2.parryRatePercentageUp);
		bonusBattleInfo.parryDamagePercentageUp = Mathf.Max(inputInfo1.parryDamagePercentageUp, inputInfo2.parryDamagePercentageUp);
		bonusBattleInfo.dpsPercentageUp = Mathf.Max(inputInfo1.dpsPercentageUp, inputInfo2.dpsPercentageUp);
		bonusBattleInfo.hppsPercentageUp = Mathf.Max(inputInfo1.hppsPercentageUp, inputInfo2.hppsPercentageUp);
		return bonusBattleInfo;
	}

	/// <summary>
	/// Takes the smaller value of each pair across the same eighteen fields as Max, into a fresh
	/// instance whose other fields stay zero. For example, parryRateBonus 40 against 55 yields 40.
	/// </summary>
	public static BonusBattleInfo Min(BonusBattleInfo inputInfo1, BonusBattleInfo inputInfo2)
	{
		BonusBattleInfo bonusBattleInfo = new BonusBattleInfo();
		bonusBattleInfo.HPBonus = Math.Min(inputInfo1.HPBonus, inputInfo2.HPBonus);
		bonusBattleInfo.damageBonus = Math.Min(inputInfo1.damageBonus, inputInfo2.damageBonus);
		bonusBattleInfo.damageReductionBonus = Math.Min(inputInfo1.damageReductionBonus, inputInfo2.damageReductionBonus);
		bonusBattleInfo.dpsBonus = Math.Min(inputInfo1.dpsBonus, inputInfo2.dpsBonus);
		bonusBattleInfo.hppsBonus = Math.Min(inputInfo1.hppsBonus, inputInfo2.hppsBonus);
		bonusBattleInfo.criticalRateBonus = Math.Min(inputInfo1.criticalRateBonus, inputInfo2.criticalRateBonus);
		bonusBattleInfo.CriticalDamageBonus = Math.Min(inputInfo1.CriticalDamageBonus, inputInfo2.CriticalDamageBonus);
		bonusBattleInfo.parryRateBonus = Math.Min(inputInfo1.parryRateBonus, inputInfo2.parryRateBonus);
		bonusBattleInfo.parryDamageBonus = Math.Min(inputInfo1.parryDamageBonus, inputInfo2.parryDamageBonus);
		bonusBattleInfo.HPPercentageUp = Mathf.Min(inputInfo1.HPPercentageUp, inputInfo2.HPPercentageUp);
		bonusBattleInfo.damagePercentageUp = Mathf.Min(inputInfo1.damagePercentageUp, inputInfo2.damagePercentageUp);
		bonusBattleInfo.damageReducePercentageUp = Mathf.Min(inputInfo1.damageReducePercentageUp, inputInfo2.damageReducePercentageUp);
		bonusBattleInfo.criticalRatePercentageUp = Mathf.Min(inputInfo1.criticalRatePercentageUp, inputInfo2.criticalRatePercentageUp);
		bonusBattleInfo.criticalDamagePercentageUp = Mathf.Min(inputInfo1.criticalDamagePercentageUp, inputInfo2.criticalDamagePercentageUp);
		bonusBattleInfo.parryRatePercentageUp = Mathf.Min(inputInfo1.parryRatePercentageUp, inputInfo2.parryRatePercentageUp);
		bonusBattleInfo.parryDamagePercentageUp = Mathf.Min(inputInfo1.parryDamagePercentageUp, inputInfo2.parryDamagePercentageUp);
		bonusBattleInfo.dpsPercentageUp = Mathf.Min(inputInfo1.dpsPercentageUp, inputInfo2.dpsPercentageUp);
		bonusBattleInfo.hppsPercentageUp = Mathf.Min(inputInfo1.hppsPercentageUp, inputInfo2.hppsPercentageUp);
		return bonusBattleInfo;
	}

	/// <summary>
	/// Returns a scaled copy and leaves the input untouched. CopyFrom supplies the flat bonuses,
	/// the fourteen general percentages and battlePower. The situational fields and conditional
	/// sets of the result keep their fresh zero values.
	/// </summary>
	public static BonusBattleInfo Multiply(BonusBattleInfo inputBonusBattleInfo, double inputFactor)
	{
		BonusBattleInfo bonusBattleInfo = new BonusBattleInfo();
		bonusBattleInfo.CopyFrom(inputBonusBattleInfo);
		// With inputFactor 0.5, HPBonus 200 becomes 100 and HPPercentageUp 10 becomes 5.
		// battlePower is copied but not scaled.
		bonusBattleInfo.HPBonus *= inputFactor;
		bonusBattleInfo.damageBonus *= inputFactor;
		bonusBattleInfo.damageReductionBonus *= inputFactor;
		bonusBattleInfo.dpsBonus *= inputFactor;
		bonusBattleInfo.hppsBonus *= inputFactor;
		bonusBattleInfo.criticalRateBonus *= inputFactor;
		bonusBattleInfo.CriticalDamageBonus *= inputFactor;
		bonusBattleInfo.parryRateBonus *= inputFactor;
		bonusBattleInfo.parryDamageBonus *= inputFactor;
		// The factor is narrowed to float for the float fields, so it carries float precision here
		// and double precision in the flat fields above.
		bonusBattleInfo.HPPercentageUp *= (float)inputFactor;
		bonusBattleInfo.damagePercentageUp *= (float)inputFactor;
		bonusBattleInfo.damageReducePercentageUp *= (float)inputFactor;
		bonusBattleInfo.criticalRatePercentageUp *= (float)inputFactor;
		bonusBattleInfo.criticalDamagePercentageUp *= (float)inputFactor;
		bonusBattleInfo.parryRatePercentageUp *= (float)inputFactor;
		bonusBattleInfo.parryDamagePercentageUp *= (float)inputFactor;
		bonusBattleInfo.dpsPercentageUp *= (float)inputFactor;
		bonusBattleInfo.hppsPercentageUp *= (float)inputFactor;
		bonusBattleInfo.goldDropRateUp *= (float)inputFactor;
		bonusBattleInfo.expDropRateUp *= (float)inputFactor;
		bonusBattleInfo.MFUp *= (float)inputFactor;
		bonusBattleInfo.exploreUp *= (float)inputFactor;
		bonusBattleInfo.talentUp *= (float)inputFactor;
		return bonusBattleInfo;
	}

	/// <summary>
	/// Scales only the nine flat bonuses in place by one plus the given fraction. A value of 0.2
	/// turns HPBonus 100 into 120, and -0.5 halves it. Percentage fields and battlePower are left
	/// as they are.
	/// </summary>
	public void ApplyPercentageUpOnBonus(double inputPercentageUp)
	{
		this.HPBonus *= 1.0 + inputPercentageUp;
		this.damageBonus *= 1.0 + inputPercentageUp;
		this.damageReductionBonus *= 1.0 + inputPercentageUp;
		this.dpsBonus *= 1.0 + inputPercentageUp;
		this.hppsBonus *= 1.0 + inputPercentageUp;
		this.criticalRateBonus *= 1.0 + inputPercentageUp;
		this.CriticalDamageBonus *= 1.0 + inputPercentageUp;
		this.parryRateBonus *= 1.0 + inputPercentageUp;
		this.parryDamageBonus *= 1.0 + inputPercentageUp;
	}

	/// <summary>
	/// Builds debug text naming the nine flat bonuses and the fourteen general percentage fields.
	/// Situational fields, conditional sets and battlePower do not appear.
	/// </summary>
	public override string ToString()
	{
		string text = string.Format("HPBonus = " + this.HPBonus.ToString() + " damageBonus = " + this.damageBonus.ToString() + " damageReductionBonus " + this.damageReductionBonus.ToString() + " dpsBonus = " + this.dpsBonus.ToString() + " hppsBonus = " + this.hppsBonus.ToString() + " CriticalRateBonus = " + this.criticalRateBonus.ToString() + " CriticalDamageBonus = " + this.CriticalDamageBonus.ToString() + " ParryRateBonus = " + this.parryRateBonus.ToString() + " parryDamageBonus = " + this.parryDamageBonus.ToString(), new object[0]);
		return text + " HPPercentageUp = " + this.HPPercentageUp.ToString() + " damagePercentageUp = " + this.damagePercentageUp.ToString() + " damageReducePercentageUp = " + this.damageReducePercentageUp.ToString() + " criticalRatePercentageUp = " + this.criticalRatePercentageUp.ToString() + " criticalDamagePercentageUp = " + this.criticalDamagePercentageUp.ToString() + " parryRatePercentageUp = " + this.parryRatePercentageUp.ToString() + " parryDamagePercentageUp = " + this.parryDamagePercentageUp.ToString() + " dpsPercentageUp = " + this.dpsPercentageUp.ToString() + " hppsPercentageUp = " + this.hppsPercentageUp.ToString() + " goldDropRateUp = " + this.goldDropRateUp.ToString() + " expDropRateUp = " + this.expDropRateUp.ToString() + " MFUp = " + this.MFUp.ToString() + " exploreUp = " + this.exploreUp.ToString() + " talentUp = " + this.talentUp.ToString();
	}

	/// <summary>
	/// Reports one percentage only: the first positive field in the fixed order HP, damage, damage
	/// reduction, critical rate, critical damage, parry rate, parry damage, dps, hpps, gold, exp,
	/// MF, explore, talent. The output is the value, '%', the localized label and a newline. For
	/// example, damagePercentageUp 5 with MFUp 3 gives only the damage line. Zero and negative
	/// fields are skipped.
	/// </summary>
	public string GetPercentageUpChineseStringForEquipmentInfo()
	{
		string result;
		if (this.HPPercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.HPPercentageUp) + "%" + LSCManager.GetLS(LSInfo.生命) + "\n";
		}
		else if (this.damagePercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.damagePercentageUp) + "%" + LSCManager.GetLS(LSInfo.攻击) + "\n";
		}
		else if (this.damageReducePercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.damageReducePercentageUp) + "%" + LSCManager.GetLS(LSInfo.防御) + "\n";
		}
		else if (this.criticalRatePercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.criticalRatePercentageUp) + "%" + LSCManager.GetLS(LSInfo.暴击等级) + "\n";
		}
		else if (this.criticalDamagePercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.criticalDamagePercentageUp) + "%" + LSCManager.GetLS(LSInfo.暴击伤害) + "\n";
		}
		else if (this.parryRatePercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.parryRatePercentageUp) + "%" + LSCManager.GetLS(LSInfo.格挡等级) + "\n";
		}
		else if (this.parryDamagePercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.parryDamagePercentageUp) + "%" + LSCManager.GetLS(LSInfo.格挡减伤) + "\n";
		}
		else if (this.dpsPercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.dpsPercentageUp) + "%" + LSCManager.GetLS(LSInfo.秒伤) + "\n";
		}
		else if (this.hppsPercentageUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.hppsPercentageUp) + "%" + LSCManager.GetLS(LSInfo.恢复) + "\n";
		}
		else if (this.goldDropRateUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.goldDropRateUp) + "%" + LSCManager.GetLS(LSInfo.金钱掉落) + "\n";
		}
		else if (this.expDropRateUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.expDropRateUp) + "%" + LSCManager.GetLS(LSInfo.经验获取) + "\n";
		}
		else if (this.MFUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.MFUp) + "%" + LSCManager.GetLS(LSInfo.稀有掉落) + "\n";
		}
		else if (this.exploreUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.exploreUp) + "%" + LSCManager.GetLS(LSInfo.探索速度) + "\n";
		}
		else if (this.talentUp > 0f)
		{
			result = HelperTools.TranslateFloatToGString(this.talentUp) + "%" + LSCManager.GetLS(LSInfo.悬赏奖励) + "\n";
		}
		else
		{
			// When no field is positive, the method returns the LSInfo.无 label alone, without the
			// trailing newline the other branches add.
			result = LSCManager.GetLS(LSInfo.无);
		}
		return result;
	}

	/// <summary>
	/// Unlike the single-pick variants, this lists every positive percentage field in the same
	/// fixed order, one per line. Each line has the label in the [FFD995] colour tag and '+value%'
	/// in [FFFFFF]. When none is positive the result is the empty string, not the LSInfo.无 label.
	/// </summary>
	public string GetPercentageUpChineseString()
	{
		string result = string.Empty;
		if (this.HPPercentageUp > 0f)
		{
			// Each block appends to result, so the order of the if blocks is the display order.
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.生命) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.HPPercentageUp) + "%\n";
		}
		if (this.damagePercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.攻击) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.damagePercentageUp) + "%\n";
		}
		if (this.damageReducePercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.防御) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.damageReducePercentageUp) + "%\n";
		}
		if (this.criticalRatePercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.暴击等级) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.criticalRatePercentageUp) + "%\n";
		}
		if (this.criticalDamagePercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.暴击伤害) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.criticalDamagePercentageUp) + "%\n";
		}
		if (this.parryRatePercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.格挡等级) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.parryRatePercentageUp) + "%\n";
		}
		if (this.parryDamagePercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.格挡减伤) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.parryDamagePercentageUp) + "%\n";
		}
		if (this.dpsPercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.秒伤) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.dpsPercentageUp) + "%\n";
		}
		if (this.hppsPercentageUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.恢复) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.hppsPercentageUp) + "%\n";
		}
		if (this.goldDropRateUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.金钱掉落) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.goldDropRateUp) + "%\n";
		}
		if (this.expDropRateUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.经验获取) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.expDropRateUp) + "%\n";
		}
		if (this.MFUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.稀有掉落) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.MFUp) + "%\n";
		}
		if (this.exploreUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.探索速度) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.exploreUp) + "%\n";
		}
		if (this.talentUp > 0f)
		{
			result = result + "[FFD995]" + LSCManager.GetLS(LSInfo.悬赏奖励) + "  [FFFFFF]+" + HelperTools.TranslateFloatToGString(this.talentUp) + "%\n";
		}
		return result;
	}

	/// <summary>
	/// A single-pick method like GetPercentageUpChineseStringForEquipmentInfo, but it puts the
	/// label first and the value after a '+', with no colour tags. The selection order and the
	/// LSInfo.无 fallback are the same.
	/// </summary>
	public string GetPercentageUpGrayChineseString()
	{
		string result;
		if (this.HPPercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.生命) + "+" + HelperTools.TranslateFloatToGString(this.HPPercentageUp) + "%\n";
		}
		else if (this.damagePercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.攻击) + "+" + HelperTools.TranslateFloatToGString(this.damagePercentageUp) + "%\n";
		}
		else if (this.damageReducePercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.防御) + "+" + HelperTools.TranslateFloatToGString(this.damageReducePercentageUp) + "%\n";
		}
		else if (this.criticalRatePercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.暴击等级) + "+" + HelperTools.TranslateFloatToGString(this.criticalRatePercentageUp) + "%\n";
		}
		else if (this.criticalDamagePercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.暴击伤害) + "+" + HelperTools.TranslateFloatToGString(this.criticalDamagePercentageUp) + "%\n";
		}
		else if (this.parryRatePercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.格挡等级) + "+" + HelperTools.TranslateFloatToGString(this.parryRatePercentageUp) + "%\n";
		}
		else if (this.parryDamagePercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.格挡减伤) + "+" + HelperTools.TranslateFloatToGString(this.parryDamagePercentageUp) + "%\n";
		}
		else if (this.dpsPercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.秒伤) + "+" + HelperTools.TranslateFloatToGString(this.dpsPercentageUp) + "%\n";
		}
		else if (this.hppsPercentageUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.恢复) + "+" + HelperTools.TranslateFloatToGString(this.hppsPercentageUp) + "%\n";
		}
		else if (this.goldDropRateUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.金钱掉落) + "+" + HelperTools.TranslateFloatToGString(this.goldDropRateUp) + "%\n";
		}
		else if (this.expDropRateUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.经验获取) + "+" + HelperTools.TranslateFloatToGString(this.expDropRateUp) + "%\n";
		}
		else if (this.MFUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.稀有掉落) + "+" + HelperTools.TranslateFloatToGString(this.MFUp) + "%\n";
		}
		else if (this.exploreUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.探索速度) + "+" + HelperTools.TranslateFloatToGString(this.exploreUp) + "%\n";
		}
		else if (this.talentUp > 0f)
		{
			result = LSCManager.GetLS(LSInfo.悬赏奖励) + "+" + HelperTools.TranslateFloatToGString(this.talentUp) + "%\n";
		}
		else
		{
			result = LSCManager.GetLS(LSInfo.无);
		}
		return result;
	}

	/// <summary>
	/// Produces three fixed lines for the HP, dps and hpps flat bonuses, in that order. Each line
	/// appears even when its bonus is zero or negative. The hpps line has no trailing newline.
	/// </summary>
	public string GetShortChineseString()
	{
		string text = string.Empty;
		List<BonusBattleInfo.AttributeValueShowing> list = new List<BonusBattleInfo.AttributeValueShowing>();
		// attributeValue divides the stored bonus by the same BattleLogic factor that
		// Add(int,double) multiplied in, which recovers the raw attribute: HPBonus 500 with an
		// HPMultiplier of 5 gives 100. The display text shows the scaled HPBonus itself.
		list.Add(new BonusBattleInfo.AttributeValueShowing(this.HPBonus / (double)BattleLogic.Instance.HPMultiplier, "[FFD995]" + LSCManager.GetLS(LSInfo.生命) + " [FFFFFF]" + HelperTools.TranslateDoubleToGString(this.HPBonus) + "\n"));
		list.Add(new BonusBattleInfo.AttributeValueShowing(this.dpsBonus / (double)BattleLogic.Instance.dpsMultiplier, "[FFD995]" + LSCManager.GetLS(LSInfo.秒伤) + " [FFFFFF]" + HelperTools.TranslateDoubleToGString(this.dpsBonus) + "\n"));
		list.Add(new BonusBattleInfo.AttributeValueShowing(this.hppsBonus / (double)BattleLogic.Instance.hppsMultiplier, "[FFD995]" + LSCManager.GetLS(LSInfo.恢复) + " [FFFFFF]" + HelperTools.TranslateDoubleToGString(this.hppsBonus)));
		// The lines are read by index in the order they were added, and the list is joined in that
		// insertion order.
		text += list[0].showingAttribute;
		return text + list[1].showingAttribute + list[2].showingAttribute;
	}

	/// <summary>
	/// Comparison for AttributeValueShowing that orders entries by descending attributeValue and
	/// puts non-null entries ahead of null ones. A value of 80 against 50 returns -1, placing 80
	/// first; equal values return 0.
	/// </summary>
	private static int CompareAttrubuteValue(BonusBattleInfo.AttributeValueShowing a, BonusBattleInfo.AttributeValueShowing b)
	{
		int result;
		if (a == null && b != null)
		{
			result = 1;
		}
		else if (a != null && b == null)
		{
			result = -1;
		}
		else
		{
			if (a.attributeValue > b.attributeValue)
			{
				result = -1;
			}
			else if (a.attributeValue < b.attributeValue)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
		}
		return result;
	}

	/// <summary>
	/// Lists each strictly positive flat bonus as a bullet line in the [5e45de] colour tag, closed
	/// by [-] and followed by a blank line. Zero or negative bonuses are left out, and an instance
	/// with none yields the empty string. Values are shown scaled, as stored.
	/// </summary>
	public string GetChineseStringForRetinueInfo()
	{
		string text = string.Empty;
		if (this.HPBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.生命) + " +" + HelperTools.TranslateDoubleToGString(this.HPBonus) + "[-] \n\n";
		}
		if (this.damageBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.攻击) + " +" + HelperTools.TranslateDoubleToGString(this.damageBonus) + "[-] \n\n";
		}
		if (this.damageReductionBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.防御) + " +" + HelperTools.TranslateDoubleToGString(this.damageReductionBonus) + "[-] \n\n";
		}
		if (this.dpsBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.秒伤) + " +" + HelperTools.TranslateDoubleToGString(this.dpsBonus) + "[-] \n\n";
		}
		if (this.hppsBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.恢复) + " +" + HelperTools.TranslateDoubleToGString(this.hppsBonus) + "[-] \n\n";
		}
		if (this.criticalRateBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.暴击等级) + " +" + HelperTools.TranslateDoubleToGString(this.criticalRateBonus) + "[-] \n\n";
		}
		if (this.CriticalDamageBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.暴击伤害) + " +" + HelperTools.TranslateDoubleToGString(this.CriticalDamageBonus) + "[-] \n\n";
		}
		if (this.parryRateBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.格挡等级) + " +" + HelperTools.TranslateDoubleToGString(this.parryRateBonus) + "[-] \n\n";
		}
		if (this.parryDamageBonus > 0.0)
		{
			text = text + "[5e45de]·  " + LSCManager.GetLS(LSInfo.格挡减伤) + " +" + HelperTools.TranslateDoubleToGString(this.parryDamageBonus) + "[-] \n\n";
		}
		return text;
	}

	/// <summary>
	/// Uses the same layout, field order and empty-string result as GetChineseStringForRetinueInfo;
	/// it differs only in using the [2d87d5] colour tag.
	/// </summary>
	public string GetChineseStringForEquipmentInfo()
	{
		string text = string.Empty;
		if (this.HPBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.生命) + " +" + HelperTools.TranslateDoubleToGString(this.HPBonus) + "[-] \n\n";
		}
		if (this.damageBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.攻击) + " +" + HelperTools.TranslateDoubleToGString(this.damageBonus) + "[-] \n\n";
		}
		if (this.damageReductionBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.防御) + " +" + HelperTools.TranslateDoubleToGString(this.damageReductionBonus) + "[-] \n\n";
		}
		if (this.dpsBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.秒伤) + " +" + HelperTools.TranslateDoubleToGString(this.dpsBonus) + "[-] \n\n";
		}
		if (this.hppsBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.恢复) + " +" + HelperTools.TranslateDoubleToGString(this.hppsBonus) + "[-] \n\n";
		}
		if (this.criticalRateBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.暴击等级) + " +" + HelperTools.TranslateDoubleToGString(this.criticalRateBonus) + "[-] \n\n";
		}
		if (this.CriticalDamageBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.暴击伤害) + " +" + HelperTools.TranslateDoubleToGString(this.CriticalDamageBonus) + "[-] \n\n";
		}
		if (this.parryRateBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.格挡等级) + " +" + HelperTools.TranslateDoubleToGString(this.parryRateBonus) + "[-] \n\n";
		}
		if (this.parryDamageBonus > 0.0)
		{
			text = text + "[2d87d5]·  " + LSCManager.GetLS(LSInfo.格挡减伤) + " +" + HelperTools.TranslateDoubleToGString(this.parryDamageBonus) + "[-] \n\n";
		}
		return text;
	}

	/// <summary>
	/// Builds a single-pick percentage line in the [2d87d5] colour, from the first positive field
	/// in the usual order. The float is widened to double and formatted with
	/// TranslateDoubleToGString, while the gray variant below uses TranslateFloatToGString. It
	/// falls back to the LSInfo.无 label with no tags.
	/// </summary>
	public string GetChineseStringForEquipmentInfoSpecialAbility()
	{
		string result;
		if (this.HPPercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.生命) + " +" + HelperTools.TranslateDoubleToGString((double)this.HPPercentageUp) + "%[-]\n\n";
		}
		else if (this.damagePercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.攻击) + " +" + HelperTools.TranslateDoubleToGString((double)this.damagePercentageUp) + "%[-]\n\n";
		}
		else if (this.damageReducePercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.防御) + " +" + HelperTools.TranslateDoubleToGString((double)this.damageReducePercentageUp) + "%[-]\n\n";
		}
		else if (this.criticalRatePercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.暴击等级) + " +" + HelperTools.TranslateDoubleToGString((double)this.criticalRatePercentageUp) + "%[-]\n\n";
		}
		else if (this.criticalDamagePercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.暴击伤害) + " +" + HelperTools.TranslateDoubleToGString((double)this.criticalDamagePercentageUp) + "%[-]\n\n";
		}
		else if (this.parryRatePercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.格挡等级) + " +" + HelperTools.TranslateDoubleToGString((double)this.parryRatePercentageUp) + "%[-]\n\n";
		}
		else if (this.parryDamagePercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.格挡减伤) + " +" + HelperTools.TranslateDoubleToGString((double)this.parryDamagePercentageUp) + "%[-]\n\n";
		}
		else if (this.dpsPercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.秒伤) + " +" + HelperTools.TranslateDoubleToGString((double)this.dpsPercentageUp) + "%[-]\n\n";
		}
		else if (this.hppsPercentageUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.恢复) + " +" + HelperTools.TranslateDoubleToGString((double)this.hppsPercentageUp) + "%[-]\n\n";
		}
		else if (this.goldDropRateUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.金钱掉落) + " +" + HelperTools.TranslateDoubleToGString((double)this.goldDropRateUp) + "%[-]\n\n";
		}
		else if (this.expDropRateUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.经验获取) + " +" + HelperTools.TranslateDoubleToGString((double)this.expDropRateUp) + "%[-]\n\n";
		}
		else if (this.MFUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.稀有掉落) + " +" + HelperTools.TranslateDoubleToGString((double)this.MFUp) + "%[-]\n\n";
		}
		else if (this.exploreUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.探索速度) + " +" + HelperTools.TranslateDoubleToGString((double)this.exploreUp) + "%[-]\n\n";
		}
		else if (this.talentUp > 0f)
		{
			result = "[2d87d5]·  " + LSCManager.GetLS(LSInfo.悬赏奖励) + " +" + HelperTools.TranslateDoubleToGString((double)this.talentUp) + "%[-]\n\n";
		}
		else
		{
			result = LSCManager.GetLS(LSInfo.无);
		}
		return result;
	}

	/// <summary>
	/// Uses the same selection and layout as GetChineseStringForEquipmentInfoSpecialAbility, with
	/// the [808080] tag in place of [2d87d5].
	/// </summary>
	public string GetGrayChineseStringForEquipmentInfoSpecialAbility()
	{
		string result;
		if (this.HPPercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.生命) + " +" + HelperTools.TranslateFloatToGString(this.HPPercentageUp) + "%[-]\n\n";
		}
		else if (this.damagePercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.攻击) + " +" + HelperTools.TranslateFloatToGString(this.damagePercentageUp) + "%[-]\n\n";
		}
		else if (this.damageReducePercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.防御) + " +" + HelperTools.TranslateFloatToGString(this.damageReducePercentageUp) + "%[-]\n\n";
		}
		else if (this.criticalRatePercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.暴击等级) + " +" + HelperTools.TranslateFloatToGString(this.criticalRatePercentageUp) + "%[-]\n\n";
		}
		else if (this.criticalDamagePercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.暴击伤害) + " +" + HelperTools.TranslateFloatToGString(this.criticalDamagePercentageUp) + "%[-]\n\n";
		}
		else if (this.parryRatePercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.格挡等级) + " +" + HelperTools.TranslateFloatToGString(this.parryRatePercentageUp) + "%[-]\n\n";
		}
		else if (this.parryDamagePercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.格挡减伤) + " +" + HelperTools.TranslateFloatToGString(this.parryDamagePercentageUp) + "%[-]\n\n";
		}
		else if (this.dpsPercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.秒伤) + " +" + HelperTools.TranslateFloatToGString(this.dpsPercentageUp) + "%[-]\n\n";
		}
		else if (this.hppsPercentageUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.恢复) + " +" + HelperTools.TranslateFloatToGString(this.hppsPercentageUp) + "%[-]\n\n";
		}
		else if (this.goldDropRateUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.金钱掉落) + " +" + HelperTools.TranslateFloatToGString(this.goldDropRateUp) + "%[-]\n\n";
		}
		else if (this.expDropRateUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.经验获取) + " +" + HelperTools.TranslateFloatToGString(this.expDropRateUp) + "%[-]\n\n";
		}
		else if (this.MFUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.稀有掉落) + " +" + HelperTools.TranslateFloatToGString(this.MFUp) + "%[-]\n\n";
		}
		else if (this.exploreUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.探索速度) + " +" + HelperTools.TranslateFloatToGString(this.exploreUp) + "%[-]\n\n";
		}
		else if (this.talentUp > 0f)
		{
			result = "[808080]·  " + LSCManager.GetLS(LSInfo.悬赏奖励) + " +" + HelperTools.TranslateFloatToGString(this.talentUp) + "%[-]\n\n";
		}
		else
		{
			result = LSCManager.GetLS(LSInfo.无);
		}
		return result;
	}

	/// <summary>
	/// Lists all strictly positive flat bonuses, one per line, with the label in [FFD995] and
	/// '+value' in [FFFFFF]. An empty string means no flat bonus is positive. The field order
	/// matches GetChineseStringForRetinueInfo.
	/// </summary>
	public string GetChineseString()
	{
		string text = string.Empty;
		if (this.HPBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.生命) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.HPBonus) + "\n";
		}
		if (this.damageBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.攻击) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.damageBonus) + "\n";
		}
		if (this.damageReductionBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.防御) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.damageReductionBonus) + "\n";
		}
		if (this.dpsBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.秒伤) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.dpsBonus) + "\n";
		}
		if (this.hppsBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.恢复) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.hppsBonus) + "\n";
		}
		if (this.criticalRateBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.暴击等级) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.criticalRateBonus) + "\n";
		}
		if (this.CriticalDamageBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.暴击伤害) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.CriticalDamageBonus) + "\n";
		}
		if (this.parryRateBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.格挡等级) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.parryRateBonus) + "\n";
		}
		if (this.parryDamageBonus > 0.0)
		{
			text = text + "[FFD995]" + LSCManager.GetLS(LSInfo.格挡减伤) + " [FFFFFF]+" + HelperTools.TranslateDoubleToGString(this.parryDamageBonus) + "\n";
		}
		return text;
	}

	/// <summary>
	/// Builds single-pick percentage text split over two lines: the label on the first and
	/// '+value%' on the second, with no trailing newline. The selection order and the LSInfo.无
	/// fallback are the same as in the other single-pick methods.
	/// </summary>
	public string GetChineseStringForSpecialAbility()
	{
		string result;
		if (this.HPPercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.生命),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.HPPercentageUp),
				"%"
			});
		}
		else if (this.damagePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.攻击),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.damagePercentageUp),
				"%"
			});
		}
		else if (this.damageReducePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.防御),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.damageReducePercentageUp),
				"%"
			});
		}
		else if (this.criticalRatePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.暴击等级),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.criticalRatePercentageUp),
				"%"
			});
		}
		else if (this.criticalDamagePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.暴击伤害),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.criticalDamagePercentageUp),
				"%"
			});
		}
		else if (this.parryRatePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.格挡等级),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.parryRatePercentageUp),
				"%"
			});
		}
		else if (this.parryDamagePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.格挡减伤),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.parryDamagePercentageUp),
				"%"
			});
		}
		else if (this.dpsPercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.秒伤),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.dpsPercentageUp),
				"%"
			});
		}
		else if (this.hppsPercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.恢复),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.hppsPercentageUp),
				"%"
			});
		}
		else if (this.goldDropRateUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.金钱掉落),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.goldDropRateUp),
				"%"
			});
		}
		else if (this.expDropRateUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.经验获取),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.expDropRateUp),
				"%"
			});
		}
		else if (this.MFUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.稀有掉落),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.MFUp),
				"%"
			});
		}
		else if (this.exploreUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.探索速度),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.exploreUp),
				"%"
			});
		}
		else if (this.talentUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[FFD995]",
				LSCManager.GetLS(LSInfo.悬赏奖励),
				"\n[FFFFFF]+",
				HelperTools.TranslateFloatToGString(this.talentUp),
				"%"
			});
		}
		else
		{
			result = LSCManager.GetLS(LSInfo.无);
		}
		return result;
	}

	/// <summary>
	/// Gray two-line form of GetChineseStringForSpecialAbility. The [808080] tag opens before the
	/// label and [-] follows the '%'. The value line gets no colour tag of its own.
	/// </summary>
	public string GetGrayChineseStringForSpecialAbility()
	{
		string result;
		if (this.HPPercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.生命),
				"\n+",
				HelperTools.TranslateFloatToGString(this.HPPercentageUp),
				"%[-]"
			});
		}
		else if (this.damagePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.攻击),
				"\n+",
				HelperTools.TranslateFloatToGString(this.damagePercentageUp),
				"%[-]"
			});
		}
		else if (this.damageReducePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.防御),
				"\n+",
				HelperTools.TranslateFloatToGString(this.damageReducePercentageUp),
				"%[-]"
			});
		}
		else if (this.criticalRatePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.暴击等级),
				"\n+",
				HelperTools.TranslateFloatToGString(this.criticalRatePercentageUp),
				"%[-]"
			});
		}
		else if (this.criticalDamagePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.暴击伤害),
				"\n+",
				HelperTools.TranslateFloatToGString(this.criticalDamagePercentageUp),
				"%[-]"
			});
		}
		else if (this.parryRatePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.格挡等级),
				"\n+",
				HelperTools.TranslateFloatToGString(this.parryRatePercentageUp),
				"%[-]"
			});
		}
		else if (this.parryDamagePercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.格挡减伤),
				"\n+",
				HelperTools.TranslateFloatToGString(this.parryDamagePercentageUp),
				"%[-]"
			});
		}
		else if (this.dpsPercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.秒伤),
				"\n+",
				HelperTools.TranslateFloatToGString(this.dpsPercentageUp),
				"%[-]"
			});
		}
		else if (this.hppsPercentageUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.恢复),
				"\n+",
				HelperTools.TranslateFloatToGString(this.hppsPercentageUp),
				"%[-]"
			});
		}
		else if (this.goldDropRateUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.金钱掉落),
				"\n+",
				HelperTools.TranslateFloatToGString(this.goldDropRateUp),
				"%[-]"
			});
		}
		else if (this.expDropRateUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.经验获取),
				"\n+",
				HelperTools.TranslateFloatToGString(this.expDropRateUp),
				"%[-]"
			});
		}
		else if (this.MFUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.稀有掉落),
				"\n+",
				HelperTools.TranslateFloatToGString(this.MFUp),
				"%[-]"
			});
		}
		else if (this.exploreUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.探索速度),
				"\n+",
				HelperTools.TranslateFloatToGString(this.exploreUp),
				"%[-]"
			});
		}
		else if (this.talentUp > 0f)
		{
			result = string.Concat(new string[]
			{
				"[808080]",
				LSCManager.GetLS(LSInfo.悬赏奖励),
				"\n+",
				HelperTools.TranslateFloatToGString(this.talentUp),
				"%[-]"
			});
		}
		else
		{
			result = LSCManager.GetLS(LSInfo.无);
		}
		return result;
	}

	/// <summary>
	/// This field and the eight below are flat bonus amounts held as doubles. Amounts that arrive
	/// through Add(int,double) are already multiplied by BattleLogic factors, so they differ from
	/// the raw values summed into battlePower.
	/// </summary>
	public double HPBonus;

	public double damageBonus;

	public double damageReductionBonus;

	public double dpsBonus;

	public double hppsBonus;

	public double criticalRateBonus;

	public double CriticalDamageBonus;

	public double parryRateBonus;

	public double parryDamageBonus;

	/// <summary>
	/// This field and the eight below are combat percentage increases. They are additive within
	/// this class: two sources of 5 added through Add or AddAttributePercentageUP give 10 rather
	/// than compounding. Their summed sign decides isBuff and isDebuff.
	/// </summary>
	public float HPPercentageUp;

	public float damagePercentageUp;

	public float damageReducePercentageUp;

	public float criticalRatePercentageUp;

	public float criticalDamagePercentageUp;

	public float parryRatePercentageUp;

	public float parryDamagePercentageUp;

	public float dpsPercentageUp;

	public float hppsPercentageUp;

	/// <summary>
	/// This field and the four below are the non-combat percentages (gold, exp, MF, explore,
	/// talent). They are filled through codes 10 to 13 and 21 and shown by the text methods.
	/// isBuff, isDebuff, Max and Min leave them out.
	/// </summary>
	public float goldDropRateUp;

	public float expDropRateUp;

	public float MFUp;

	public float exploreUp;

	public float talentUp;

	/// <summary>
	/// This field and the two below are damage increases against zako, elite and boss, filled
	/// through codes 14 to 16 or through Add. CopyFrom, Multiply, Max, Min and the text methods
	/// leave them out.
	/// </summary>
	public float damagePercentageUpAgainstZako;

	public float damagePercentageUpAgainstElit;

	public float damagePercentageUpAgainstBoss;

	/// <summary>
	/// Within this class, this field and the next change only through Add.
	/// </summary>
	public float damagePercentageUpAgainstGuildBoss;

	public float damagePercentageUpAgainstWantedBoss;

	/// <summary>
	/// The extra critical and parry rates change only through Add within this class and appear in
	/// no text method.
	/// </summary>
	public float extraCriticalRate;

	public float extraParryRate;

	/// <summary>
	/// Within this class, these two combined elite and boss modifiers change only through Add.
	/// </summary>
	public float damageReductionAndParryDamagePercentageUpAgainstElite;

	public float damageReductionAndParryDamagePercentageUpAgainstBoss;

	/// <summary>
	/// Filled through AddAttributePercentageUP code 18 or through Add. The shield field below uses
	/// code 19 in the same way.
	/// </summary>
	public float extraCoolDownReduction;

	public float shieldValuePercentageUp;

	/// <summary>
	/// These three fields are the conditional bonus sets. They are non-null on instances built with
	/// the parameterless constructor or with false. Add merges them recursively and is the only
	/// method here that reads them, so results of CopyFrom, Max, Min and Multiply keep fresh empty
	/// ones.
	/// </summary>
	public BonusBattleInfo bonusBattleInfoWhenHPFull;

	public BonusBattleInfo bonusBattleInfoWhenHasDebuff;

	public BonusBattleInfo bonusBattleInfoWhenUnder50Percent;

	/// <summary>
	/// Running power rating made of raw, unscaled attribute values. Add(int,double) adds to it, Add
	/// merges it, both CopyFrom overloads copy it, and the scaling in Multiply and
	/// ApplyPercentageUpOnBonus leaves it unchanged. Max and Min leave it at zero.
	/// </summary>
	public double battlePower;

	/// <summary>
	/// Pairs an unscaled value used for ordering with a finished display line.
	/// GetShortChineseString builds these, and CompareAttrubuteValue orders them.
	/// </summary>
	private class AttributeValueShowing
	{
		public AttributeValueShowing(double inputValue, string inputShowingAttribute)
		{
			this.attributeValue = inputValue;
			this.showingAttribute = inputShowingAttribute;
		}

		/// <summary>
		/// Raw value for comparison, such as HPBonus divided by HPMultiplier. This lets attributes
		/// with different scaling factors be ranked on the same footing.
		/// </summary>
		public double attributeValue;

		/// <summary>
		/// Complete colour-tagged display line, which may end in a newline.
		/// </summary>
		public string showingAttribute;
	}
}
