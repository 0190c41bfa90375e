/*
 * Loads four configuration tables into static dictionaries and answers lookups on them. Recharge
 * packs and month cards are looked up by id, VIP rows by level and purchase prices by purchase
 * count. ReadData turns each loaded row into the nested class of the same name and adds it under
 * its key, tracking the highest VIP level as it goes. A lookup that misses logs an error and
 * returns a fresh placeholder object rather than null, so callers can read fields without a null
 * check. The VIP helpers scan levels upward from 0 to find the first level that raises a purchase
 * limit or turns on a feature.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the recharge packs, month cards, VIP levels and diamond prices of purchases.
/// Init must run once before any lookup.
/// </summary>
public class RechargeConfigManager : ProtoBase
{
	/// <summary>
	/// Keyed by id. ReadData adds each row with Dictionary.Add, so a repeated id throws and stops
	/// the rest of loading.
	/// </summary>
	public static Dictionary<int, RechargeConfig> rechargeConfigDic = new Dictionary<int, RechargeConfig>();
	public static Dictionary<int, MonthCardConfig> monthCardConfigDic = new Dictionary<int, MonthCardConfig>();
	/// <summary>
	/// Keyed by VIP level, from 0 up without gaps, so the entry at Count - 1 is the top level.
	/// </summary>
	public static Dictionary<int, VipConfig> vipConfigDic = new Dictionary<int, VipConfig>();
	/// <summary>
	/// Keyed by consumeTimes, the purchase count a row prices. GetConsumeConfig falls back to the
	/// nearest lower key when a count has no row of its own.
	/// </summary>
	public static Dictionary<int, ConsumeConfig> consumeConfigDic = new Dictionary<int, ConsumeConfig>();

	/// <summary>
	/// Highest VIP level ReadData has read. It stays 0 when the table is empty, and it bounds every
	/// upward level scan below.
	/// </summary>
	public static int topVIPLevel = 0;

	public class RechargeConfig
	{
		public int id;
		public string name;
		public int price;
		public int getCryStal;
		public string description;
		public string descriptionForFirstCharge;
		public string mark;

		public RechargeConfig(m.RechargeConfig s)
		{
			id = s.ID;
			name = s.Name;
			price = s.Price;
			getCryStal = s.GetCryStal;
			description = s.Description;
			descriptionForFirstCharge = s.DescriptionForFirstCharge;
			mark = s.Mark;
		}
	}

	public class MonthCardConfig
	{
		public int id;
		public string name;
		public float price;

		public MonthCardConfig(m.MonthCardConfig s)
		{
			id = s.ID;
			name = s.Name;
			price = s.Price;
		}
	}

	public class VipConfig
	{
		public int vipLevel;
		public int vipExp;
		public string description;
		public int buySingleBossTimes;
		public int buyStaminaTimes;
		public int buyArenaTimes;
		public int buySecretPlaceTimes;
		public int buyGoblinsTreasuresTimes;
		public int buyGrandSecretTimes;
		public int buyMineTimes;
		public int buyRebornStoneTimes;
		public int buyDiceTimes;
		public int buyControlledDiceTimes;
		public int ruleForceUpgradeTimes;
		public float goldDropRateUp;
		public float expDropRateUp;
		public float MFUp;
		public bool summonCain;
		public bool oneBtnGambleStone;

		public VipConfig(m.VipConfig s)
		{
			vipLevel = s.VipLevel;
			vipExp = s.VipExp;
			description = s.Description;
			buySingleBossTimes = s.BuySingleBossTimes;
			buyStaminaTimes = s.BuyStaminaTimes;
			buyArenaTimes = s.BuyArenaTimes;
			buySecretPlaceTimes = s.BuySecretPlaceTimes;
			buyGoblinsTreasuresTimes = s.BuyGoblinsTreasuresTimes;
			buyGrandSecretTimes = s.BuyGrandSecretTimes;
			buyMineTimes = s.BuyMineTimes;
			buyRebornStoneTimes = s.BuyRebornStoneTimes;
			buyDiceTimes = s.BuyDiceTimes;
			buyControlledDiceTimes = s.BuyControlledDiceTimes;
			ruleForceUpgradeTimes = s.RuleForceUpgradeTimes;
			goldDropRateUp = s.GoldDropRateUp;
			expDropRateUp = s.ExpDropRateUp;
			MFUp = s.MFUp;
			summonCain = s.SummonCain;
			oneBtnGambleStone = s.OneBtnGambleStone;
		}

		/// <summary>
		/// The miss value: level -1, nothing allowed.
		/// </summary>
		public VipConfig()
		{
			vipLevel = -1;
			description = string.Empty;
		}
	}

	/// <summary>
	/// The diamond prices of the consumeTimes-th purchase of each kind.
	/// </summary>
	public class ConsumeConfig
	{
		public int consumeTimes;
		public int buySingleBossConsume;
		public int buyStaminaConsume;
		public int arenaConsume;
		public int secretPlaceConsume;
		public int goblinsTreasuresConsume;
		public int mineConsume;
		public int wantedBossConsume;
		public int buyRebornStoneConsume;
		public int wishPrice;
		public int fruitPrice;
		public int buyDicePrice;
		public int buyControlledDicePrice;

		public ConsumeConfig(m.ConsumeConfig s)
		{
			// Several fields take source properties with different names, such as wishPrice from
			// WishConsume and wantedBossConsume from WantedConsume.
			consumeTimes = s.ConsumeTimes;
			buySingleBossConsume = s.BuySingleBossTimesConsume;
			buyStaminaConsume = s.BuyStaminaConsume;
			arenaConsume = s.ArenaConsume;
			secretPlaceConsume = s.SecretPlaceConsume;
			goblinsTreasuresConsume = s.GoblinsTreasuresConsume;
			mineConsume = s.MineConsume;
			wantedBossConsume = s.WantedConsume;
			buyRebornStoneConsume = s.RebornStoneConsume;
			wishPrice = s.WishConsume;
			fruitPrice = s.FruitPrice;
			buyDicePrice = s.DicePrice;
			buyControlledDicePrice = s.ControlledDicePrice;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	/// <summary>
	/// Reads the four tables in a fixed order. The dictionaries are static and never cleared, so a
	/// second run would hit duplicate keys on Add.
	/// </summary>
	static void ReadData()
	{
		List<m.RechargeConfig> tmpRechargeConfigs = LoadPoto<m.RechargeConfig>("RechargeConfig");
		for (int i = 0; i < tmpRechargeConfigs.Count; i++)
		{
			RechargeConfig tmpConfig = new RechargeConfig(tmpRechargeConfigs[i]);
			rechargeConfigDic.Add(tmpConfig.id, tmpConfig);
		}

		List<m.MonthCardConfig> tmpMonthCardConfigs = LoadPoto<m.MonthCardConfig>("MonthCardConfig");
		for (int i = 0; i < tmpMonthCardConfigs.Count; i++)
		{
			MonthCardConfig tmpConfig = new MonthCardConfig(tmpMonthCardConfigs[i]);
			monthCardConfigDic.Add(tmpConfig.id, tmpConfig);
		}

		List<m.VipConfig> tmpVipConfigs = LoadPoto<m.VipConfig>("VipConfig");
		for (int i = 0; i < tmpVipConfigs.Count; i++)
		{
			VipConfig tmpConfig = new VipConfig(tmpVipConfigs[i]);
			vipConfigDic.Add(tmpConfig.vipLevel, tmpConfig);
			// The maximum is kept whatever the row order, so the table does not need to be sorted.
			if (tmpConfig.vipLevel > topVIPLevel)
			{
				topVIPLevel = tmpConfig.vipLevel;
			}
		}

		List<m.ConsumeConfig> tmpConsumeConfigs = LoadPoto<m.ConsumeConfig>("ConsumeConfig");
		for (int i = 0; i < tmpConsumeConfigs.Count; i++)
		{
			ConsumeConfig tmpConfig = new ConsumeConfig(tmpConsumeConfigs[i]);
			consumeConfigDic.Add(tmpConfig.consumeTimes, tmpConfig);
		}
	}

	/// <summary>
	/// The prices of the consumeTimes-th purchase; past the table, the prices of the last row.
	/// </summary>
	public static ConsumeConfig GetConsumeConfig(int consumeTimes)
	{
		ConsumeConfig tmpConfig;
		if (consumeConfigDic.TryGetValue(consumeTimes, out tmpConfig))
		{
			return tmpConfig;
		}

		// With no exact row, the scan picks the largest key that is not above consumeTimes. With
		// rows 1 to 5 and consumeTimes 8, it ends on row 5; with consumeTimes 0, no key qualifies.
		ConsumeConfig lastConfig = null;
		foreach (KeyValuePair<int, ConsumeConfig> kvp in consumeConfigDic)
		{
			if (kvp.Key <= consumeTimes && (lastConfig == null || kvp.Key > lastConfig.consumeTimes))
			{
				lastConfig = kvp.Value;
			}
		}

		// Reached only when consumeTimes is below every key or the table is empty. The error is
		// logged and a row built from a default source object is returned instead of null.
		if (lastConfig == null)
		{
			Debug.LogError("GetConsumeConfig failed consumeTimes = " + consumeTimes);
			return new ConsumeConfig(new m.ConsumeConfig());
		}
		return lastConfig;
	}

	public static VipConfig GetVipConfig(int vipLevel)
	{
		VipConfig tmpConfig;
		if (vipConfigDic.TryGetValue(vipLevel, out tmpConfig))
		{
			return tmpConfig;
		}

		// The error is logged and a new placeholder is returned, so every miss gives the caller a
		// separate object.
		Debug.LogError("GetVipConfig failed vipLevel = " + vipLevel);
		return new VipConfig();
	}

	public static VipConfig GetTopVIPConfig()
	{
		// If the table is empty, this asks for level 0, which misses and returns the placeholder.
		return GetVipConfig(topVIPLevel);
	}

	/// <summary>
	/// The level's config, or the top level's when the level is past it.
	/// </summary>
	public static VipConfig GetVipConfigOrTopVIP(int vipLevel)
	{
		// Levels at or past the top all share the top row: with top 15, levels 15 and 20 both give
		// level 15. A negative level falls through to GetVipConfig and logs a miss.
		if (vipLevel >= topVIPLevel)
		{
			return GetTopVIPConfig();
		}
		return GetVipConfig(vipLevel);
	}

	/// <summary>
	/// The lowest VIP level whose value (as picked) is above currentValue, or -1 when none is.
	/// </summary>
	static int GetHigherVIPConfigLevel(int currentValue, System.Func<VipConfig, int> valuePicker)
	{
		// Levels are tried in ascending order, and TryGetValue skips any missing level. With
		// buyStaminaTimes of 2, 3, 3, 5 at levels 0 to 3 and currentTimes 3, level 3 is the first
		// above it.
		for (int level = 0; level <= topVIPLevel; level++)
		{
			VipConfig tmpConfig;
			if (vipConfigDic.TryGetValue(level, out tmpConfig) && valuePicker(tmpConfig) > currentValue)
			{
				return level;
			}
		}
		return -1;
	}

	/// <summary>
	/// The lowest VIP level where the flag (as picked) is on; one past the top when none has it.
	/// </summary>
	static int GetLowestVIPConfigLevel(System.Func<VipConfig, bool> flagPicker)
	{
		// Uses the same ascending scan as GetHigherVIPConfigLevel, but tests a flag. The fallback
		// topVIPLevel + 1 is a level no row has, so a level taken from the table never reaches it.
		for (int level = 0; level <= topVIPLevel; level++)
		{
			VipConfig tmpConfig;
			if (vipConfigDic.TryGetValue(level, out tmpConfig) && flagPicker(tmpConfig))
			{
				return level;
			}
		}
		return topVIPLevel + 1;
	}

	public static int GetHigherSingleBuyBossTimesVIPConfigLevel(int currentTimes)
	{
		// Each wrapper only picks the limit field to compare; its anonymous delegate reads that
		// field from each level's row.
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buySingleBossTimes; });
	}

	public static int GetHigherBuyStaminaTimesVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyStaminaTimes; });
	}

	public static int GetHigherBuyArenaTimesVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyArenaTimes; });
	}

	public static int GetHigherBuySecretPlaceTimsVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buySecretPlaceTimes; });
	}

	public static int GetHigherBuyGoblinTimesVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyGoblinsTreasuresTimes; });
	}

	public static int GetHigherBuyGrandSecretTimsVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyGrandSecretTimes; });
	}

	public static int GetHigherBuyRebornStoneVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyRebornStoneTimes; });
	}

	public static int GetHigherBuyRuleTimesVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.ruleForceUpgradeTimes; });
	}

	public static int GetHigherBuyDiceTimesVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyDiceTimes; });
	}

	public static int GetHigherBuyControlledDiceTimesVIPConfigLevel(int currentTimes)
	{
		return GetHigherVIPConfigLevel(currentTimes, delegate(VipConfig c) { return c.buyControlledDiceTimes; });
	}

	/// <summary>
	/// The VIP level from which Cain can be summoned.
	/// </summary>
	public static int GetSummonCainConfigLevel()
	{
		return GetLowestVIPConfigLevel(delegate(VipConfig c) { return c.summonCain; });
	}

	/// <summary>
	/// The VIP level from which all stones can be gambled with one button.
	/// </summary>
	public static int GetOneBtnGambleStoneLevel()
	{
		return GetLowestVIPConfigLevel(delegate(VipConfig c) { return c.oneBtnGambleStone; });
	}
}
