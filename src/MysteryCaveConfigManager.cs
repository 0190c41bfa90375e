using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the mystery cave rewards by floor and of the age effects that raise them.
/// Init must run once before any lookup.
/// </summary>
public class MysteryCaveConfigManager : ProtoBase
{
	/// <summary>
	/// Kept sorted by level, lowest first.
	/// </summary>
	public static List<MysteryCaveConfig> mysteryCaveConfigList = new List<MysteryCaveConfig>();
	public static Dictionary<int, double> ageEffectRewardRateDic = new Dictionary<int, double>();

	/// <summary>
	/// The sum of the reward rates of the age effects now active.
	/// </summary>
	public static double activatedAgeRewardRate = 0;

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		mysteryCaveConfigList = LoadPoto<MysteryCaveConfig>("MysteryCaveConfig");
		mysteryCaveConfigList.Sort(delegate(MysteryCaveConfig a, MysteryCaveConfig b) { return a.Level.CompareTo(b.Level); });

		List<MysteryCaveAgeEffectConfig> tmpAgeEffectConfigs = LoadPoto<MysteryCaveAgeEffectConfig>("MysteryCaveAgeEffectConfig");
		for (int i = 0; i < tmpAgeEffectConfigs.Count; i++)
		{
			ageEffectRewardRateDic.Add(tmpAgeEffectConfigs[i].ID, tmpAgeEffectConfigs[i].RewardRate);
		}
	}

	/// <summary>
	/// Makes the listed age effects the active ones, replacing those active before.
	/// </summary>
	public static void ApplyAgeEffect(List<int> activatedList)
	{
		activatedAgeRewardRate = 0;
		for (int i = 0; i < activatedList.Count; i++)
		{
			double rate;
			if (ageEffectRewardRateDic.TryGetValue(activatedList[i], out rate))
			{
				activatedAgeRewardRate += rate;
			}
		}
	}

	/// <summary>
	/// What floor curLevel may give: the row of the highest level not above it, with the active
	/// age effects applied to each amount.
	/// </summary>
	public static List<C_Item> GetMysteryCaveGoodsRewardItemByCurLevel(int curLevel)
	{
		List<C_Item> result = new List<C_Item>();

		MysteryCaveConfig levelConfig = null;
		for (int i = 0; i < mysteryCaveConfigList.Count; i++)
		{
			if (mysteryCaveConfigList[i].Level <= curLevel)
			{
				levelConfig = mysteryCaveConfigList[i];
			}
			else
			{
				break;
			}
		}

		if (levelConfig == null || string.IsNullOrEmpty(levelConfig.GoodsReward))
		{
			return result;
		}

		string[] itemArray = levelConfig.GoodsReward.Split(new char[]{';'});
		for (int i = 0; i < itemArray.Length; i++)
		{
			if (itemArray[i].Length > 0)
			{
				C_Item tmpItem = new C_Item(itemArray[i]);
				tmpItem.Num = System.Math.Floor(tmpItem.Num * (1 + activatedAgeRewardRate));
				result.Add(tmpItem);
			}
		}
		return result;
	}
}
