using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the boss table. Init must run once before any lookup.
/// </summary>
public class BossConfigManager : ProtoBase
{
	/// <summary>
	/// The delay columns count frames of the attack animations, played at this rate.
	/// </summary>
	public const float ANIMATION_FRAME_RATE = 30f;

	public static Dictionary<int, BossConfig> bossConfigDic = new Dictionary<int, BossConfig>();

	public class BossConfig
	{
		public int ID;
		public string name;
		public string relatedPrefab;
		public float zoom;
		public string portrait;
		public int smallEnemyType;
		public string leftWeaponPrefabName;
		public string rightWeaponPrefabName;
		public int race;
		public float attackMultiplier;
		public float HPMultiplier;
		public float skillCoolDownMultiplier;
		public float criticalRateMultiplier;
		public float criticalDamage;
		public float parryRateMultiplier;
		public float parryDamage;
		public int skillID1;
		public int skillID2;
		public int skillID3;
		public int skillID4;
		public int DModeSkillID1;
		public int DModeSkillID2;
		public float attackDamageDelayInSecond;
		public float trickDamageDelayInSecond;
		public float skillDamageDelayInSecond;

		/// <summary>
		/// Copies one row. The critical and parry rates and the critical damage are whole
		/// percentages in the table.
		/// </summary>
		public BossConfig(m.BossConfig s)
		{
			ID = s.ID;
			name = s.Name;
			relatedPrefab = s.relatedPrefabName;
			zoom = s.zoom;
			portrait = s.Portrait;
			smallEnemyType = s.SmallHeroType;
			leftWeaponPrefabName = s.LeftWeaponPrefabName;
			rightWeaponPrefabName = s.RightWeaponPrefabName;
			race = s.race;
			attackMultiplier = s.AttackMultiplier;
			HPMultiplier = s.HPMultiplier;
			skillCoolDownMultiplier = s.SkillCooldownMultiplier;
			criticalRateMultiplier = s.CriticalRate / 100f;
			criticalDamage = s.CriticalDamage / 100f;
			parryRateMultiplier = s.ParryRate / 100f;
			parryDamage = s.ParryDamage;
			skillID1 = s.SkillID1;
			skillID2 = s.SkillID2;
			skillID3 = s.SkillID3;
			skillID4 = s.SkillID4;
			DModeSkillID1 = s.DModeSkillID1;
			DModeSkillID2 = s.DModeSkillID2;
			attackDamageDelayInSecond = s.AttackDamageDelayInFrame / ANIMATION_FRAME_RATE;
			trickDamageDelayInSecond = s.TrickDamageDelayInFrame / ANIMATION_FRAME_RATE;
			skillDamageDelayInSecond = s.SkillDamageDelayInFrame / ANIMATION_FRAME_RATE;
		}

		/// <summary>
		/// The miss value: ID -1, empty names and neutral multipliers.
		/// </summary>
		public BossConfig()
		{
			ID = -1;
			name = string.Empty;
			relatedPrefab = string.Empty;
			portrait = string.Empty;
			leftWeaponPrefabName = string.Empty;
			rightWeaponPrefabName = string.Empty;
			zoom = 1;
			attackMultiplier = 1;
			HPMultiplier = 1;
			skillCoolDownMultiplier = 1;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<m.BossConfig>("BossConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID.
	/// </summary>
	public static void ReceiveNewData(m.BossConfig[] bossConfigs)
	{
		if (bossConfigs == null)
		{
			return;
		}

		for (int i = 0; i < bossConfigs.Length; i++)
		{
			BossConfig tmpConfig = new BossConfig(bossConfigs[i]);
			bossConfigDic[tmpConfig.ID] = tmpConfig;
		}
	}

	public static BossConfig GetBossConfig(int ID)
	{
		BossConfig tmpConfig;
		if (bossConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetBossConfig failed ID = " + ID);
		return new BossConfig();
	}
}
