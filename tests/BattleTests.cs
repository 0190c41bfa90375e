using System;
using Xunit;

// The engine stand-in and the game's singletons are static: no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BattleTests
{
	static BaseBattleInfo Fighter(double attack, double criticalDamage, double criticalRate, double parryRate, double parryDamage, double reduction, double hp)
	{
		BaseBattleInfo info = new BaseBattleInfo();
		info.damageAttack = attack;
		info.criticalDamage = criticalDamage;
		info.criticalRate = criticalRate;
		info.parryRate = parryRate;
		info.parryDamage = parryDamage;
		info.damageReduction = reduction;
		info.HP = info.recentHP = hp;
		return info;
	}

	[Fact]
	public void CriticalAndParryChancesFollowTheRatingCurve()
	{
		BaseBattleInfo attacker = Fighter(100, 300, 50, 0, 0, 0, 1000);
		BaseBattleInfo defender = Fighter(10, 0, 0, 50, 0, 0, 1000);

		// Equal rates: log2(2) = 1, 1.05 - 1 = 5% either way.
		Assert.Equal(0.05, BattleLogic.GetCriticalChance(attacker, defender), 9);
		Assert.Equal(0.05, BattleLogic.GetParryChance(attacker, defender), 9);

		// Four times the parry: log2(5), about 12%; the attacker's crit falls to 1.05^log2(1.25) - 1.
		defender.parryRate = 200;
		Assert.Equal(Math.Pow(1.05, Math.Log(5, 2)) - 1, BattleLogic.GetParryChance(attacker, defender), 9);
		Assert.Equal(Math.Pow(1.05, Math.Log(1.25, 2)) - 1, BattleLogic.GetCriticalChance(attacker, defender), 9);

		// A player's extra rates add whole percents after the curve, and the caps hold.
		PlayerBattleInfo player = new PlayerBattleInfo();
		player.criticalRate = 50;
		player.parryRate = 50;
		player.extraCriticalRate = 10;
		player.extraParryRate = 500;
		BaseBattleInfo enemy = Fighter(10, 0, 50, 50, 0, 0, 1000);
		Assert.Equal(0.15, BattleLogic.GetCriticalChance(player, enemy), 6);
		Assert.Equal(BattleLogic.maxParryChance, BattleLogic.GetParryChance(enemy, player), 9);
		player.extraCriticalRate = 1000;
		Assert.Equal(BattleLogic.maxCriticalChance, BattleLogic.GetCriticalChance(player, enemy), 9);
	}

	[Fact]
	public void ClickDamageIsMitigatedScaledAndDealt()
	{
		// No critical rate against a defender with no parry: every tap is a plain hit.
		BaseBattleInfo attacker = Fighter(100, 300, 0, 0, 0, 0, 1000);
		BaseBattleInfo defender = Fighter(10, 0, 0, 0, 25, 20, 1000);
		bool isCritical;
		bool isParry;
		double damage = BattleLogic.CalculateClickDamage(attacker, defender, out isCritical, out isParry, 1.5f);
		Assert.False(isCritical);
		Assert.False(isParry);
		Assert.Equal((100 - 20) * 1.5, damage, 6);
		Assert.Equal(1000 - 120, defender.recentHP, 6);
		Assert.Equal(120, defender.accumulatedDamage, 6);

		// A parry takes off parryDamage before the reduction; a hit never falls under 5% of itself.
		Assert.Equal(100 - 25 - 20, BattleLogic.MitigateHit(100, defender, true), 6);
		Assert.Equal(5, BattleLogic.MitigateHit(100, Fighter(0, 0, 0, 0, 0, 1000, 1), false), 6);

		// With crits in play each tap gives the plain or the critical damage, and says which.
		attacker.criticalRate = 1000;
		int criticals = 0;
		for (int i = 0; i < 200; i++)
		{
			double hit = BattleLogic.CalculateClickDamage(attacker, defender, out isCritical, out isParry, 1f);
			if (isCritical)
			{
				criticals++;
				Assert.Equal(300 - 20, hit, 6);
			}
			else
			{
				Assert.Equal(isParry ? 100 - 25 - 20 : 100 - 20, hit, 6);
			}
		}
		Assert.True(criticals > 0);
	}

	[Fact]
	public void SkillDamageDotAndHealing()
	{
		BaseBattleInfo monster = Fighter(200, 500, 0, 0, 0, 0, 5000);
		BaseBattleInfo player = Fighter(10, 0, 0, 0, 40, 30, 1000);
		MosASkillConfigManager.MonsterActiveSkillConfig skill = new MosASkillConfigManager.MonsterActiveSkillConfig();
		skill.damageMultiplier = 2.5;
		bool isCritical;
		bool isParry;

		double damage = BattleLogic.Instance.CalculateSkillDamage(monster, player, skill, out isCritical, out isParry, true);
		Assert.Equal(200 * 2.5 - 30, damage, 6);
		Assert.False(isCritical || isParry);
		// Computing does not deal it.
		Assert.Equal(1000, player.recentHP, 6);

		skill.damageMultiplier = 0;
		Assert.Equal(0, BattleLogic.Instance.CalculateSkillDamage(monster, player, skill, out isCritical, out isParry));

		BattleLogic.DealDamageToTarget(player, 470);
		Assert.Equal(530, player.recentHP, 6);
		BattleLogic.HealTarget(player, 100);
		Assert.Equal(630, player.recentHP, 6);
		BattleLogic.HealTarget(player, 10000);
		Assert.Equal(1000, player.recentHP, 6);

		// A sandbag only counts what it takes.
		BaseBattleInfo sandbag = Fighter(0, 0, 0, 0, 0, 0, 100);
		sandbag.isImmortal = true;
		BattleLogic.DealDamageToTarget(sandbag, 250);
		BattleLogic.DealDamageToTarget(sandbag, 50);
		Assert.Equal(100, sandbag.recentHP, 6);
		Assert.Equal(300, sandbag.accumulatedDamage, 6);

		// Passive damage per second less the defender's regeneration, and it can be negative.
		monster.dps = 40;
		player.hpps = 15;
		Assert.Equal(25, BattleLogic.Instance.CalculateDPS(monster, player), 6);
		player.hpps = 55;
		Assert.Equal(-15, BattleLogic.Instance.CalculateDPS(monster, player), 6);
	}

	[Fact]
	public void BuffsAndBattlePower()
	{
		BattleLogic logic = BattleLogic.Instance;

		// Attribute points are scaled by the multiplier of their stat; battle power takes the points.
		BonusBattleInfo bonus = new BonusBattleInfo();
		bonus.Add(1, 10);
		bonus.Add(2, 4);
		Assert.Equal(10 * logic.HPMultiplier, bonus.HPBonus, 6);
		Assert.Equal(4 * logic.damageMultiplier, bonus.damageBonus, 6);
		Assert.Equal(14, bonus.battlePower, 6);

		// Flat first, then the percentage: 1000 + 200, +10% = 1320.
		BaseBattleInfo info = Fighter(0, 0, 0, 0, 0, 0, 1000);
		BonusBattleInfo buff = new BonusBattleInfo();
		buff.HPBonus = 200;
		buff.HPPercentageUp = 10;
		info.AddBonusInfo(buff);
		Assert.Equal(1320, info.HP, 3);

		// Each stat equal to its multiplier is worth one point.
		BaseBattleInfo unit = new BaseBattleInfo();
		unit.HP = logic.HPMultiplier;
		unit.damageAttack = logic.damageMultiplier;
		unit.damageReduction = logic.playerDamageMultiplier;
		unit.dps = logic.dpsMultiplier;
		unit.hpps = logic.hppsMultiplier;
		unit.CalculateBattlePower();
		Assert.Equal(5, unit.battlePower, 6);

		// Monster names take the colour of their prefix rarity.
		Assert.Equal("[FFFFFF]", logic.GetColorCodeForPrefixRarity(0));
		Assert.Equal("[0082FF]", logic.GetColorCodeForPrefixRarity(1));
		Assert.Equal("[FFFF96]", logic.GetColorCodeForPrefixRarity(3));
	}

	[Fact]
	public void EquipmentBonusScalesWithLevelRankAndRaise()
	{
		const int equipmentID = 990101;
		const int rankID = 990;
		const int raiseID = 991;
		EquipmentConfigManger.EquipmentConfig config = new EquipmentConfigManger.EquipmentConfig();
		config.ID = equipmentID;
		config.HP = 3;
		config.damage = 2;
		EquipmentConfigManger.EquipmentRankConfig rank = new EquipmentConfigManger.EquipmentRankConfig();
		rank.rankID = rankID;
		rank.attributeMultiplier = 1.5;
		EquipmentConfigManger.EquipmentRaiseConfig raise = new EquipmentConfigManger.EquipmentRaiseConfig();
		raise.raiseID = raiseID;
		raise.attributeMultiplier = 2;
		EquipmentConfigManger.equipmentConfigDic[equipmentID] = config;
		EquipmentConfigManger.equipmentRankConfigDic[rankID] = rank;
		EquipmentConfigManger.equipmentRaiseConfigDic[raiseID] = raise;
		try
		{
			C_Weapon weapon = new C_Weapon();
			weapon.ItemID = equipmentID;
			weapon.LV = 4;
			weapon.rank = rankID;
			weapon.raise = raiseID;
			weapon.alchemyAttribute.damageATK = 1;
			weapon.gemAbility.Hp = 7;
			C_WeaponEnchantInfo enchant = new C_WeaponEnchantInfo();
			enchant.type = 2;
			enchant.value = 0.125f;
			weapon.enchantInfoList.Add(enchant);

			BonusBattleInfo bonus = BattleLogic.CalculateSingleEquipmentBonus(weapon);
			// LV 4 squared, rank x1.5, raise x2: factor 48.
			double hpPoints = 3 * 48 + 7;
			double damagePoints = (2 + 1) * 48;
			Assert.Equal(hpPoints * BattleLogic.Instance.HPMultiplier, bonus.HPBonus, 6);
			Assert.Equal(damagePoints * BattleLogic.Instance.damageMultiplier, bonus.damageBonus, 6);
			Assert.Equal(hpPoints + damagePoints, bonus.battlePower, 6);
			Assert.Equal(12.5f, bonus.damagePercentageUp, 3);

			// One level more gives more.
			weapon.LV = 5;
			Assert.True(BattleLogic.CalculateSingleEquipmentBonus(weapon).damageBonus > bonus.damageBonus);
		}
		finally
		{
			EquipmentConfigManger.equipmentConfigDic.Remove(equipmentID);
			EquipmentConfigManger.equipmentRankConfigDic.Remove(rankID);
			EquipmentConfigManger.equipmentRaiseConfigDic.Remove(raiseID);
		}
	}
}
