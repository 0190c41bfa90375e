/*
 * Builds one DifficultyConfig per table row. Each row holds the monster level bonus and the HP,
 * ability and critical/parry multipliers for normal play and for DMode, plus eight drop groups, a
 * DMode drop list and three star rewards. Rows reach the static dictionary through ReceiveNewData,
 * which Init uses and which can also be called later with more rows. GetDifficultyConfig returns
 * the row for an ID, or a neutral miss value after logging an error.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the difficulty table: monster scaling and drops by difficulty ID. Init must
/// run once before any lookup.
/// </summary>
public class DifficultyConfigManager : ProtoBase
{
	public static Dictionary<int, DifficultyConfig> difficultyConfigDic = new Dictionary<int, DifficultyConfig>();

	public class DifficultyConfig
	{
		public int ID;
		public int monsterLevelBonous;
		public double monsterHPMultiplier;
		public double monsterAbilityMultiplier;
		public double monsterCriticalParryRateMultiplier;
		public double monsterHPMultiplier_DMode;
		public double monsterAbilityMultiplier_DMode;
		public double monsterCriticalParryRateMultiplier_DMode;
		/// <summary>
		/// The eight drop groups in order; a small stage picks one by its relatedDropGroupID.
		/// </summary>
		public List<List<C_Item>> dropGroupIDListList = new List<List<C_Item>>();
		public List<C_Item> dropItemList_DMode = new List<C_Item>();
		public C_Item starNumReward1;
		public C_Item starNumReward2;
		public C_Item starNumReward3;

		public DifficultyConfig(m.DifficultyConfig s)
		{
			ID = s.ID;
			monsterLevelBonous = s.MonsterLevelBonous;
			monsterHPMultiplier = s.MonsterHpMultiplier;
			monsterAbilityMultiplier = s.MonsterAbilityMultiplier;
			monsterCriticalParryRateMultiplier = s.MonsterCriticalParryRateMultiplier;
			monsterHPMultiplier_DMode = s.MonsterHpMultiplierDMode;
			monsterAbilityMultiplier_DMode = s.MonsterAbilityMultiplierDMode;
			monsterCriticalParryRateMultiplier_DMode = s.MonsterCriticalParryRateMultiplierDMode;

			// There are always eight groups in column order, so index 0 holds DropGroupID1. The
			// miss value keeps the same count, so an index from 0 to 7 is valid on either.
			dropGroupIDListList = new List<List<C_Item>>();
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID1));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID2));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID3));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID4));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID5));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID6));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID7));
			dropGroupIDListList.Add(ParseItemList(s.DropGroupID8));
			// The DMode drops are a single list, kept apart from the eight groups.
			dropItemList_DMode = ParseItemList(s.DropGroupIDd);

			// An empty column gives an empty C_Item without parsing.
			starNumReward1 = ParseItem(s.StarNumReward1);
			starNumReward2 = ParseItem(s.StarNumReward2);
			starNumReward3 = ParseItem(s.StarNumReward3);
		}

		/// <summary>
		/// The miss value: ID -1, neutral multipliers and eight empty drop groups.
		/// </summary>
		public DifficultyConfig()
		{
			// monsterLevelBonous stays 0 and every multiplier is 1, so a miss leaves monster stats
			// unscaled.
			ID = -1;
			monsterHPMultiplier = 1;
			monsterAbilityMultiplier = 1;
			monsterCriticalParryRateMultiplier = 1;
			monsterHPMultiplier_DMode = 1;
			monsterAbilityMultiplier_DMode = 1;
			monsterCriticalParryRateMultiplier_DMode = 1;
			for (int i = 0; i < 8; i++)
			{
				dropGroupIDListList.Add(new List<C_Item>());
			}
			starNumReward1 = new C_Item();
			starNumReward2 = new C_Item();
			starNumReward3 = new C_Item();
		}

		/// <summary>
		/// Reads "type:id:num;type:id:num" into items; an empty string gives an empty list.
		/// </summary>
		static List<C_Item> ParseItemList(string inputString)
		{
			List<C_Item> result = new List<C_Item>();
			if (string.IsNullOrEmpty(inputString))
			{
				return result;
			}

			string[] array = inputString.Split(new char[]{';'});
			for (int i = 0; i < array.Length; i++)
			{
				// Empty segments are skipped, so a doubled or trailing ';' is harmless:
				// "1:100:5;;2:7:1;" gives two items.
				if (array[i].Length > 0)
				{
					result.Add(new C_Item(array[i]));
				}
			}
			return result;
		}

		static C_Item ParseItem(string inputString)
		{
			if (string.IsNullOrEmpty(inputString))
			{
				return new C_Item();
			}
			return new C_Item(inputString);
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<m.DifficultyConfig>("DifficultyConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID.
	/// </summary>
	public static void ReceiveNewData(m.DifficultyConfig[] difficultyConfigs)
	{
		// A null array is ignored and leaves the dictionary unchanged.
		if (difficultyConfigs == null)
		{
			return;
		}

		for (int i = 0; i < difficultyConfigs.Length; i++)
		{
			DifficultyConfig tmpConfig = new DifficultyConfig(difficultyConfigs[i]);
			// The indexer replaces an existing ID instead of throwing, so the last row with an ID
			// wins and repeated calls are allowed.
			difficultyConfigDic[tmpConfig.ID] = tmpConfig;
		}
	}

	public static DifficultyConfig GetDifficultyConfig(int ID)
	{
		DifficultyConfig tmpConfig;
		if (difficultyConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetDifficultyConfig failed ID = " + ID);
		// The miss value is not stored, so a later ReceiveNewData can still add that ID.
		return new DifficultyConfig();
	}
}
