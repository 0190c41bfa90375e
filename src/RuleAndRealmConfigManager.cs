/*
 * Loads the realm, rule and rule-level tables into static dictionaries keyed by realm level, rule
 * ID and rule level, and serves lookups from them. Each lookup returns the stored row or, on a
 * miss, a new placeholder whose key is -1. Only the rule lookup also logs its miss.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the rule, rule level and realm tables. Init must run once before any lookup.
/// </summary>
public class RuleAndRealmConfigManager : ProtoBase
{
	public static Dictionary<int, RealmConfig> realmConfigDic = new Dictionary<int, RealmConfig>();
	public static Dictionary<int, RuleConfig> ruleConfigDic = new Dictionary<int, RuleConfig>();
	public static Dictionary<int, RuleLevelConfig> ruleLevelConfigDic = new Dictionary<int, RuleLevelConfig>();

	public class RealmConfig
	{
		public int realmLevel;
		public string realmName;
		public float attributeValue;
		public int starNum;
		public int ruleNumNeeded;
		public int ruleLevelNeeded;
		/// <summary>
		/// -1 past the top realm: there is no next realm to reach.
		/// </summary>
		public int playerRebornTimesNeeded;

		public RealmConfig(m.RealmConfig s)
		{
			realmLevel = s.RealmLevel;
			realmName = s.RealmName;
			attributeValue = s.AttributeValue;
			starNum = s.StarNum;
			ruleNumNeeded = s.RuleNumNeeded;
			ruleLevelNeeded = s.RuleLevelNeeded;
			playerRebornTimesNeeded = s.PlayerRebornTimesNeeded;
		}

		public RealmConfig()
		{
			realmLevel = -1;
			realmName = string.Empty;
			playerRebornTimesNeeded = -1;
		}
	}

	public class RuleConfig
	{
		public int ruleID;
		public string ruleName;
		public string attributeName;
		public int levelUpNeedFruitID;

		public RuleConfig(m.RuleConfig s)
		{
			ruleID = s.RuleID;
			ruleName = s.RuleName;
			attributeName = s.AttributeName;
			levelUpNeedFruitID = s.LevelUpNeedFruitID;
		}

		/// <summary>
		/// Placeholder for a miss: the strings are empty rather than null, and levelUpNeedFruitID
		/// stays 0.
		/// </summary>
		public RuleConfig()
		{
			ruleID = -1;
			ruleName = string.Empty;
			attributeName = string.Empty;
		}
	}

	public class RuleLevelConfig
	{
		public int level;
		public float effectValue;
		public int upgradeNeedRealmLevel;

		public RuleLevelConfig(m.RuleLevelConfig s)
		{
			level = s.Level;
			effectValue = s.EffectValue;
			upgradeNeedRealmLevel = s.UpgradeNeedRealmLevel;
		}

		public RuleLevelConfig()
		{
			level = -1;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		// Each table is added with Dictionary.Add, so a repeated key in any table throws and
		// leaves the later tables unread.
		List<m.RealmConfig> tmpRealmConfigs = LoadPoto<m.RealmConfig>("RealmConfig");
		for (int i = 0; i < tmpRealmConfigs.Count; i++)
		{
			RealmConfig tmpConfig = new RealmConfig(tmpRealmConfigs[i]);
			realmConfigDic.Add(tmpConfig.realmLevel, tmpConfig);
		}

		List<m.RuleConfig> tmpRuleConfigs = LoadPoto<m.RuleConfig>("RuleConfig");
		for (int i = 0; i < tmpRuleConfigs.Count; i++)
		{
			RuleConfig tmpConfig = new RuleConfig(tmpRuleConfigs[i]);
			ruleConfigDic.Add(tmpConfig.ruleID, tmpConfig);
		}

		List<m.RuleLevelConfig> tmpRuleLevelConfigs = LoadPoto<m.RuleLevelConfig>("RuleLevelConfig");
		for (int i = 0; i < tmpRuleLevelConfigs.Count; i++)
		{
			RuleLevelConfig tmpConfig = new RuleLevelConfig(tmpRuleLevelConfigs[i]);
			ruleLevelConfigDic.Add(tmpConfig.level, tmpConfig);
		}
	}

	/// <summary>
	/// A miss is not logged here. The placeholder has realmLevel -1 and playerRebornTimesNeeded -1,
	/// the same marker the field's comment gives for a level past the top realm.
	/// </summary>
	public static RealmConfig GetRealmConfig(int realmLevel)
	{
		RealmConfig tmpConfig;
		if (realmConfigDic.TryGetValue(realmLevel, out tmpConfig))
		{
			return tmpConfig;
		}
		return new RealmConfig();
	}

	public static RuleConfig GetRuleConfig(int ruleID)
	{
		RuleConfig tmpConfig;
		if (ruleConfigDic.TryGetValue(ruleID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetRuleConfig failed ruleID = " + ruleID);
		return new RuleConfig();
	}

	/// <summary>
	/// Like GetRealmConfig, a miss returns the level -1 placeholder without logging; its
	/// effectValue and upgradeNeedRealmLevel stay 0.
	/// </summary>
	public static RuleLevelConfig GetRuleLevelConfig(int level)
	{
		RuleLevelConfig tmpConfig;
		if (ruleLevelConfigDic.TryGetValue(level, out tmpConfig))
		{
			return tmpConfig;
		}
		return new RuleLevelConfig();
	}
}
