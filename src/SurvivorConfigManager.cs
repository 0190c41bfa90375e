/*
 * Loads the survivor trial's wave-to-boss table and its altar table into static dictionaries.
 * ReadData uses Dictionary.Add, so a repeated wave or altar ID throws, and Init must run only
 * once. GetAllBossID gathers the distinct bosses from the wave table. The altar getter logs an
 * error on a miss and returns a placeholder with ID -1.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the survivor trial waves and altars. Init must run once before any lookup.
/// </summary>
public class SurvivorConfigManager : ProtoBase
{
	/// <summary>
	/// Maps a wave number to the boss ID of that wave.
	/// </summary>
	public static Dictionary<int, int> waveBossIDDic = new Dictionary<int, int>();
	public static Dictionary<int, SurvivorAltarConfig> survivorAltarConfigDic = new Dictionary<int, SurvivorAltarConfig>();

	public class SurvivorAltarConfig
	{
		public int ID;
		public string name;
		public string relatedPrefabName;
		public int statusID;
		public int buffLevel;
		public int buffDuration;

		public SurvivorAltarConfig(m.SurvivorAltarConfig s)
		{
			ID = s.ID;
			name = s.Name;
			relatedPrefabName = s.relatedPrefabName;
			statusID = s.StatusID;
			buffLevel = s.BuffLevel;
			buffDuration = s.BuffDuration;
		}

		public SurvivorAltarConfig()
		{
			ID = -1;
			name = string.Empty;
			relatedPrefabName = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<SurvivorConfig> tmpSurvivorConfigs = LoadPoto<SurvivorConfig>("SurvivorConfig");
		for (int i = 0; i < tmpSurvivorConfigs.Count; i++)
		{
			waveBossIDDic.Add(tmpSurvivorConfigs[i].Wave, tmpSurvivorConfigs[i].BossID);
		}

		List<m.SurvivorAltarConfig> tmpAltarConfigs = LoadPoto<m.SurvivorAltarConfig>("SurvivorAltarConfig");
		for (int i = 0; i < tmpAltarConfigs.Count; i++)
		{
			SurvivorAltarConfig tmpConfig = new SurvivorAltarConfig(tmpAltarConfigs[i]);
			survivorAltarConfigDic.Add(tmpConfig.ID, tmpConfig);
		}
	}

	/// <summary>
	/// Every boss that a wave of the trial can bring, each once.
	/// </summary>
	public static List<int> GetAllBossID()
	{
		List<int> result = new List<int>();
		foreach (KeyValuePair<int, int> kvp in waveBossIDDic)
		{
			// Several waves may share a boss; the Contains check keeps each ID once, in the
			// dictionary's enumeration order.
			if (!result.Contains(kvp.Value))
			{
				result.Add(kvp.Value);
			}
		}
		return result;
	}

	public static SurvivorAltarConfig GetSurvivorTrialAltarConfig(int altarID)
	{
		SurvivorAltarConfig tmpConfig;
		if (survivorAltarConfigDic.TryGetValue(altarID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetSurvivorTrialAltarConfig failed ID = " + altarID);
		// A fresh placeholder per miss, with an empty name and prefab name rather than null.
		return new SurvivorAltarConfig();
	}
}
