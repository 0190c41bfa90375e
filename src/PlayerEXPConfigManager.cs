using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the player level, reborn, level bonus and experience decay tables. Init must
/// run once before any lookup.
/// </summary>
public class PlayerEXPConfigManager : ProtoBase
{
	public static Dictionary<int, double> expNeedDic = new Dictionary<int, double>();
	public static Dictionary<int, RebornConfig> rebornConfigDic = new Dictionary<int, RebornConfig>();
	public static Dictionary<int, LvRaiseAttributeBonusConfig> lvRaiseAttributeBonusConfigDic = new Dictionary<int, LvRaiseAttributeBonusConfig>();
	public static List<ExpDecayConfig> expDecayConfigList = new List<ExpDecayConfig>();

	/// <summary>
	/// One function that a reborn unlocks, as the reborn result screen lists it.
	/// </summary>
	public class RebornUnlockFunctionInfo
	{
		public int rebornTimes;
		public string unlockFunctionName;
		public string unlockFunctionIcon;
		public string unlockFunctionDescription;
		public int functionVersionNeeded;

		/// <summary>
		/// Built from one "name|icon|description|functionVersionNeeded" entry.
		/// </summary>
		public RebornUnlockFunctionInfo(int inputRebornTimes, string inputString)
		{
			string[] parts = inputString.Split(new char[]{'|'});
			rebornTimes = inputRebornTimes;
			unlockFunctionName = parts[0];
			unlockFunctionIcon = parts.Length > 1 ? parts[1] : string.Empty;
			unlockFunctionDescription = parts.Length > 2 ? parts[2] : string.Empty;
			functionVersionNeeded = parts.Length > 3 ? System.Int32.Parse(parts[3]) : 0;
		}
	}

	public class RebornConfig
	{
		public int rebornTimes;
		public int needRebornStoneNum;
		public double attributeMultiplier;
		public int talentPt;
		public List<RebornUnlockFunctionInfo> rebornUnlockFunctionInfoList = new List<RebornUnlockFunctionInfo>();

		public RebornConfig(m.RebornConfig s)
		{
			rebornTimes = s.RebornTimes;
			needRebornStoneNum = s.NeedRebornStoneNum;
			attributeMultiplier = s.AttributeMultiplier;
			talentPt = s.TalentPt;

			rebornUnlockFunctionInfoList = new List<RebornUnlockFunctionInfo>();
			if (!string.IsNullOrEmpty(s.UnlockFunctionInfo))
			{
				string[] infoArray = s.UnlockFunctionInfo.Split(new char[]{';'});
				for (int i = 0; i < infoArray.Length; i++)
				{
					if (infoArray[i].Length > 0)
					{
						rebornUnlockFunctionInfoList.Add(new RebornUnlockFunctionInfo(rebornTimes, infoArray[i]));
					}
				}
			}
		}

		/// <summary>
		/// The miss value, for reborn counts past the table: nothing unlocks and the multiplier
		/// stays neutral.
		/// </summary>
		public RebornConfig()
		{
			attributeMultiplier = 1;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<ExpConfig>("ExpConfig").ToArray(),
			LoadPoto<m.RebornConfig>("RebornConfig").ToArray(),
			LoadPoto<LvRaiseAttributeBonusConfig>("LvRaiseAttributeBonusConfig").ToArray(),
			LoadPoto<ExpDecayConfig>("ExpDecayConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same key. Any argument may be null; new decay rows
	/// replace the whole decay table.
	/// </summary>
	public static void ReceiveNewData(ExpConfig[] expConfigs, m.RebornConfig[] rebornConfigs, LvRaiseAttributeBonusConfig[] lvRaiseAttributeBonusConfigs, ExpDecayConfig[] expDecayConfigs)
	{
		if (expConfigs != null)
		{
			for (int i = 0; i < expConfigs.Length; i++)
			{
				expNeedDic[expConfigs[i].Level] = expConfigs[i].ExpNeeded;
			}
		}

		if (rebornConfigs != null)
		{
			for (int i = 0; i < rebornConfigs.Length; i++)
			{
				RebornConfig tmpConfig = new RebornConfig(rebornConfigs[i]);
				rebornConfigDic[tmpConfig.rebornTimes] = tmpConfig;
			}
		}

		if (lvRaiseAttributeBonusConfigs != null)
		{
			for (int i = 0; i < lvRaiseAttributeBonusConfigs.Length; i++)
			{
				lvRaiseAttributeBonusConfigDic[lvRaiseAttributeBonusConfigs[i].LvOrRebornID] = lvRaiseAttributeBonusConfigs[i];
			}
		}

		if (expDecayConfigs != null)
		{
			expDecayConfigList = new List<ExpDecayConfig>(expDecayConfigs);
			expDecayConfigList.Sort(delegate(ExpDecayConfig a, ExpDecayConfig b) { return a.LevelGap.CompareTo(b.LevelGap); });
		}
	}

	/// <summary>
	/// The experience that levelling up from inputLevel needs; a level past the table needs as
	/// much as the highest level listed.
	/// </summary>
	public static double GetExpNeedForLevel(int inputLevel)
	{
		double expNeed;
		if (expNeedDic.TryGetValue(inputLevel, out expNeed))
		{
			return expNeed;
		}

		int topLevel = -1;
		foreach (KeyValuePair<int, double> kvp in expNeedDic)
		{
			if (kvp.Key <= inputLevel && kvp.Key > topLevel)
			{
				topLevel = kvp.Key;
			}
		}

		if (topLevel >= 0)
		{
			return expNeedDic[topLevel];
		}

		Debug.LogError("GetExpNeedForLevel failed level = " + inputLevel);
		return 0;
	}

	public static RebornConfig GetRebornConfig(int rebornTimes)
	{
		RebornConfig tmpConfig;
		if (rebornConfigDic.TryGetValue(rebornTimes, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetRebornConfig failed rebornTimes = " + rebornTimes);
		return new RebornConfig();
	}

	/// <summary>
	/// The stat factor of a level and a reborn count: the level row's level multiplier times the
	/// reborn row's reborn multiplier. A missing row counts as 1.
	/// </summary>
	public static double GetLevelRebornMultiplier(int level, int rebornTimes)
	{
		double levelMultiplier = 1;
		double rebornMultiplier = 1;

		LvRaiseAttributeBonusConfig tmpConfig;
		if (lvRaiseAttributeBonusConfigDic.TryGetValue(level, out tmpConfig))
		{
			levelMultiplier = tmpConfig.LvAttributeMultiplier;
		}
		if (lvRaiseAttributeBonusConfigDic.TryGetValue(rebornTimes, out tmpConfig))
		{
			rebornMultiplier = tmpConfig.RebornAttributeMultiplier;
		}

		return levelMultiplier * rebornMultiplier;
	}

	/// <summary>
	/// The decay text for fighting an enemy of enemyLevel at playerLevel: the text of the row
	/// with the highest level gap the player reaches, empty when no row is reached.
	/// </summary>
	public static string GetDecayString(int enemyLevel, int playerLevel)
	{
		int levelGap = playerLevel - enemyLevel;
		string decayString = string.Empty;

		for (int i = 0; i < expDecayConfigList.Count; i++)
		{
			if (levelGap >= expDecayConfigList[i].LevelGap)
			{
				decayString = expDecayConfigList[i].DecayString;
			}
			else
			{
				break;
			}
		}

		return decayString;
	}
}
