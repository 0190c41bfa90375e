using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the guild tables: guild levels, guild boss damage marks, donations and guild
/// boss rank rewards. Init must run once before any lookup.
/// </summary>
public class GuildConfigManager : ProtoBase
{
	public static Dictionary<int, GuildRankConfig> guildRankConfigDic = new Dictionary<int, GuildRankConfig>();
	/// <summary>
	/// Kept sorted by damage, lowest first.
	/// </summary>
	public static List<GuildBossMarkConfig> guildBossMarkConfigList = new List<GuildBossMarkConfig>();
	public static Dictionary<int, GuildContributionConfig> guildContributionConfigDic = new Dictionary<int, GuildContributionConfig>();
	public static List<GuildBossRankConfig> guildBossRankConfigList = new List<GuildBossRankConfig>();

	public class GuildBossMarkConfig
	{
		public int ID;
		public double damage;
		public int point;

		public GuildBossMarkConfig(m.GuildBossMarkConfig s)
		{
			ID = s.ID;
			damage = s.Damage;
			point = s.Point;
		}

		public GuildBossMarkConfig()
		{
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<GuildRankConfig>("GuildRankConfig").ToArray(),
			LoadPoto<m.GuildBossMarkConfig>("GuildBossMarkConfig").ToArray(),
			LoadPoto<GuildContributionConfig>("GuildContributionConfig").ToArray(),
			LoadPoto<GuildBossRankConfig>("GuildBossRankConfig").ToArray());
	}

	/// <summary>
	/// Adds the guild levels and donations, replacing rows of the same key; new mark or rank rows
	/// replace that whole table. Any argument may be null.
	/// </summary>
	public static void ReceiveNewData(GuildRankConfig[] guildRankConfigs, m.GuildBossMarkConfig[] guildBossMarkConfigs, GuildContributionConfig[] guildContributionConfigs, GuildBossRankConfig[] guildBossRankConfigs)
	{
		if (guildRankConfigs != null)
		{
			for (int i = 0; i < guildRankConfigs.Length; i++)
			{
				guildRankConfigDic[guildRankConfigs[i].GuildLevel] = guildRankConfigs[i];
			}
		}

		if (guildBossMarkConfigs != null)
		{
			guildBossMarkConfigList = new List<GuildBossMarkConfig>();
			for (int i = 0; i < guildBossMarkConfigs.Length; i++)
			{
				guildBossMarkConfigList.Add(new GuildBossMarkConfig(guildBossMarkConfigs[i]));
			}
			guildBossMarkConfigList.Sort(delegate(GuildBossMarkConfig a, GuildBossMarkConfig b) { return a.damage.CompareTo(b.damage); });
		}

		if (guildContributionConfigs != null)
		{
			for (int i = 0; i < guildContributionConfigs.Length; i++)
			{
				guildContributionConfigDic[guildContributionConfigs[i].DonateType] = guildContributionConfigs[i];
			}
		}

		if (guildBossRankConfigs != null)
		{
			guildBossRankConfigList = new List<GuildBossRankConfig>(guildBossRankConfigs);
		}
	}

	/// <summary>
	/// The boss difficulty of the guild level that opens boss guildBossID; 0 when no level does.
	/// </summary>
	public static int GetGuildBossDifficultyFromGuildBossID(int guildBossID)
	{
		foreach (KeyValuePair<int, GuildRankConfig> kvp in guildRankConfigDic)
		{
			if (kvp.Value.OpenBossID == guildBossID)
			{
				return kvp.Value.BossDifficulty;
			}
		}

		Debug.LogError("GetGuildBossDifficultyFromGuildBossID failed guildBossID = " + guildBossID);
		return 0;
	}

	/// <summary>
	/// The highest mark the damage has reached; an empty mark (0 points) before the first.
	/// </summary>
	public static GuildBossMarkConfig GetGuildBossMarkConfig(double accumulatedDamage)
	{
		GuildBossMarkConfig result = new GuildBossMarkConfig();
		for (int i = 0; i < guildBossMarkConfigList.Count; i++)
		{
			if (accumulatedDamage >= guildBossMarkConfigList[i].damage)
			{
				result = guildBossMarkConfigList[i];
			}
			else
			{
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// The first mark the damage has not reached yet; the top mark once all are reached.
	/// </summary>
	public static GuildBossMarkConfig GetNextGuildBossMarkConfig(double accumulatedDamage)
	{
		for (int i = 0; i < guildBossMarkConfigList.Count; i++)
		{
			if (accumulatedDamage < guildBossMarkConfigList[i].damage)
			{
				return guildBossMarkConfigList[i];
			}
		}

		if (guildBossMarkConfigList.Count > 0)
		{
			return guildBossMarkConfigList[guildBossMarkConfigList.Count - 1];
		}
		return new GuildBossMarkConfig();
	}
}
