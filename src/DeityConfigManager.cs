/*
 * Loads the deity table and the deity level table into two static dictionaries, keyed by deity ID
 * and by slot index, and answers lookups from them. A miss logs an error and returns a new miss
 * value instead of null. Callers therefore never get null and can spot a miss only by its values:
 * ID -1 for a deity, and index and cost 0 for a level.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the deities and the reroll cost of each deity slot. Init must run once before
/// any lookup.
/// </summary>
public class DeityConfigManager : ProtoBase
{
	public static Dictionary<int, DeityConfig> deityConfigDic = new Dictionary<int, DeityConfig>();
	public static Dictionary<int, DeityLevelConfig> deityLevelConfigDic = new Dictionary<int, DeityLevelConfig>();

	public class DeityConfig
	{
		public int ID;
		public string deityName;
		public string deityIcon;

		public DeityConfig(m.DeityConfig s)
		{
			ID = s.ID;
			deityName = s.DeityName;
			deityIcon = s.DeityIcon;
		}

		public DeityConfig()
		{
			ID = -1;
			deityName = string.Empty;
			deityIcon = string.Empty;
		}
	}

	public class DeityLevelConfig
	{
		public int index;
		public int deityCost;

		public DeityLevelConfig(m.DeityLevelConfig s)
		{
			index = s.Index;
			deityCost = s.DeityCost;
		}

		/// <summary>
		/// Fields stay at their defaults, so the miss value has index 0 and a deity cost of 0.
		/// </summary>
		public DeityLevelConfig()
		{
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.DeityConfig> tmpDeityConfigs = LoadPoto<m.DeityConfig>("DeityConfig");
		for (int i = 0; i < tmpDeityConfigs.Count; i++)
		{
			DeityConfig tmpConfig = new DeityConfig(tmpDeityConfigs[i]);
			// Dictionary.Add throws on a repeated key, so a duplicate row in either table, or a
			// second Init, ends loading with an exception.
			deityConfigDic.Add(tmpConfig.ID, tmpConfig);
		}

		List<m.DeityLevelConfig> tmpDeityLevelConfigs = LoadPoto<m.DeityLevelConfig>("DeityLevelConfig");
		for (int i = 0; i < tmpDeityLevelConfigs.Count; i++)
		{
			DeityLevelConfig tmpConfig = new DeityLevelConfig(tmpDeityLevelConfigs[i]);
			deityLevelConfigDic.Add(tmpConfig.index, tmpConfig);
		}
	}

	public static DeityConfig GetDeityConfig(int ID)
	{
		DeityConfig tmpConfig;
		if (deityConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetDeityConfig failed ID = " + ID);
		// A fresh object each call, never stored, so changes made to it are not kept.
		return new DeityConfig();
	}

	public static DeityLevelConfig GetDeityLevelConfig(int index)
	{
		DeityLevelConfig tmpConfig;
		if (deityLevelConfigDic.TryGetValue(index, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetDeityLevelConfig failed index = " + index);
		return new DeityLevelConfig();
	}
}
