using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the jewel mining tables: the minings each ore level needs and the gold each
/// mining of the day costs. Init must run once before any lookup.
/// </summary>
public class MiningConfigManager : ProtoBase
{
	public static Dictionary<int, int> oreLevelNeedTimesDic = new Dictionary<int, int>();
	public static Dictionary<int, double> miningCostDic = new Dictionary<int, double>();

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<JewelConfig> tmpJewelConfigs = LoadPoto<JewelConfig>("JewelConfig");
		for (int i = 0; i < tmpJewelConfigs.Count; i++)
		{
			oreLevelNeedTimesDic.Add(tmpJewelConfigs[i].OreLevel, tmpJewelConfigs[i].MiningTimes);
		}

		List<JewelCostConfig> tmpJewelCostConfigs = LoadPoto<JewelCostConfig>("JewelCostConfig");
		for (int i = 0; i < tmpJewelCostConfigs.Count; i++)
		{
			miningCostDic.Add(tmpJewelCostConfigs[i].miningTimes, tmpJewelCostConfigs[i].moneyCost);
		}
	}

	/// <summary>
	/// The total minings that reaching ore level oreLevel needs; past the table, the top level's.
	/// </summary>
	public static int GetOreLevelNeedTimes(int oreLevel)
	{
		int needTimes;
		if (oreLevelNeedTimesDic.TryGetValue(oreLevel, out needTimes))
		{
			return needTimes;
		}

		int topLevel = -1;
		foreach (KeyValuePair<int, int> kvp in oreLevelNeedTimesDic)
		{
			if (kvp.Key > topLevel)
			{
				topLevel = kvp.Key;
			}
		}
		return topLevel >= 0 ? oreLevelNeedTimesDic[topLevel] : 0;
	}

	/// <summary>
	/// The gold of the miningTimes-th mining of the day; past the table, the last row's price.
	/// </summary>
	public static double GetMiningCost(int miningTimes)
	{
		double cost;
		if (miningCostDic.TryGetValue(miningTimes, out cost))
		{
			return cost;
		}

		int lastTimes = -1;
		foreach (KeyValuePair<int, double> kvp in miningCostDic)
		{
			if (kvp.Key <= miningTimes && kvp.Key > lastTimes)
			{
				lastTimes = kvp.Key;
			}
		}
		return lastTimes >= 0 ? miningCostDic[lastTimes] : 0;
	}
}
