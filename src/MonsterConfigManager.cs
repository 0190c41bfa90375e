/*
 * Keeps five static lookup tables built from the generated rows in the m namespace, each wrapped
 * in a nested class of the same name. ReadData fills monsters, altars and chests through
 * ReceiveNewData, and fills buffs and skill challenge monsters directly. Every insert assigns by
 * key, so a repeated ID keeps the last row, and later calls to ReceiveNewData replace entries in
 * place. Each getter returns the stored object, or logs an error and returns a new default object
 * with ID -1, so callers must test the ID rather than null. Stored objects are shared, so a change
 * made through one lookup is seen by every later one.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the monster, altar, chest, buff and skill challenge monster tables. Init must
/// run once before any lookup.
/// </summary>
public class MonsterConfigManager : ProtoBase
{
	public static Dictionary<int, MonsterConfig> monsterConfigDic = new Dictionary<int, MonsterConfig>();
	public static Dictionary<int, AltarConfig> altarConfigDic = new Dictionary<int, AltarConfig>();
	public static Dictionary<int, ChestConfig> chestConfigDic = new Dictionary<int, ChestConfig>();
	public static Dictionary<int, BuffConfig> buffConfigDic = new Dictionary<int, BuffConfig>();
	public static Dictionary<int, SkillsChallengeMConfig> skillsChallengeMConfigDic = new Dictionary<int, SkillsChallengeMConfig>();

	public class MonsterConfig
	{
		public int ID;
		public string name;
		public string relatedPrefabName;
		public int smallEnemyType;
		public float zoom;
		public string leftWeaponPrefabName;
		public string rightWeaponPrefabName;
		public int race;
		public float damageMultiplier;
		public float HPMultiplier;
		public float skillCoolDownMultiplier;
		public float criticalRateMultiplier;
		public float criticalDamageMultiplier;
		public float parryRateMultiplier;
		public float parryDamageMultiplier;
		public int skillID1;
		public int skillID2;
		public int skillID3;
		public int skillID4;
		public float attackDamageDelayInSecond;
		public float trickDamageDelayInSecond;
		public float skillDamageDelayInSecond;

		/// <summary>
		/// Copies one row. The critical and parry columns are whole percentages in the table.
		/// </summary>
		public MonsterConfig(m.MonsterConfig s)
		{
			ID = s.ID;
			name = s.Name;
			relatedPrefabName = s.relatedPrefabName;
			smallEnemyType = s.SmallHeroType;
			zoom = s.zoom;
			leftWeaponPrefabName = s.leftWeaponPrefabName;
			rightWeaponPrefabName = s.rightWeaponPrefabName;
			race = s.race;
			damageMultiplier = s.DamageMultiplier;
			HPMultiplier = s.HPMultiplier;
			skillCoolDownMultiplier = s.SkillCooldownMultiplier;
			// Dividing by 100f gives a float even for a whole-number column, so 25 becomes 0.25
			// rather than 0.
			criticalRateMultiplier = s.CriticalRate / 100f;
			criticalDamageMultiplier = s.CriticalDamage / 100f;
			parryRateMultiplier = s.ParryRate / 100f;
			parryDamageMultiplier = s.ParryDamage / 100f;
			skillID1 = s.SkillID1;
			skillID2 = s.SkillID2;
			skillID3 = s.SkillID3;
			skillID4 = s.SkillID4;
			// Frame counts become seconds by dividing by BossConfigManager.ANIMATION_FRAME_RATE;
			// with a rate of 30, 15 frames would give 0.5 seconds.
			attackDamageDelayInSecond = s.AttackDamageDelayInFrame / BossConfigManager.ANIMATION_FRAME_RATE;
			trickDamageDelayInSecond = s.TrickDamageDelayInFrame / BossConfigManager.ANIMATION_FRAME_RATE;
			skillDamageDelayInSecond = s.SkillDamageDelayInFrame / BossConfigManager.ANIMATION_FRAME_RATE;
		}

		/// <summary>
		/// The miss value: ID -1, empty names and neutral multipliers.
		/// </summary>
		public MonsterConfig()
		{
			ID = -1;
			name = string.Empty;
			relatedPrefabName = string.Empty;
			leftWeaponPrefabName = string.Empty;
			rightWeaponPrefabName = string.Empty;
			// zoom and these three multipliers default to 1, so scaling by them changes nothing;
			// the critical and parry multipliers, skill IDs and delays stay 0.
			zoom = 1;
			damageMultiplier = 1;
			HPMultiplier = 1;
			skillCoolDownMultiplier = 1;
		}
	}

	public class AltarConfig
	{
		public int ID;
		public string name;
		public string relatedPrefab;
		public int statusID;
		public int buffLevel;
		public int buffDuration;

		public AltarConfig(m.AltarConfig s)
		{
			ID = s.ID;
			name = s.Name;
			relatedPrefab = s.relatedPrefab;
			statusID = s.StatusID;
			buffLevel = s.BuffLevel;
			buffDuration = s.BuffDuration;
		}

		public AltarConfig()
		{
			// Only the ID and the strings are set; statusID, buffLevel and buffDuration stay 0.
			ID = -1;
			name = string.Empty;
			relatedPrefab = string.Empty;
		}
	}

	public class ChestConfig
	{
		public int ID;
		public string name;
		public string relatedPrefabName;

		public ChestConfig(m.ChestConfig s)
		{
			ID = s.ID;
			name = s.Name;
			relatedPrefabName = s.relatedPrefabName;
		}

		public ChestConfig()
		{
			ID = -1;
			name = string.Empty;
			relatedPrefabName = string.Empty;
		}
	}

	public class BuffConfig
	{
		public int buffID;
		public string buffIcon;
		public string buffName;
		public int buffDisplayType;
		public int attributeType;
		public float singleEffectValue;
		public int maxStackTimes;
		public bool immuneToDebuff;
		public int activatedTriggerID;
		/// <summary>
		/// One stack of the buff: singleEffectValue on attributeType.
		/// </summary>
		public BonusBattleInfo buffBonusBattleInfo;

		public BuffConfig(m.BuffConfig s)
		{
			buffID = s.BuffID;
			buffIcon = s.BuffIcon;
			buffName = s.BuffName;
			buffDisplayType = s.BuffDisplayType;
			attributeType = s.AttributeType;
			singleEffectValue = s.SingleEffectValue;
			maxStackTimes = s.MaxStackTimes;
			immuneToDebuff = s.ImmuneToDebuff;
			activatedTriggerID = s.ActivateTriggerID;

			// Built once per row; for example attributeType 3 with value 0.1 gives an info holding
			// 0.1 on attribute 3.
			buffBonusBattleInfo = new BonusBattleInfo();
			buffBonusBattleInfo.Add(attributeType, singleEffectValue);
		}

		public BuffConfig()
		{
			buffID = -1;
			buffIcon = string.Empty;
			buffName = string.Empty;
			// The default still gets an empty bonus info, so code reading it gets an empty bonus
			// rather than null.
			buffBonusBattleInfo = new BonusBattleInfo();
		}
	}

	public class SkillsChallengeMConfig
	{
		public int ID;
		public string name;
		public string relatedPrefabName;
		public double HPMultiplier;
		public double damageMultiplier;
		/// <summary>
		/// Milliseconds before the monster attacks.
		/// </summary>
		public int beforeAttackTime;

		public SkillsChallengeMConfig(m.SkillsChallengeMConfig s)
		{
			ID = s.ID;
			name = s.Name;
			relatedPrefabName = s.relatedPrefabName;
			HPMultiplier = s.HPMultiplier;
			damageMultiplier = s.DamageMultiplier;
			beforeAttackTime = s.BeforeAttackTime;
		}

		public SkillsChallengeMConfig()
		{
			ID = -1;
			name = string.Empty;
			relatedPrefabName = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		// Monsters, altars and chests take the same path as data arriving later through
		// ReceiveNewData; buffs and skill challenge monsters are read only here.
		ReceiveNewData(LoadPoto<m.MonsterConfig>("MonsterConfig").ToArray(),
			LoadPoto<m.AltarConfig>("AltarConfig").ToArray(),
			LoadPoto<m.ChestConfig>("ChestConfig").ToArray());

		List<m.BuffConfig> tmpBuffConfigs = LoadPoto<m.BuffConfig>("BuffConfig");
		for (int i = 0; i < tmpBuffConfigs.Count; i++)
		{
			BuffConfig tmpConfig = new BuffConfig(tmpBuffConfigs[i]);
			// Assigning by key lets a repeated buffID overwrite the earlier row instead of
			// throwing.
			buffConfigDic[tmpConfig.buffID] = tmpConfig;
		}

		List<m.SkillsChallengeMConfig> tmpSkillsChallengeMConfigs = LoadPoto<m.SkillsChallengeMConfig>("SkillsChallengeMConfig");
		for (int i = 0; i < tmpSkillsChallengeMConfigs.Count; i++)
		{
			SkillsChallengeMConfig tmpConfig = new SkillsChallengeMConfig(tmpSkillsChallengeMConfigs[i]);
			skillsChallengeMConfigDic[tmpConfig.ID] = tmpConfig;
		}
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID. Any argument may be null.
	/// </summary>
	public static void ReceiveNewData(m.MonsterConfig[] monsterConfigs, m.AltarConfig[] altarConfigs, m.ChestConfig[] chestConfigs)
	{
		// A null array skips only its own table; for example passing only monster rows leaves the
		// altar and chest tables as they were.
		if (monsterConfigs != null)
		{
			for (int i = 0; i < monsterConfigs.Length; i++)
			{
				MonsterConfig tmpConfig = new MonsterConfig(monsterConfigs[i]);
				// An existing ID is replaced by a new object, so a config fetched earlier keeps
				// its old values.
				monsterConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}

		if (altarConfigs != null)
		{
			for (int i = 0; i < altarConfigs.Length; i++)
			{
				AltarConfig tmpConfig = new AltarConfig(altarConfigs[i]);
				altarConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}

		if (chestConfigs != null)
		{
			for (int i = 0; i < chestConfigs.Length; i++)
			{
				ChestConfig tmpConfig = new ChestConfig(chestConfigs[i]);
				chestConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}
	}

	public static MonsterConfig GetMonsterConfig(int ID)
	{
		MonsterConfig tmpConfig;
		if (monsterConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetMonsterConfig failed ID = " + ID);
		// A new default is made on each miss, so changes made to it are never stored.
		return new MonsterConfig();
	}

	public static AltarConfig GetAltarConfig(int ID)
	{
		AltarConfig tmpConfig;
		if (altarConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetAltarConfig failed ID = " + ID);
		return new AltarConfig();
	}

	public static ChestConfig GetChestConfig(int ID)
	{
		ChestConfig tmpConfig;
		if (chestConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetChestConfig failed ID = " + ID);
		return new ChestConfig();
	}

	public static BuffConfig GetBuffConfig(int buffID)
	{
		BuffConfig tmpConfig;
		if (buffConfigDic.TryGetValue(buffID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetBuffConfig failed buffID = " + buffID);
		return new BuffConfig();
	}

	/// <summary>
	/// Reads the skill challenge monster table.
	/// </summary>
	public static SkillsChallengeMConfig GetSkillConfig(int ID)
	{
		SkillsChallengeMConfig tmpConfig;
		if (skillsChallengeMConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetSkillConfig failed ID = " + ID);
		return new SkillsChallengeMConfig();
	}
}
