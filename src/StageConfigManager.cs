/*
 * Turns the big stage and small stage rows into lookup tables keyed by ID, held in static
 * dictionaries that the whole game shares. Init loads both tables from their files and hands them
 * to ReceiveNewData, which any caller may also use later to merge in more rows. The getters read
 * those dictionaries and, on a miss, log an error and return a fresh placeholder with ID -1
 * instead of null, so callers must check the ID. ParseIntList turns the semicolon lists in the
 * rows into ID lists, which link each big stage to its small stages.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the big and small stage tables. Init must run once before any lookup.
/// </summary>
public class StageConfigManager : ProtoBase
{
	/// <summary>
	/// Keyed by BigStageConfig.ID; rows are only added or replaced, never removed.
	/// </summary>
	public static Dictionary<int, BigStageConfig> bigStageConfigDic = new Dictionary<int, BigStageConfig>();
	public static Dictionary<int, SmallStageConfig> smallStageConfigDic = new Dictionary<int, SmallStageConfig>();

	/// <summary>
	/// The battle type of the first chapter's stages.
	/// </summary>
	public static class BigStageType
	{
		public const BattleStageType StageLevel1 = BattleStageType.NormalStage;
	}

	public class BigStageConfig
	{
		public int ID;
		public string name;
		public int difficulty;
		public int RebornNeededBonus;
		public int bossID_DMode;
		public List<int> containingSmallStageList = new List<int>();
		public int starNumThreshold1;
		public int starNumThreshold2;
		public int starNumThreshold3;

		public BigStageConfig(m.BigStageConfig s)
		{
			ID = s.ID;
			name = s.Name;
			difficulty = s.Difficulty;
			RebornNeededBonus = s.RebornNeededBonus;
			bossID_DMode = s.BossIDDMode;
			// GetBigStageConfigWithSmallStageID searches these IDs, so a small stage left out of
			// every list has no parent.
			containingSmallStageList = ParseIntList(s.ContainingSmallStage);
			starNumThreshold1 = s.StarNumThreshold1;
			starNumThreshold2 = s.StarNumThreshold2;
			starNumThreshold3 = s.StarNumThreshold3;
		}

		/// <summary>
		/// The miss value: ID -1 and no small stages.
		/// </summary>
		public BigStageConfig()
		{
			ID = -1;
			name = string.Empty;
		}
	}

	public class SmallStageConfig
	{
		public int ID;
		public string name;
		public int bossID;
		public int monsterLevel;
		public int challengeTimes;
		public int progress;
		public int relatedDropGroupID;
		public string terrain;
		public List<int> availableEnemyIDList = new List<int>();

		public SmallStageConfig(m.SmallStageConfig s)
		{
			ID = s.ID;
			name = s.Name;
			bossID = s.BossID;
			monsterLevel = s.MonsterLevel;
			challengeTimes = s.ChallengeTimes;
			progress = s.Progress;
			relatedDropGroupID = s.RelatedDropGroupID;
			terrain = s.Terrain;
			availableEnemyIDList = ParseIntList(s.AvailableEnemyID);
		}

		public SmallStageConfig()
		{
			ID = -1;
			name = string.Empty;
			terrain = string.Empty;
		}
	}

	/// <summary>
	/// Reads "1;2;3" into a list; an empty string gives an empty list.
	/// </summary>
	public static List<int> ParseIntList(string inputString)
	{
		List<int> result = new List<int>();
		// A null string is treated like an empty one.
		if (string.IsNullOrEmpty(inputString))
		{
			return result;
		}

		// Empty pieces are skipped, so "1;;3;" gives [1, 3]. A piece that is not a number makes
		// Int32.Parse throw out of the caller, and rows already stored stay in place.
		string[] array = inputString.Split(new char[]{';'});
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i].Length > 0)
			{
				result.Add(System.Int32.Parse(array[i]));
			}
		}
		return result;
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		// Both tables go through ReceiveNewData, so loading from file and later merges follow one
		// path.
		ReceiveNewData(LoadPoto<m.BigStageConfig>("BigStageConfig").ToArray(), LoadPoto<m.SmallStageConfig>("SmallStageConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID. Either argument may be null.
	/// </summary>
	public static void ReceiveNewData(m.BigStageConfig[] bigStageConfigs, m.SmallStageConfig[] smallStageConfigs)
	{
		if (bigStageConfigs != null)
		{
			for (int i = 0; i < bigStageConfigs.Length; i++)
			{
				BigStageConfig tmpConfig = new BigStageConfig(bigStageConfigs[i]);
				// If an ID repeats within the same array, the last row is kept.
				bigStageConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}

		if (smallStageConfigs != null)
		{
			for (int i = 0; i < smallStageConfigs.Length; i++)
			{
				SmallStageConfig tmpConfig = new SmallStageConfig(smallStageConfigs[i]);
				smallStageConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}
	}

	public static BigStageConfig GetBigStageConfig(int ID)
	{
		BigStageConfig tmpConfig;
		if (bigStageConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetBigStageConfig failed ID = " + ID);
		// Each miss builds a new placeholder, so changing it never touches the table.
		return new BigStageConfig();
	}

	/// <summary>
	/// The big stage that holds the small stage.
	/// </summary>
	public static BigStageConfig GetBigStageConfigWithSmallStageID(int smallStageID)
	{
		// A linear scan over every big stage. If two big stages list the same small stage, the one
		// the dictionary enumerates first wins, and that order is not defined.
		foreach (KeyValuePair<int, BigStageConfig> kvp in bigStageConfigDic)
		{
			if (kvp.Value.containingSmallStageList.Contains(smallStageID))
			{
				return kvp.Value;
			}
		}

		Debug.LogError("GetBigStageConfigWithSmallStageID failed smallStageID = " + smallStageID);
		return new BigStageConfig();
	}

	public static SmallStageConfig GetSmallStageConfig(int ID)
	{
		SmallStageConfig tmpConfig;
		if (smallStageConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetSmallStageConfig failed ID = " + ID);
		return new SmallStageConfig();
	}
}
