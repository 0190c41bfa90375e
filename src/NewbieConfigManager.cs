/*
 * Loads three newbie tables once into static dictionaries. Boss rows are keyed by boss ID, monster
 * rows by monster level and player rows by player level. Each getter looks up its dictionary and
 * falls back to a new zeroed config on a miss.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the newbie tables: the fixed stats the first battles use instead of the
/// scaled ones. Init must run once before any lookup.
/// </summary>
public class NewbieConfigManager : ProtoBase
{
	/// <summary>
	/// Filled only by ReadData. Each getter hands out the stored instance, so a caller that changes
	/// its fields changes the table for everyone.
	/// </summary>
	public static Dictionary<int, NewbieBossConfig> newbieBossConfigDic = new Dictionary<int, NewbieBossConfig>();
	public static Dictionary<int, NewbieMonsterConfig> newbieMonsterConfigDic = new Dictionary<int, NewbieMonsterConfig>();
	public static Dictionary<int, NewbiePlayerConfig> newbiePlayerConfigDic = new Dictionary<int, NewbiePlayerConfig>();

	/// <summary>
	/// Copies one row of the generated m.NewbieBossConfig into plain fields. The parameterless
	/// constructor leaves every field 0 and serves as the miss value.
	/// </summary>
	public class NewbieBossConfig
	{
		/// <summary>
		/// 0 when the boss has no newbie stats.
		/// </summary>
		public int newbieBossID;
		public double newbieBossHP;
		public double newbieBossDamageAttack;
		public double newbieBossCriticalRate;
		public double newbieBossParryRate;

		public NewbieBossConfig(m.NewbieBossConfig s)
		{
			newbieBossID = s.NewbieBossID;
			newbieBossHP = s.NewbieBossHP;
			newbieBossDamageAttack = s.NewbieBossDamageAttack;
			newbieBossCriticalRate = s.NewbieBossCriticalRate;
			newbieBossParryRate = s.NewbieBossParryRate;
		}

		public NewbieBossConfig()
		{
		}
	}

	/// <summary>
	/// Keyed by monsterLevel, not by an ID. A miss leaves HP and attack at 0.
	/// </summary>
	public class NewbieMonsterConfig
	{
		public int monsterLevel;
		public double newbieMonsterHP;
		public double newbieMonsterDamageAttack;
		public double newbieMonsterCritialLevel;
		public double newbieMonsterParryLevel;

		public NewbieMonsterConfig(m.NewbieMonsterConfig s)
		{
			monsterLevel = s.MonsterLevel;
			newbieMonsterHP = s.NewbieMonsterHP;
			newbieMonsterDamageAttack = s.NewbieMonsterDamageAttack;
			newbieMonsterCritialLevel = s.NewbieMonsterCritialLevel;
			newbieMonsterParryLevel = s.NewbieMonsterParryLevel;
		}

		public NewbieMonsterConfig()
		{
		}
	}

	/// <summary>
	/// Keyed by playerLevel, so each level has at most one row.
	/// </summary>
	public class NewbiePlayerConfig
	{
		public int playerLevel;
		public double newbiePlayerHP;
		public double newbiePlayerDamageAttack;

		public NewbiePlayerConfig(m.NewbiePlayerConfig s)
		{
			playerLevel = s.PlayerLevel;
			newbiePlayerHP = s.NewbiePlayerHP;
			newbiePlayerDamageAttack = s.NewbiePlayerDamageAttack;
		}

		public NewbiePlayerConfig()
		{
		}
	}

	/// <summary>
	/// Nothing guards a second call. Rows are stored with the indexer, so a repeat load overwrites
	/// entries instead of throwing.
	/// </summary>
	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.NewbieBossConfig> tmpBossConfigs = LoadPoto<m.NewbieBossConfig>("NewbieBossConfig");
		for (int i = 0; i < tmpBossConfigs.Count; i++)
		{
			NewbieBossConfig tmpConfig = new NewbieBossConfig(tmpBossConfigs[i]);
			// Indexer assignment means that if two rows share a boss ID, the later row replaces
			// the earlier one without an error. The same holds for the two loops below.
			newbieBossConfigDic[tmpConfig.newbieBossID] = tmpConfig;
		}

		List<m.NewbieMonsterConfig> tmpMonsterConfigs = LoadPoto<m.NewbieMonsterConfig>("NewbieMonsterConfig");
		for (int i = 0; i < tmpMonsterConfigs.Count; i++)
		{
			NewbieMonsterConfig tmpConfig = new NewbieMonsterConfig(tmpMonsterConfigs[i]);
			newbieMonsterConfigDic[tmpConfig.monsterLevel] = tmpConfig;
		}

		List<m.NewbiePlayerConfig> tmpPlayerConfigs = LoadPoto<m.NewbiePlayerConfig>("NewbiePlayerConfig");
		for (int i = 0; i < tmpPlayerConfigs.Count; i++)
		{
			NewbiePlayerConfig tmpConfig = new NewbiePlayerConfig(tmpPlayerConfigs[i]);
			newbiePlayerConfigDic[tmpConfig.playerLevel] = tmpConfig;
		}
	}

	/// <summary>
	/// A boss without newbie stats gives a config with newbieBossID 0.
	/// </summary>
	public static NewbieBossConfig GetNewbieBossConfig(int bossID)
	{
		NewbieBossConfig tmpConfig;
		if (newbieBossConfigDic.TryGetValue(bossID, out tmpConfig))
		{
			return tmpConfig;
		}
		// No error is logged here, unlike the monster and player getters, so a missing boss is an
		// expected case for callers.
		return new NewbieBossConfig();
	}

	public static NewbieMonsterConfig GetNewbieMonsterConfig(int monsterLevel)
	{
		NewbieMonsterConfig tmpConfig;
		if (newbieMonsterConfigDic.TryGetValue(monsterLevel, out tmpConfig))
		{
			return tmpConfig;
		}

		// On a miss the error is logged, but a zeroed config is still returned so the caller goes
		// on.
		Debug.LogError("GetNewbieMonsterConfig failed level = " + monsterLevel);
		return new NewbieMonsterConfig();
	}

	public static NewbiePlayerConfig GetNewbiePlayerConfig(int playerLevel)
	{
		NewbiePlayerConfig tmpConfig;
		if (newbiePlayerConfigDic.TryGetValue(playerLevel, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetNewbiePlayerConfig failed level = " + playerLevel);
		// The fallback has level 0 and zero stats, and it is a fresh object, not stored in the
		// dictionary.
		return new NewbiePlayerConfig();
	}
}
