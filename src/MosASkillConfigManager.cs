/*
 * Keeps two static tables, monster active skills and monster passive skills, each keyed by ID.
 * Init reaches ReadData, which loads both raw tables, and ReceiveNewData turns each raw row into a
 * MonsterActiveSkillConfig or MonsterPassiveSkillConfig and stores it under its ID.
 * GetMonsterActiveSkill and GetMonsterPassiveSkill then read the same dictionaries and return a
 * fresh ID -1 object on a miss. Nothing ever clears the dictionaries, so every later
 * ReceiveNewData call merges into what is already stored.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the monster active and passive skill tables. Init must run once before any
/// lookup.
/// </summary>
public class MosASkillConfigManager : ProtoBase
{
	/// <summary>
	/// Shared by every lookup. A stored config object is handed out as is, so changing its fields
	/// changes what every later lookup for that ID sees.
	/// </summary>
	public static Dictionary<int, MonsterActiveSkillConfig> monsterActiveConfigDic = new Dictionary<int, MonsterActiveSkillConfig>();
	public static Dictionary<int, MonsterPassiveSkillConfig> monsterPassiveConfigDic = new Dictionary<int, MonsterPassiveSkillConfig>();

	/// <summary>
	/// One debuff that an active skill lays on the player until the battle ends.
	/// </summary>
	public class MonsterDebuff
	{
		public int debuffID;
		public double debuffDuration;
		public double debuffMult;

		/// <summary>
		/// Built from one "buffID:durationInSecond:multiplier" entry.
		/// </summary>
		public MonsterDebuff(string inputString)
		{
			// Only the first three parts are read. Fewer than three throws
			// IndexOutOfRangeException, and extra parts are ignored. For "101:5.5:0.8" the result
			// is ID 101, duration 5.5 and multiplier 0.8.
			string[] parts = inputString.Split(new char[]{':'});
			debuffID = System.Int32.Parse(parts[0]);
			// InvariantCulture makes "." the decimal point on every device, while the ID parse
			// above uses the current culture. Any part that does not parse throws FormatException
			// out of the constructor, and with it out of ReceiveNewData.
			debuffDuration = System.Double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
			debuffMult = System.Double.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public class MonsterActiveSkillConfig
	{
		public int ID;
		public string name;
		public string skillIcon;
		public string description;
		public float coolDownInMilliSecond;
		public float coolDownInMilliSecondForFirstRound;
		public float chargeTimeInMilliSeconds;
		public float continuousTimeInMilliSecond;
		public float weakPointTimeInMilliSecond;
		public float damageIntervalInMilliSecond;
		public double damageMultiplier;
		public double avoidDamageReduction;
		public int avoidDifficulty;
		public int breakPointNum;
		public int breakDifficulty;
		public bool breakShield;
		public bool dispel;
		public int floatingShieldNum;
		public double floatingShieldCapacity;
		public List<MonsterDebuff> debuffList = new List<MonsterDebuff>();

		public MonsterActiveSkillConfig(MosASkillConfig s)
		{
			ID = s.ID;
			name = s.Name;
			skillIcon = s.SkillIcon;
			description = s.Description;
			coolDownInMilliSecond = s.CoolDownInMilliSecond;
			coolDownInMilliSecondForFirstRound = s.CoolDownInMilliSecondForFirstRound;
			chargeTimeInMilliSeconds = s.ChargeTimeInMilliSeconds;
			continuousTimeInMilliSecond = s.ContinuousTimeInMilliSecond;
			weakPointTimeInMilliSecond = s.WeakPointTimeInMilliSecond;
			damageIntervalInMilliSecond = s.DamageIntervalInMilliSecond;
			damageMultiplier = s.DamageMultiplier;
			avoidDamageReduction = s.AvoidDamageReduction;
			avoidDifficulty = s.AvoidDifficulty;
			breakPointNum = s.BreakPointNum;
			breakDifficulty = s.BreakDifficulty;
			breakShield = s.BreakShield;
			dispel = s.Dispel;
			floatingShieldNum = s.FloatingShieldNum;
			floatingShieldCapacity = s.FloatingShieldCapacity;

			// Empty segments are skipped, so a trailing or doubled ';' does no harm:
			// "101:5:0.8;;102:3:1.2;" gives two debuffs. A null or empty DebuffList leaves the
			// list empty, never null.
			debuffList = new List<MonsterDebuff>();
			if (!string.IsNullOrEmpty(s.DebuffList))
			{
				string[] debuffArray = s.DebuffList.Split(new char[]{';'});
				for (int i = 0; i < debuffArray.Length; i++)
				{
					if (debuffArray[i].Length > 0)
					{
						debuffList.Add(new MonsterDebuff(debuffArray[i]));
					}
				}
			}
		}

		/// <summary>
		/// The miss value: ID -1, which callers read as "no such skill".
		/// </summary>
		public MonsterActiveSkillConfig()
		{
			// The numeric and bool fields keep their defaults of 0 and false, and debuffList is
			// the empty list from its initializer, so callers can iterate it without a null check.
			ID = -1;
			name = string.Empty;
			skillIcon = string.Empty;
			description = string.Empty;
		}
	}

	public class MonsterPassiveSkillConfig
	{
		public int ID;
		public string name;
		public string icon;
		public string description;
		public float coolDownInMilliSecond;
		public float coolDownInMilliSecondForFirstRound;

		public MonsterPassiveSkillConfig(MosPSkillConfig s)
		{
			ID = s.ID;
			name = s.Name;
			icon = s.Icon;
			description = s.Description;
			coolDownInMilliSecond = s.CoolDownInMilliSecond;
			coolDownInMilliSecondForFirstRound = s.CoolDownInMilliSecondForFirstRound;
		}

		/// <summary>
		/// Passive miss value, matching the active one: ID -1, empty strings and zero cooldowns.
		/// </summary>
		public MonsterPassiveSkillConfig()
		{
			ID = -1;
			name = string.Empty;
			icon = string.Empty;
			description = string.Empty;
		}
	}

	public static void Init()
	{
		// Calling this again runs ReadData again, which overwrites rows with matching IDs and
		// keeps every other row already stored.
		ReadData();
	}

	static void ReadData()
	{
		// Both tables are read by name through LoadPoto, inherited from ProtoBase, and passed
		// together to ReceiveNewData.
		ReceiveNewData(LoadPoto<MosASkillConfig>("MosASkillConfig").ToArray(), LoadPoto<MosPSkillConfig>("MosPSkillConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID. Either argument may be null.
	/// </summary>
	public static void ReceiveNewData(MosASkillConfig[] activeSkillConfigs, MosPSkillConfig[] passiveSkillConfigs)
	{
		if (activeSkillConfigs != null)
		{
			// If one array holds the same ID twice, the later row wins. A null element throws in
			// the constructor when it reads s.ID.
			for (int i = 0; i < activeSkillConfigs.Length; i++)
			{
				MonsterActiveSkillConfig tmpConfig = new MonsterActiveSkillConfig(activeSkillConfigs[i]);
				monsterActiveConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}

		if (passiveSkillConfigs != null)
		{
			for (int i = 0; i < passiveSkillConfigs.Length; i++)
			{
				MonsterPassiveSkillConfig tmpConfig = new MonsterPassiveSkillConfig(passiveSkillConfigs[i]);
				monsterPassiveConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}
	}

	public static MonsterActiveSkillConfig GetMonsterActiveSkill(int ID)
	{
		MonsterActiveSkillConfig tmpConfig;
		// Before Init, or for an unknown ID, this returns a new ID -1 object on every call, so
		// callers test ID rather than null.
		if (monsterActiveConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}
		return new MonsterActiveSkillConfig();
	}

	public static MonsterPassiveSkillConfig GetMonsterPassiveSkill(int ID)
	{
		MonsterPassiveSkillConfig tmpConfig;
		if (monsterPassiveConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}
		return new MonsterPassiveSkillConfig();
	}
}
