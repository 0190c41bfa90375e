/*
 * Loads the ordinary and the special preaching structure tables into static dictionaries keyed by
 * row ID. Getters return the stored row, or on a miss a new config whose ID is -1 with empty text.
 * Callers treat consecutive IDs as consecutive levels, and both tables rely on that numbering.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the preaching structures and special structures. Init must run once before
/// any lookup.
/// </summary>
public class PreachingConfigManager : ProtoBase
{
	/// <summary>
	/// A row's ID also serves as its level, since callers look up ID + 1 to get the next level.
	/// </summary>
	public static Dictionary<int, BeliefConstructionConfig> beliefConstructionConfigDic = new Dictionary<int, BeliefConstructionConfig>();
	public static Dictionary<int, BeliefSpecialConstructionConfig> beliefSpecialConstructionConfigDic = new Dictionary<int, BeliefSpecialConstructionConfig>();

	public class BeliefConstructionConfig
	{
		public int ID;
		public string structureName;
		public string structureDescription;

		public BeliefConstructionConfig(m.BeliefConstructionConfig s)
		{
			ID = s.ID;
			structureName = s.StructureName;
			structureDescription = s.StructureDescription;
		}

		/// <summary>
		/// The miss value: ID -1, below every real level.
		/// </summary>
		public BeliefConstructionConfig()
		{
			ID = -1;
			structureName = string.Empty;
			structureDescription = string.Empty;
		}
	}

	/// <summary>
	/// constructionType groups consecutive rows into one structure kind, and the ID steps through
	/// its levels.
	/// </summary>
	public class BeliefSpecialConstructionConfig
	{
		public int ID;
		public int constructionType;
		public string constructionName;
		public string constructionDescription;

		public BeliefSpecialConstructionConfig(m.BeliefSpecialConstructionConfig s)
		{
			ID = s.ID;
			constructionType = s.ConstructionType;
			constructionName = s.ConstructionName;
			constructionDescription = s.ConstructionDescription;
		}

		public BeliefSpecialConstructionConfig()
		{
			// constructionType -1 on a miss means a missing next row never matches the type of a
			// current row loaded from data with any other type.
			ID = -1;
			constructionType = -1;
			constructionName = string.Empty;
			constructionDescription = string.Empty;
		}
	}

	/// <summary>
	/// Must run exactly once. ReadData uses Add, so a second call throws on the first ID already
	/// present.
	/// </summary>
	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.BeliefConstructionConfig> tmpConfigs = LoadPoto<m.BeliefConstructionConfig>("BeliefConstructionConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			BeliefConstructionConfig tmpConfig = new BeliefConstructionConfig(tmpConfigs[i]);
			// Add throws ArgumentException when two rows share an ID, so the table's IDs must be
			// unique.
			beliefConstructionConfigDic.Add(tmpConfig.ID, tmpConfig);
		}

		List<m.BeliefSpecialConstructionConfig> tmpSpecialConfigs = LoadPoto<m.BeliefSpecialConstructionConfig>("BeliefSpecialConstructionConfig");
		for (int i = 0; i < tmpSpecialConfigs.Count; i++)
		{
			BeliefSpecialConstructionConfig tmpConfig = new BeliefSpecialConstructionConfig(tmpSpecialConfigs[i]);
			beliefSpecialConstructionConfigDic.Add(tmpConfig.ID, tmpConfig);
		}
	}

	public static BeliefConstructionConfig GetBeliefConstructionConfig(int ID)
	{
		BeliefConstructionConfig tmpConfig;
		if (beliefConstructionConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}
		// A fresh miss object is returned on each call, so callers never get null.
		return new BeliefConstructionConfig();
	}

	public static BeliefSpecialConstructionConfig GetBeliefSpecialConstructionConfig(int ID)
	{
		BeliefSpecialConstructionConfig tmpConfig;
		if (beliefSpecialConstructionConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}
		return new BeliefSpecialConstructionConfig();
	}

	/// <summary>
	/// The row after ID; callers compare its constructionType with the current row's to tell a
	/// next level of the same structure from the first row of another.
	/// </summary>
	public static BeliefSpecialConstructionConfig GetNextBeliefSpecialConstructionConfig(int ID)
	{
		// Example: if ID 5 has type 2 and ID 6 has type 3, the types differ and 5 is the last
		// level. If ID 6 is absent, the miss row's type -1 also differs.
		return GetBeliefSpecialConstructionConfig(ID + 1);
	}
}
