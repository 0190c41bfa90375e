/*
 * Loads four level tables, for equipment and companion resonance and star marks, each into a
 * static dictionary keyed by level. ReadData first puts an empty row at level 0 in every table, so
 * a lookup always has a base entry with zero needs and zero bonus. Level lookups go through
 * GetByLevel, which falls back to the highest level present. The total-star lookups scan a star
 * mark table for the highest level whose star need is met. There is no merge entry point: rows go
 * in with Dictionary.Add, so Init must run only once.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the star mark and resonance levels of equipment and companions. Each table
/// gets a zero level 0 row added by hand. Init must run once before any lookup.
/// </summary>
public class StarMarkAndResonanceConfigManager : ProtoBase
{
	public static Dictionary<int, EquipmentResonanceConfig> equipmentResonanceConfigDic = new Dictionary<int, EquipmentResonanceConfig>();
	public static Dictionary<int, EquipmentStarMarkConfig> equipmentStarMarkConfigDic = new Dictionary<int, EquipmentStarMarkConfig>();
	public static Dictionary<int, RetinueResonanceConfig> retinueResonanceConfigDic = new Dictionary<int, RetinueResonanceConfig>();
	public static Dictionary<int, RetinueStarMarkConfig> retinueStarMarkConfigDic = new Dictionary<int, RetinueStarMarkConfig>();

	public class EquipmentResonanceConfig
	{
		public int resonanceLevel;
		public int equipmentNumNeeded;
		public int rankNeeded;
		public double attributePercentageUp;

		public EquipmentResonanceConfig(m.EquipmentResonanceConfig s)
		{
			resonanceLevel = s.ResonanceLevel;
			equipmentNumNeeded = s.EquipmentNumNeeded;
			rankNeeded = s.RankNeeded;
			attributePercentageUp = s.AttributePercentageUp;
		}

		public EquipmentResonanceConfig()
		{
		}
	}

	public class EquipmentStarMarkConfig
	{
		public int starMarkLevel;
		public int totalStarNeeded;
		public double attributePercentageUp;

		public EquipmentStarMarkConfig(m.EquipmentStarMarkConfig s)
		{
			starMarkLevel = s.StarMarkLevel;
			totalStarNeeded = s.TotalStarNeeded;
			attributePercentageUp = s.AttributePercentageUp;
		}

		public EquipmentStarMarkConfig()
		{
		}
	}

	public class RetinueResonanceConfig
	{
		public int resonanceLevel;
		public int retinueNumNeeded;
		public int rankNeeded;
		public double attributePercentageUp;

		public RetinueResonanceConfig(m.RetinueResonanceConfig s)
		{
			resonanceLevel = s.ResonanceLevel;
			retinueNumNeeded = s.RetinueNumNeeded;
			rankNeeded = s.RankNeeded;
			attributePercentageUp = s.AttributePercentageUp;
		}

		public RetinueResonanceConfig()
		{
		}
	}

	public class RetinueStarMarkConfig
	{
		public int starMarkLevel;
		public int totalStarNeeded;
		public double attributePercentageUp;

		public RetinueStarMarkConfig(m.RetinueStarMarkConfig s)
		{
			starMarkLevel = s.StarMarkLevel;
			totalStarNeeded = s.TotalStarNeeded;
			attributePercentageUp = s.AttributePercentageUp;
		}

		public RetinueStarMarkConfig()
		{
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		// Dictionary.Add throws on a key already present. A file row at level 0, a repeated level
		// or a second Init therefore stops loading with an exception.
		equipmentResonanceConfigDic.Add(0, new EquipmentResonanceConfig());
		List<m.EquipmentResonanceConfig> tmpEquipmentResonance = LoadPoto<m.EquipmentResonanceConfig>("EquipmentResonanceConfig");
		for (int i = 0; i < tmpEquipmentResonance.Count; i++)
		{
			EquipmentResonanceConfig tmpConfig = new EquipmentResonanceConfig(tmpEquipmentResonance[i]);
			equipmentResonanceConfigDic.Add(tmpConfig.resonanceLevel, tmpConfig);
		}

		equipmentStarMarkConfigDic.Add(0, new EquipmentStarMarkConfig());
		List<m.EquipmentStarMarkConfig> tmpEquipmentStarMark = LoadPoto<m.EquipmentStarMarkConfig>("EquipmentStarMarkConfig");
		for (int i = 0; i < tmpEquipmentStarMark.Count; i++)
		{
			EquipmentStarMarkConfig tmpConfig = new EquipmentStarMarkConfig(tmpEquipmentStarMark[i]);
			equipmentStarMarkConfigDic.Add(tmpConfig.starMarkLevel, tmpConfig);
		}

		retinueResonanceConfigDic.Add(0, new RetinueResonanceConfig());
		List<m.RetinueResonanceConfig> tmpRetinueResonance = LoadPoto<m.RetinueResonanceConfig>("RetinueResonanceConfig");
		for (int i = 0; i < tmpRetinueResonance.Count; i++)
		{
			RetinueResonanceConfig tmpConfig = new RetinueResonanceConfig(tmpRetinueResonance[i]);
			retinueResonanceConfigDic.Add(tmpConfig.resonanceLevel, tmpConfig);
		}

		retinueStarMarkConfigDic.Add(0, new RetinueStarMarkConfig());
		List<m.RetinueStarMarkConfig> tmpRetinueStarMark = LoadPoto<m.RetinueStarMarkConfig>("RetinueStarMarkConfig");
		for (int i = 0; i < tmpRetinueStarMark.Count; i++)
		{
			RetinueStarMarkConfig tmpConfig = new RetinueStarMarkConfig(tmpRetinueStarMark[i]);
			retinueStarMarkConfigDic.Add(tmpConfig.starMarkLevel, tmpConfig);
		}
	}

	/// <summary>
	/// The entry of the level; a level past the table gives the top level's entry.
	/// </summary>
	static T GetByLevel<T>(Dictionary<int, T> dic, int level)
	{
		T tmpConfig;
		// Any level that is not a key takes the highest key, whether it lies above the table, is
		// negative or falls in a gap. For levels 0 to 5, asking for 9 or for -1 both give level 5.
		if (dic.TryGetValue(level, out tmpConfig))
		{
			return tmpConfig;
		}

		// Starting at 0 works because level 0 is always present after ReadData; on an empty
		// dictionary the final index would throw.
		int topLevel = 0;
		foreach (KeyValuePair<int, T> kvp in dic)
		{
			if (kvp.Key > topLevel)
			{
				topLevel = kvp.Key;
			}
		}
		return dic[topLevel];
	}

	public static EquipmentResonanceConfig GetEquipmentResonanceConfig(int resonanceLevel)
	{
		return GetByLevel(equipmentResonanceConfigDic, resonanceLevel);
	}

	public static EquipmentStarMarkConfig GetEquipmentStarConfig(int starMarkLevel)
	{
		return GetByLevel(equipmentStarMarkConfigDic, starMarkLevel);
	}

	public static RetinueResonanceConfig GetRetinueResonanceConfig(int resonanceLevel)
	{
		return GetByLevel(retinueResonanceConfigDic, resonanceLevel);
	}

	public static RetinueStarMarkConfig GetRetinueStarMarkConfig(int starMarkLevel)
	{
		return GetByLevel(retinueStarMarkConfigDic, starMarkLevel);
	}

	/// <summary>
	/// The highest star mark level whose star need totalStarNum meets.
	/// </summary>
	public static EquipmentStarMarkConfig GetEquipmentStarConfigWithTotalStarNum(int totalStarNum)
	{
		// The added level 0 row needs zero stars, so it is the answer when no real level is
		// reached.
		EquipmentStarMarkConfig result = equipmentStarMarkConfigDic[0];
		foreach (KeyValuePair<int, EquipmentStarMarkConfig> kvp in equipmentStarMarkConfigDic)
		{
			// The level check keeps the highest level reached, whatever order the dictionary
			// enumerates. With level 1 needing 10 stars and level 2 needing 30, a total of 25
			// gives level 1 and a total of 30 gives level 2.
			if (totalStarNum >= kvp.Value.totalStarNeeded && kvp.Value.starMarkLevel > result.starMarkLevel)
			{
				result = kvp.Value;
			}
		}
		return result;
	}

	public static RetinueStarMarkConfig GetRetinueStarMarkConfigWithTotalStarNum(int totalStarNum)
	{
		// Same rule as the equipment version, applied to the companion star mark table.
		RetinueStarMarkConfig result = retinueStarMarkConfigDic[0];
		foreach (KeyValuePair<int, RetinueStarMarkConfig> kvp in retinueStarMarkConfigDic)
		{
			if (totalStarNum >= kvp.Value.totalStarNeeded && kvp.Value.starMarkLevel > result.starMarkLevel)
			{
				result = kvp.Value;
			}
		}
		return result;
	}
}
