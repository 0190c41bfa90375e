using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the monster prefix table. Init must run once before any lookup.
/// </summary>
public class ProfixConfigManager : ProtoBase
{
	public static Dictionary<int, ProfixConfig> profixConfigDic = new Dictionary<int, ProfixConfig>();

	public class ProfixConfig
	{
		public int ID;
		public string name;
		public int prefixRarity;
		/// <summary>
		/// Empty when the monster keeps its own model.
		/// </summary>
		public string alternativePrefabName;
		public float prefixHPMultiplier;
		public float prefixDamageMultiplier;
		public float prefixCriticalRateMultiplier;
		public float prefixParryRateMultiplier;
		public float prefixExtraCriticalDamage;
		public float prefixExtraParryDamage;
		public float prefixSpeedMultiplier;
		public List<int> extraSkillIDList = new List<int>();

		public ProfixConfig(m.ProfixConfig s)
		{
			ID = s.ID;
			name = s.Name;
			prefixRarity = s.PrefixRarity;
			alternativePrefabName = s.AlternativePrefabName == null ? string.Empty : s.AlternativePrefabName;
			prefixHPMultiplier = s.PrefixHPMultiplier;
			prefixDamageMultiplier = s.PrefixDamageMultiplier;
			prefixCriticalRateMultiplier = s.PrefixCriticalRateMultiplier;
			prefixParryRateMultiplier = s.PrefixParryRateMultiplier;
			prefixExtraCriticalDamage = s.PrefixExtraCriticalDamage;
			prefixExtraParryDamage = s.PrefixExtraParryDamage;
			prefixSpeedMultiplier = s.PrefixSpeedMultiplier;
			extraSkillIDList = StageConfigManager.ParseIntList(s.ExtraSkillID);
		}

		/// <summary>
		/// The miss value: no title, neutral multipliers, no extra skills.
		/// </summary>
		public ProfixConfig()
		{
			ID = -1;
			name = string.Empty;
			alternativePrefabName = string.Empty;
			prefixHPMultiplier = 1;
			prefixDamageMultiplier = 1;
			prefixCriticalRateMultiplier = 1;
			prefixParryRateMultiplier = 1;
			prefixSpeedMultiplier = 1;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<m.ProfixConfig>("ProfixConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID.
	/// </summary>
	public static void ReceiveNewData(m.ProfixConfig[] profixConfigs)
	{
		if (profixConfigs == null)
		{
			return;
		}

		for (int i = 0; i < profixConfigs.Length; i++)
		{
			ProfixConfig tmpConfig = new ProfixConfig(profixConfigs[i]);
			profixConfigDic[tmpConfig.ID] = tmpConfig;
		}
	}

	public static ProfixConfig GetProfixConfig(int ID)
	{
		ProfixConfig tmpConfig;
		if (profixConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}
		return new ProfixConfig();
	}
}
