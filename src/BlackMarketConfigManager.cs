using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the black market goods and the price of each hit of the day. Init must run
/// once before any lookup.
/// </summary>
public class BlackMarketConfigManager : ProtoBase
{
	public static List<BlackMarketConfig> blackMarketConfigList = new List<BlackMarketConfig>();
	public static List<BlackMarketCostConfig> blackMarketCostConfigList = new List<BlackMarketCostConfig>();

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		blackMarketConfigList = LoadPoto<BlackMarketConfig>("BlackMarketConfig");
		blackMarketCostConfigList = LoadPoto<BlackMarketCostConfig>("BlackMarketCostConfig");
	}

	/// <summary>
	/// How many hits of the day cost nothing: the cost rows whose price is 0.
	/// </summary>
	public static int GetBlackMarketFreeHitPotTimes()
	{
		int freeTimes = 0;
		for (int i = 0; i < blackMarketCostConfigList.Count; i++)
		{
			if (blackMarketCostConfigList[i].Consume == 0)
			{
				freeTimes++;
			}
		}
		return freeTimes;
	}
}
