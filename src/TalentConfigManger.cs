/*
 * Loads the talent, talent creation and talent level tables into static dictionaries and serves
 * lookups on them. Init reads the three files and passes them to ReceiveNewData, which merges rows
 * by key and refreshes totalTalentConfigNum. On a miss, each getter logs an error and returns a
 * placeholder whose numbers are zero. GetLevelUpTargetLevelNeedTalentPtNum then counts such a
 * level as costing nothing. Creation cost is keyed by the number of talents owned, and level-up
 * cost by the level being left.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the talent, talent creation and talent level tables. Init must run once
/// before any lookup.
/// </summary>
public class TalentConfigManger : ProtoBase
{
	public static Dictionary<int, TalentConfig> talentConfigDic = new Dictionary<int, TalentConfig>();
	public static Dictionary<int, TalentCreateConfig> talentCreateConfigDic = new Dictionary<int, TalentCreateConfig>();
	public static Dictionary<int, TalentLevelConfig> talentLevelConfigDic = new Dictionary<int, TalentLevelConfig>();

	/// <summary>
	/// How many talents the table offers.
	/// </summary>
	public static int totalTalentConfigNum = 0;

	public class TalentConfig
	{
		public int ID;
		public string talentName;
		public string icon;
		public string talentDescript;
		public int maxLevel;
		public int primaryAttibutes;
		public int attributeGrowth;

		public TalentConfig(m.TalentConfig s)
		{
			ID = s.ID;
			talentName = s.TalentName;
			icon = s.Icon;
			talentDescript = s.TalentDescript;
			maxLevel = s.MaxLevel;
			primaryAttibutes = s.PrimaryAttibutes;
			attributeGrowth = s.AttributeGrowth;
		}

		public TalentConfig()
		{
			ID = -1;
			talentName = string.Empty;
			icon = string.Empty;
			talentDescript = string.Empty;
		}
	}

	public class TalentCreateConfig
	{
		public int talentCount;
		public int createNeTalentNeedCount;

		public TalentCreateConfig(m.TalentCreateConfig s)
		{
			talentCount = s.TalentCount;
			createNeTalentNeedCount = s.CreateNeTalentNeedCount;
		}

		public TalentCreateConfig()
		{
		}
	}

	public class TalentLevelConfig
	{
		public int talentLevel;
		public int talentLevelUpNeedCount;

		public TalentLevelConfig(m.TalentLevelConfig s)
		{
			talentLevel = s.TalentLevel;
			talentLevelUpNeedCount = s.TalentLevelUpNeedCount;
		}

		public TalentLevelConfig()
		{
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<m.TalentConfig>("TalentConfig").ToArray(),
			LoadPoto<m.TalentCreateConfig>("TalentCreateConfig").ToArray(),
			LoadPoto<m.TalentLevelConfig>("TalentLevelConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same key. Any argument may be null.
	/// </summary>
	public static void ReceiveNewData(m.TalentConfig[] talentConfigs, m.TalentCreateConfig[] talentCreateConfigs, m.TalentLevelConfig[] talentLevelConfigs)
	{
		if (talentConfigs != null)
		{
			for (int i = 0; i < talentConfigs.Length; i++)
			{
				TalentConfig tmpConfig = new TalentConfig(talentConfigs[i]);
				talentConfigDic[tmpConfig.ID] = tmpConfig;
			}
			// Counts the distinct IDs in the whole table after the merge, not the rows just passed
			// in. It is only updated when talent rows are given.
			totalTalentConfigNum = talentConfigDic.Count;
		}

		if (talentCreateConfigs != null)
		{
			for (int i = 0; i < talentCreateConfigs.Length; i++)
			{
				TalentCreateConfig tmpConfig = new TalentCreateConfig(talentCreateConfigs[i]);
				// Keyed by talentCount, the number of talents owned when a new one is created.
				talentCreateConfigDic[tmpConfig.talentCount] = tmpConfig;
			}
		}

		if (talentLevelConfigs != null)
		{
			for (int i = 0; i < talentLevelConfigs.Length; i++)
			{
				TalentLevelConfig tmpConfig = new TalentLevelConfig(talentLevelConfigs[i]);
				talentLevelConfigDic[tmpConfig.talentLevel] = tmpConfig;
			}
		}
	}

	public static TalentConfig GetTalentConfig(int ID)
	{
		TalentConfig tmpConfig;
		if (talentConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetTalentConfig failed ID = " + ID);
		return new TalentConfig();
	}

	/// <summary>
	/// The cost of creating a talent while owning talentCount talents.
	/// </summary>
	public static TalentCreateConfig GetTalentCreateConfig(int talentCount)
	{
		TalentCreateConfig tmpConfig;
		if (talentCreateConfigDic.TryGetValue(talentCount, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetTalentCreateConfig failed talentCount = " + talentCount);
		// The placeholder's cost is 0.
		return new TalentCreateConfig();
	}

	public static TalentLevelConfig GetTalentLevelConfig(int talentLevel)
	{
		TalentLevelConfig tmpConfig;
		if (talentLevelConfigDic.TryGetValue(talentLevel, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetTalentLevelConfig failed level = " + talentLevel);
		return new TalentLevelConfig();
	}

	/// <summary>
	/// The talent points spent to bring a talent from level 1 up to targetLevel.
	/// </summary>
	public static double GetLevelUpTargetLevelNeedTalentPtNum(int targetLevel)
	{
		double total = 0;
		// Sums the costs of levels 1 to targetLevel - 1. For targetLevel 4 it adds the costs of
		// levels 1, 2 and 3, and a targetLevel of 1 or less gives 0.
		for (int level = 1; level < targetLevel; level++)
		{
			// A missing level logs an error and adds 0 from the placeholder.
			total += GetTalentLevelConfig(level).talentLevelUpNeedCount;
		}
		return total;
	}
}
