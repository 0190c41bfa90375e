/*
 * Loads the stage rank rows into a static dictionary keyed by rankID and serves them by rank. Init
 * reads the file and passes the rows to ReceiveNewData, which merges them into the table. When a
 * rank is missing, GetStageRankConfig logs an error and returns a placeholder with rankID 0 and
 * empty reward items. The big stage ID list uses the same semicolon format that
 * StageConfigManager.ParseIntList reads.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the stage rank (difficulty level) table. Init must run once before any lookup.
/// </summary>
public class StageRankConfigManager : ProtoBase
{
	public static Dictionary<int, StageRankConfig> stageRankConfigDic = new Dictionary<int, StageRankConfig>();

	public class StageRankConfig
	{
		public int rankID;
		public string name;
		public string icon;
		public int difficultyBase;
		public int difficultyBase_DMode;
		public int rebornNeededBase;
		public int rebornTimesNeededBase_DMode;
		public List<int> containingBigStageIDList = new List<int>();
		public C_Item bonusStarNumRewardItem1;
		public C_Item bonusStarNumRewardItem2;
		public C_Item bonusStarNumRewardItem3;

		public StageRankConfig(m.StageRankConfig s)
		{
			rankID = s.RankID;
			name = s.Name;
			icon = s.Icon;
			difficultyBase = s.DifficultyBase;
			difficultyBase_DMode = s.DifficultyBaseDMode;
			rebornNeededBase = s.RebornNeededBase;
			rebornTimesNeededBase_DMode = s.RebornTimesNeededBaseDMode;
			// Empty pieces are dropped, as in the big stage table, and a piece that is not a
			// number throws.
			containingBigStageIDList = StageConfigManager.ParseIntList(s.ContainingBigStageID);
			bonusStarNumRewardItem1 = ParseItem(s.BonusStarNumRewardItem1);
			bonusStarNumRewardItem2 = ParseItem(s.BonusStarNumRewardItem2);
			bonusStarNumRewardItem3 = ParseItem(s.BonusStarNumRewardItem3);
		}

		/// <summary>
		/// The miss value: rankID 0, which callers read as "not found".
		/// </summary>
		public StageRankConfig()
		{
			name = string.Empty;
			icon = string.Empty;
			bonusStarNumRewardItem1 = new C_Item();
			bonusStarNumRewardItem2 = new C_Item();
			bonusStarNumRewardItem3 = new C_Item();
		}

		/// <summary>
		/// An empty or null cell gives an empty item, so the three reward fields are never null.
		/// </summary>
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
		ReceiveNewData(LoadPoto<m.StageRankConfig>("StageRankConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same rank.
	/// </summary>
	public static void ReceiveNewData(m.StageRankConfig[] stageRankConfigs)
	{
		// A null array changes nothing, and the table keeps what it had.
		if (stageRankConfigs == null)
		{
			return;
		}

		for (int i = 0; i < stageRankConfigs.Length; i++)
		{
			StageRankConfig tmpConfig = new StageRankConfig(stageRankConfigs[i]);
			// A later row with the same rankID replaces the earlier one, including one from an
			// earlier call.
			stageRankConfigDic[tmpConfig.rankID] = tmpConfig;
		}
	}

	public static StageRankConfig GetStageRankConfig(int rankID)
	{
		StageRankConfig tmpConfig;
		if (stageRankConfigDic.TryGetValue(rankID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetStageRankConfig failed rankID = " + rankID);
		return new StageRankConfig();
	}
}
