/*
 * Loads the equipment table and its rank, raise, shine, enchant and level-cost tables into static
 * collections and answers lookups from them. Equipment rows are kept both in a load-ordered list,
 * which the crack lookup and the set update walk, and in a dictionary by ID. ReceiveNewData keeps
 * the two in step and then resolves every set entry's partner name, which needs all rows loaded
 * first. UpdateEquipmentENnum marks set entries against the equipped list and must run again after
 * new rows arrive, since resolving clears every mark.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the equipment tables. Init must run once before any lookup.
/// </summary>
public class EquipmentConfigManger : ProtoBase
{
	/// <summary>
	/// Holds the same objects as equipmentConfigDic, in load order; a replaced row keeps its old
	/// position.
	/// </summary>
	public static List<EquipmentConfig> equipmentConfigList = new List<EquipmentConfig>();
	public static Dictionary<int, EquipmentConfig> equipmentConfigDic = new Dictionary<int, EquipmentConfig>();
	public static Dictionary<int, EquipmentRankConfig> equipmentRankConfigDic = new Dictionary<int, EquipmentRankConfig>();
	public static Dictionary<int, EquipmentRaiseConfig> equipmentRaiseConfigDic = new Dictionary<int, EquipmentRaiseConfig>();
	public static Dictionary<int, EquipmentShinningConfig> equipmentShinningConfigDic = new Dictionary<int, EquipmentShinningConfig>();
	public static Dictionary<int, EquipmentEnchantConfig> equipmentEnchantConfigDic = new Dictionary<int, EquipmentEnchantConfig>();
	/// <summary>
	/// Only the listed levels are stored, keyed by level; GetEquipmentLevelGoldCost handles gaps
	/// and levels past the end.
	/// </summary>
	public static Dictionary<int, double> equipmentLevelGoldCostDic = new Dictionary<int, double>();

	/// <summary>
	/// One set partner of an equipment: when the partner is equipped too, the percentage bonus
	/// in bonusBattleInfo applies.
	/// </summary>
	public class EquipmentSetInfo
	{
		public int targetEquipmentID;
		/// <summary>
		/// Empty until PostProcess fills it from the partner's config.
		/// </summary>
		string targetEquipmentName;
		/// <summary>
		/// Set by UpdateEquipmentENnum and cleared by PostProcess; both string methods choose their
		/// prefix from it.
		/// </summary>
		public bool isTriggered;
		public BonusBattleInfo bonusBattleInfo;

		/// <summary>
		/// Built from one "partnerID:attributeType:value" entry of the SetInfo string.
		/// </summary>
		public EquipmentSetInfo(int inputTargetEquipmentID, int targetAttributeType, int targetAttributeValue)
		{
			targetEquipmentID = inputTargetEquipmentID;
			bonusBattleInfo = new BonusBattleInfo();
			// Each entry carries one percentage bonus, of the given attribute type and value.
			bonusBattleInfo.AddAttributePercentageUP(targetAttributeType, targetAttributeValue);
		}

		/// <summary>
		/// Runs once every EquipmentConfig is loaded, as it looks up the partner's name.
		/// </summary>
		public void PostProcess()
		{
			// A partner ID not in the dictionary logs an error and yields the miss value's empty
			// name, which is why this waits until all rows are in.
			targetEquipmentName = GetEquipmentConfig(targetEquipmentID).name;
			isTriggered = false;
		}

		public override string ToString()
		{
			// Both forms differ only in the markup prefix and end with a line break, so entries
			// can be joined one per line.
			if (isTriggered)
			{
				return "[00FF00]" + targetEquipmentName + "\n";
			}
			else
			{
				return "[808080]" + targetEquipmentName + "\n";
			}
		}

		public string ToStringWithPercentage()
		{
			// The triggered form puts separate markup around the partner name and uses the normal
			// percentage string. The other form wraps the whole line in one prefix and uses the
			// gray percentage string.
			if (isTriggered)
			{
				return "[00FF00]·  " + LSCManager.GetLS(LSInfo.与) + "[-] [ffd995]" + targetEquipmentName + "[-] [00FF00]" + LSCManager.GetLS(LSInfo.同时上阵) + "[-]" + bonusBattleInfo.GetPercentageUpChineseString();
			}
			else
			{
				return "[808080]·  " + LSCManager.GetLS(LSInfo.与) + " " + targetEquipmentName + " " + LSCManager.GetLS(LSInfo.同时上阵) + bonusBattleInfo.GetPercentageUpGrayChineseString() + "[-]";
			}
		}
	}

	/// <summary>
	/// An equipment's static data, copied from one table row.
	/// </summary>
	public class EquipmentConfig
	{
		public int ID;
		public int realID;
		public string name;
		public int itemType;
		public string aptitude;
		public int crackID;
		public int needCrackNum;
		public int startRaise;
		public float HP;
		public float damage;
		public float damageReduction;
		public float criticalRate;
		public float criticalDamage;
		public float parryRate;
		public float parryDamage;
		public int[] gemSlots;
		public string clickEffectPrefabName;
		public float enchantEffectPerfentageFloor;
		public float enchantEffectPercentageCeiling;
		public int specialEffectNo;
		public float specialEffectValue;

		/// <summary>
		/// Number of set partners currently equipped, written only by UpdateEquipmentENnum; 0 until
		/// that runs.
		/// </summary>
		public int ENnum;
		public List<EquipmentSetInfo> equipmentSetInfoList = new List<EquipmentSetInfo>();

		public EquipmentConfig(m.EquipmentConfig s)
		{
			ID = s.ID;
			realID = s.RealID;
			name = s.Name;
			itemType = s.ItemType;
			aptitude = s.Aptitude;
			crackID = s.CrackID;
			needCrackNum = s.NeedCrackNum;
			startRaise = s.StartRaise;
			HP = s.HP;
			damage = s.Damage;
			damageReduction = s.DamageReduction;
			criticalRate = s.CriticalRate;
			criticalDamage = s.CriticalDamage;
			parryRate = s.ParryRate;
			parryDamage = s.ParryDamage;
			clickEffectPrefabName = s.ClickEffectPrefabName;
			enchantEffectPerfentageFloor = s.EnchantEffectPercentageFloor;
			enchantEffectPercentageCeiling = s.EnchantEffectPercentageCeiling;
			specialEffectNo = s.SpecialEffectNo;
			specialEffectValue = s.SpecialEffectValue;

			// Four slots, -1 where the row gives no colour.
			gemSlots = new int[]{-1, -1, -1, -1};
			// Example: "2;5" gives {2, 5, -1, -1}, and entries past the fourth are ignored.
			// Int32.Parse is not guarded here, so a non-numeric entry throws out of the
			// constructor.
			if (!string.IsNullOrEmpty(s.GemSlots))
			{
				string[] slotArray = s.GemSlots.Split(new char[]{';'});
				for (int i = 0; i < slotArray.Length && i < gemSlots.Length; i++)
				{
					gemSlots[i] = System.Int32.Parse(slotArray[i]);
				}
			}

			equipmentSetInfoList = new List<EquipmentSetInfo>();
			if (!string.IsNullOrEmpty(s.SetInfo))
			{
				string[] setArray = s.SetInfo.Split(new char[]{';'});
				for (int i = 0; i < setArray.Length; i++)
				{
					// Example: "1002:3:10;1005:1:5" gives two set entries, partners 1002 and 1005,
					// with attribute types 3 and 1 and values 10 and 5.
					string[] setArraySplit = setArray[i].Split(new char[]{':'});
					// An entry that does not parse is logged and skipped.
					try
					{
						// An entry with fewer than three parts fails at the index, and an empty
						// one, as from a trailing ';', fails in Parse; both land in the catch.
						equipmentSetInfoList.Add(new EquipmentSetInfo(System.Int32.Parse(setArraySplit[0]), System.Int32.Parse(setArraySplit[1]), System.Int32.Parse(setArraySplit[2])));
					}
					catch
					{
						Debug.Log(setArray[i]);
					}
				}
			}
		}

		/// <summary>
		/// The miss value: ID -1, empty name and no gem slots open.
		/// </summary>
		public EquipmentConfig()
		{
			// All stats and crackID stay 0 and the set list is empty, so ENnum stays 0.
			ID = -1;
			name = string.Empty;
			clickEffectPrefabName = string.Empty;
			gemSlots = new int[]{-1, -1, -1, -1};
		}

		public void PostProcess()
		{
			// Resolves each set entry's partner name and clears its triggered mark.
			for (int i = 0; i < equipmentSetInfoList.Count; i++)
			{
				equipmentSetInfoList[i].PostProcess();
			}
		}
	}

	public class EquipmentRankConfig
	{
		public int rankID;
		public int rarityColorID;
		public string suffix;
		public double attributeMultiplier;
		public int needPlayerRebornTimes;

		public EquipmentRankConfig(m.EquipmentRankConfig s)
		{
			rankID = s.RankID;
			rarityColorID = s.RarityColorID;
			suffix = s.Suffix;
			attributeMultiplier = s.AttributeMultiplier;
			needPlayerRebornTimes = s.NeedPlayerRebornTimes;
		}

		public EquipmentRankConfig()
		{
			// Numbers stay 0, so a missing rank has an attributeMultiplier of 0, not 1.
			suffix = string.Empty;
		}
	}

	public class EquipmentRaiseConfig
	{
		public int raiseID;
		public int crackNumNeeded;
		public int raiseStoneNum;
		public double attributeMultiplier;
		public int needPlayerRebornTimes;

		public EquipmentRaiseConfig(m.EquipmentRaiseConfig s)
		{
			raiseID = s.RaiseID;
			crackNumNeeded = s.CrackNumNeeded;
			raiseStoneNum = s.RaiseStoneNum;
			attributeMultiplier = s.AttributeMultiplier;
			needPlayerRebornTimes = s.NeedPlayerRebornTimes;
		}

		/// <summary>
		/// A missing raise likewise gives a multiplier of 0 and zero costs.
		/// </summary>
		public EquipmentRaiseConfig()
		{
		}
	}

	public class EquipmentShinningConfig
	{
		public int equipmentShinningLevel;
		public int totalApptitude;
		public double attributeValueUp;

		public EquipmentShinningConfig(EquipmentShineConfig s)
		{
			equipmentShinningLevel = s.ShinningLevel;
			totalApptitude = s.TotalApptitude;
			attributeValueUp = s.AttributeValueUp;
		}

		/// <summary>
		/// The hand-added level 0 row is built here, with a threshold and bonus of 0.
		/// </summary>
		public EquipmentShinningConfig()
		{
		}
	}

	public class EquipmentEnchantConfig
	{
		public int enchantType;
		public string icon;
		public string description;

		public EquipmentEnchantConfig(m.EquipmentEnchantConfig s)
		{
			enchantType = s.EnchantType;
			icon = s.Icon;
			description = s.Description;
		}

		public EquipmentEnchantConfig()
		{
			icon = string.Empty;
			description = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		// Equipment is loaded and resolved first; the tables after it do not depend on it.
		ReceiveNewData(LoadPoto<m.EquipmentConfig>("EquipmentConfig").ToArray());

		List<m.EquipmentRankConfig> tmpRankConfigs = LoadPoto<m.EquipmentRankConfig>("EquipmentRankConfig");
		for (int i = 0; i < tmpRankConfigs.Count; i++)
		{
			EquipmentRankConfig tmpConfig = new EquipmentRankConfig(tmpRankConfigs[i]);
			// These tables use Add, so a duplicate key, or a second Init, throws.
			equipmentRankConfigDic.Add(tmpConfig.rankID, tmpConfig);
		}

		List<m.EquipmentRaiseConfig> tmpRaiseConfigs = LoadPoto<m.EquipmentRaiseConfig>("EquipmentRaiseConfig");
		for (int i = 0; i < tmpRaiseConfigs.Count; i++)
		{
			EquipmentRaiseConfig tmpConfig = new EquipmentRaiseConfig(tmpRaiseConfigs[i]);
			equipmentRaiseConfigDic.Add(tmpConfig.raiseID, tmpConfig);
		}

		// Level 0 is a zero entry added by hand, as for the companions.
		equipmentShinningConfigDic.Add(0, new EquipmentShinningConfig());
		List<EquipmentShineConfig> tmpShineConfigs = LoadPoto<EquipmentShineConfig>("EquipmentShineConfig");
		for (int i = 0; i < tmpShineConfigs.Count; i++)
		{
			EquipmentShinningConfig tmpConfig = new EquipmentShinningConfig(tmpShineConfigs[i]);
			// A shine row with level 0 would collide with the hand-added row and throw.
			equipmentShinningConfigDic.Add(tmpConfig.equipmentShinningLevel, tmpConfig);
		}

		List<m.EquipmentEnchantConfig> tmpEnchantConfigs = LoadPoto<m.EquipmentEnchantConfig>("EquipmentEnchantConfig");
		for (int i = 0; i < tmpEnchantConfigs.Count; i++)
		{
			EquipmentEnchantConfig tmpConfig = new EquipmentEnchantConfig(tmpEnchantConfigs[i]);
			equipmentEnchantConfigDic.Add(tmpConfig.enchantType, tmpConfig);
		}

		List<EquipmentLevelConfig> tmpLevelConfigs = LoadPoto<EquipmentLevelConfig>("EquipmentLevelConfig");
		for (int i = 0; i < tmpLevelConfigs.Count; i++)
		{
			equipmentLevelGoldCostDic.Add(tmpLevelConfigs[i].Level, tmpLevelConfigs[i].GoldCost);
		}
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID, then resolves the set partner names again.
	/// </summary>
	public static void ReceiveNewData(m.EquipmentConfig[] equipmentConfigs)
	{
		if (equipmentConfigs == null)
		{
			return;
		}

		for (int i = 0; i < equipmentConfigs.Length; i++)
		{
			EquipmentConfig tmpConfig = new EquipmentConfig(equipmentConfigs[i]);
			EquipmentConfig oldConfig;
			if (equipmentConfigDic.TryGetValue(tmpConfig.ID, out oldConfig))
			{
				// Replacing in place keeps list order, so an earlier crack match stays earlier
				// after an update.
				equipmentConfigList[equipmentConfigList.IndexOf(oldConfig)] = tmpConfig;
			}
			else
			{
				equipmentConfigList.Add(tmpConfig);
			}
			equipmentConfigDic[tmpConfig.ID] = tmpConfig;
		}

		// Runs over the whole list, not only the new rows, because a new row can be the partner of
		// an old one.
		for (int i = 0; i < equipmentConfigList.Count; i++)
		{
			equipmentConfigList[i].PostProcess();
		}
	}

	/// <summary>
	/// Unknown IDs log an error and give a config with ID -1.
	/// </summary>
	public static EquipmentConfig GetEquipmentConfig(int ID)
	{
		EquipmentConfig tmpConfig;
		if (equipmentConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetEquipmentConfig failed ID = " + ID);
		return new EquipmentConfig();
	}

	/// <summary>
	/// The first equipment whose crack item is crackItemID.
	/// </summary>
	public static EquipmentConfig GetEquipmentConfigForTargetCrack(int crackItemID)
	{
		// Linear search in list order; if two equipments share a crack ID, the first one loaded
		// wins.
		for (int i = 0; i < equipmentConfigList.Count; i++)
		{
			if (equipmentConfigList[i].crackID == crackItemID)
			{
				return equipmentConfigList[i];
			}
		}

		Debug.LogError("GetEquipmentConfigForTargetCrack notFound crackItemID = " + crackItemID);
		return new EquipmentConfig();
	}

	public static EquipmentRankConfig GetEquipmentRankConfig(int rankID)
	{
		EquipmentRankConfig tmpConfig;
		if (equipmentRankConfigDic.TryGetValue(rankID, out tmpConfig))
		{
			return tmpConfig;
		}
		// Unlike the ID, crack and enchant lookups, a missing rank, raise or shine level logs no
		// error.
		return new EquipmentRankConfig();
	}

	public static EquipmentRaiseConfig GetEquipmentRaiseConfig(int raiseID)
	{
		EquipmentRaiseConfig tmpConfig;
		if (equipmentRaiseConfigDic.TryGetValue(raiseID, out tmpConfig))
		{
			return tmpConfig;
		}
		return new EquipmentRaiseConfig();
	}

	public static EquipmentShinningConfig GetEquipmentShinningConfig(int inputLevel)
	{
		EquipmentShinningConfig tmpConfig;
		if (equipmentShinningConfigDic.TryGetValue(inputLevel, out tmpConfig))
		{
			return tmpConfig;
		}
		return new EquipmentShinningConfig();
	}

	/// <summary>
	/// The row with the highest threshold not above inputTotalApptitude; the level 0 row when
	/// none is reached.
	/// </summary>
	public static EquipmentShinningConfig GetEquipmentShinningConfigByTotalApptitude(float inputTotalApptitude)
	{
		// Starts from the level 0 row (threshold 0). The loop keeps any row whose threshold is
		// reached and not below the current best, so dictionary order does not matter. Example:
		// thresholds 0, 100 and 250 with input 180 pick the 100 row, and an input below 0 keeps
		// the level 0 row.
		EquipmentShinningConfig tmpConfig = equipmentShinningConfigDic[0];
		foreach (KeyValuePair<int, EquipmentShinningConfig> kvp in equipmentShinningConfigDic)
		{
			if (inputTotalApptitude >= kvp.Value.totalApptitude && kvp.Value.totalApptitude >= tmpConfig.totalApptitude)
			{
				tmpConfig = kvp.Value;
			}
		}
		return tmpConfig;
	}

	public static EquipmentEnchantConfig GetEquipmentEnchantConfig(int enchantType)
	{
		EquipmentEnchantConfig tmpConfig;
		if (equipmentEnchantConfigDic.TryGetValue(enchantType, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetEquipmentEnchantConfig failed type = " + enchantType);
		return new EquipmentEnchantConfig();
	}

	/// <summary>
	/// The gold that one level up from inputLevel costs; a level past the table costs as much as
	/// the highest level listed.
	/// </summary>
	public static double GetEquipmentLevelGoldCost(int inputLevel)
	{
		double cost;
		// Example: with levels 1 to 50 listed, 30 returns its own cost and 60 returns level 50's.
		// With no level 0 row, an input of 0 or below finds nothing, logs an error and returns 0.
		if (equipmentLevelGoldCostDic.TryGetValue(inputLevel, out cost))
		{
			return cost;
		}

		int topLevel = -1;
		// Only keys of 0 or more can be chosen, since a key must exceed the starting -1.
		foreach (KeyValuePair<int, double> kvp in equipmentLevelGoldCostDic)
		{
			if (kvp.Key <= inputLevel && kvp.Key > topLevel)
			{
				topLevel = kvp.Key;
			}
		}

		if (topLevel >= 0)
		{
			return equipmentLevelGoldCostDic[topLevel];
		}

		Debug.LogError("GetEquipmentLevelGoldCost failed level = " + inputLevel);
		return 0;
	}

	/// <summary>
	/// Recomputes ENnum of every equipment as the number of its set partners now equipped, and
	/// marks each set entry triggered or not. Call again whenever the equipped list changes.
	/// </summary>
	public static void UpdateEquipmentENnum()
	{
		// The equipped IDs are collected once, so each set check is a search of this list.
		List<int> equippedIDs = new List<int>();
		for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
		{
			equippedIDs.Add(GameData.Instance.playerInfo.equippedWeaponList[i].ItemID);
		}

		for (int i = 0; i < equipmentConfigList.Count; i++)
		{
			int tmpENnum = 0;
			for (int j = 0; j < equipmentConfigList[i].equipmentSetInfoList.Count; j++)
			{
				EquipmentSetInfo setInfo = equipmentConfigList[i].equipmentSetInfoList[j];
				// This checks only presence, so a partner equipped twice still counts once per set
				// entry. Example: set entries for 1002 and 1005 with only 1002 equipped give ENnum
				// 1.
				setInfo.isTriggered = equippedIDs.Contains(setInfo.targetEquipmentID);
				if (setInfo.isTriggered)
				{
					tmpENnum++;
				}
			}
			equipmentConfigList[i].ENnum = tmpENnum;
		}
	}
}
