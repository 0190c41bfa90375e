/*
 * Loads the mine type table and the mine level table once into two static dictionaries and answers
 * lookups by mine ID and by mine level. Init must run before the getters. ReadData uses
 * Dictionary.Add, so a repeated key in either table, or a second Init, throws. A missing key logs
 * an error and returns a new default object instead of null.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the mine types and mine levels of the cliff mountain mining field. Init must
/// run once before any lookup.
/// </summary>
public class MineConfigManager : ProtoBase
{
	public static Dictionary<int, MineTypeConfig> mineTypeConfigDic = new Dictionary<int, MineTypeConfig>();
	public static Dictionary<int, MineLevelConfig> mineLevelConfigDic = new Dictionary<int, MineLevelConfig>();

	public class MineTypeConfig
	{
		public int mineID;
		public string mineName;
		public string mineIcon;
		/// <summary>
		/// The item the mine yields.
		/// </summary>
		public C_Item mineProduction;

		/// <summary>
		/// ProductionType is one "type:id" or "type:id:num" item.
		/// </summary>
		public MineTypeConfig(MineConfig s)
		{
			mineID = s.MineID;
			mineName = s.MineName;
			mineIcon = s.MineIcon;
			// A null or empty ProductionType gives an empty item instead of being parsed.
			mineProduction = string.IsNullOrEmpty(s.ProductionType) ? new C_Item() : new C_Item(s.ProductionType);
		}

		public MineTypeConfig()
		{
			// This is the default returned by a failed lookup: ID -1 and empty strings, so callers
			// never receive null.
			mineID = -1;
			mineName = string.Empty;
			mineIcon = string.Empty;
			mineProduction = new C_Item();
		}
	}

	public class MineLevelConfig
	{
		public int mineLevel;
		public int productionAmount;

		public MineLevelConfig(HomemineConfig s)
		{
			mineLevel = s.MineLevel;
			productionAmount = s.ProductionAmount;
		}

		/// <summary>
		/// Left empty, so mineLevel and productionAmount stay 0 in the object returned by a failed
		/// lookup.
		/// </summary>
		public MineLevelConfig()
		{
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<MineConfig> tmpMineConfigs = LoadPoto<MineConfig>("MineConfig");
		for (int i = 0; i < tmpMineConfigs.Count; i++)
		{
			MineTypeConfig tmpConfig = new MineTypeConfig(tmpMineConfigs[i]);
			mineTypeConfigDic.Add(tmpConfig.mineID, tmpConfig);
		}

		List<HomemineConfig> tmpHomemineConfigs = LoadPoto<HomemineConfig>("HomemineConfig");
		for (int i = 0; i < tmpHomemineConfigs.Count; i++)
		{
			MineLevelConfig tmpConfig = new MineLevelConfig(tmpHomemineConfigs[i]);
			// Keyed on mineLevel, so each level may appear only once in the table.
			mineLevelConfigDic.Add(tmpConfig.mineLevel, tmpConfig);
		}
	}

	public static MineTypeConfig GetMineTypeConfig(int mineType)
	{
		MineTypeConfig tmpConfig;
		if (mineTypeConfigDic.TryGetValue(mineType, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetMineTypeConfig failed mineType = " + mineType);
		return new MineTypeConfig();
	}

	public static MineLevelConfig GetMineLevelConifg(int mineLevel)
	{
		MineLevelConfig tmpConfig;
		if (mineLevelConfigDic.TryGetValue(mineLevel, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetMineLevelConifg failed mineLevel = " + mineLevel);
		return new MineLevelConfig();
	}
}
