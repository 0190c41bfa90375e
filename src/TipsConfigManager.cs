using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the tips shown on the loading screen. Init must run once before any lookup.
/// </summary>
public class TipsConfigManager : ProtoBase
{
	public static List<TipsConfig> tipsConfigList = new List<TipsConfig>();

	public class TipsConfig
	{
		public int ID;
		public string tipsString;

		public TipsConfig(m.TipsConfig s)
		{
			ID = s.ID;
			tipsString = s.TipsString;
		}

		public TipsConfig()
		{
			tipsString = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.TipsConfig> tmpConfigs = LoadPoto<m.TipsConfig>("TipsConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			tipsConfigList.Add(new TipsConfig(tmpConfigs[i]));
		}
	}

	/// <summary>
	/// One tip picked at random; an empty tip when the table has none.
	/// </summary>
	public static TipsConfig GetRandomTips()
	{
		if (tipsConfigList.Count == 0)
		{
			return new TipsConfig();
		}
		return tipsConfigList[Random.Range(0, tipsConfigList.Count)];
	}
}
