using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using lanmetia;
using ProjectL.Network;
using UnityEngine;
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

		// Passive damage per second less the defender's reduction (30), and it can be negative.
		monster.dps = 40;
		Assert.Equal(10, BattleLogic.Instance.CalculateDPS(monster, player), 6);
		monster.dps = 15;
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

	// What the battle prefab sets and the engine stand-in leaves as the code leaves it: the arrays of
	// parts (skill slots, stars, ...), five blank prefab parts each.
	static void FillPrefabArrays(GameObject root)
	{
		for (int pass = 0; pass < 3; pass++)
		{
			foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(true))
			{
				foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (!f.FieldType.IsArray || f.GetValue(b) != null) continue;
					Type e = f.FieldType.GetElementType();
					if (e != typeof(GameObject) && !typeof(Component).IsAssignableFrom(e)) continue;
					Array parts = Array.CreateInstance(e, 5);
					for (int i = 0; i < 5; i++)
					{
						// A prefab that has no file loads as a blank placeholder, which has the components asked of it.
						GameObject part = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("BattleTests/" + f.Name));
						part.name = f.Name + i;
						part.transform.parent = b.transform;
						parts.SetValue(e == typeof(GameObject) ? (object)part : (e == typeof(Transform) ? (object)part.transform : part.GetComponent(e)), i);
					}
					f.SetValue(b, parts);
				}
			}
		}
	}

	[Fact]
	public void BossStageIsFoughtToItsEndAndReported()
	{
		const int bossID = 990201;
		const int stageID = 990;
		const int rankID = 1;
		GameObject global = new GameObject("Global");
		GameObject cameraGO = new GameObject("Main Camera");
		cameraGO.tag = "MainCamera";
		GameObject timeGO = new GameObject("GameTimeManager");
		GameObject battleGO = new GameObject("BattleScene");
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		C_PlayerInfo formerPlayerInfo = GameData.Instance.playerInfo;
		C_BossStageBrief formerBrief = GameData.Instance.recentBossStageBrief;
		DifficultyConfigManager.DifficultyConfig formerDifficulty = null;
		try
		{
			// The start scene's objects the battle reaches (GameMain loads the configs in Awake).
			GameMain gameMain = global.AddComponent<GameMain>();
			gameMain.enabled = false;
			LoadingManager loading = global.AddComponent<LoadingManager>();
			loading.enabled = false;
			loading.mainSceneGO = null;
			loading.battleSceneGO = battleGO;
			cameraGO.AddComponent<Camera>();
			timeGO.AddComponent<GameTimeManager>();

			// A level 3 boss of plain multipliers: 10 HP a point, 3 squared points, times the data's
			// level-3 tuning (LvRaiseAttributeBonusConfig; reborn 0).
			BossConfigManager.BossConfig boss = new BossConfigManager.BossConfig();
			boss.ID = bossID;
			boss.name = "sandbag";
			boss.relatedPrefab = "sandbag";
			boss.HPMultiplier = 1f;
			boss.attackMultiplier = 1f;
			boss.criticalRateMultiplier = 1f;
			boss.parryRateMultiplier = 1f;
			BossConfigManager.bossConfigDic[bossID] = boss;
			DifficultyConfigManager.DifficultyConfig difficulty = new DifficultyConfigManager.DifficultyConfig();
			difficulty.monsterHPMultiplier = 1;
			difficulty.monsterAbilityMultiplier = 1;
			difficulty.monsterCriticalParryRateMultiplier = 1;
			DifficultyConfigManager.difficultyConfigDic.TryGetValue(0, out formerDifficulty);
			DifficultyConfigManager.difficultyConfigDic[0] = difficulty;

			C_PlayerInfo playerInfo = new C_PlayerInfo();
			playerInfo.Weapons = new C_Weapons();
			playerInfo.equippedWeaponList = new List<C_Weapon>();
			playerInfo.notEquipppedWeaponList = new List<C_Weapon>();
			playerInfo.Items = new C_Items();
			PlayerBattleInfo player = new PlayerBattleInfo();
			player.HP = player.recentHP = 1000;
			player.damageAttack = 30;
			player.criticalDamage = 60;
			player.criticalRate = 1;
			player.parryRate = 1;
			playerInfo.playerBattleInfo = player;
			GameData.Instance.playerInfo = playerInfo;
			C_BossStageBrief brief = new C_BossStageBrief();
			brief.enemyID = bossID;
			brief.stageID = stageID;
			brief.rankID = rankID;
			brief.enemyLevel = 3;
			brief.itemList = new List<C_Item>();
			GameData.Instance.recentBossStageBrief = brief;

			// The battle scene, started the way LoadingManager starts a boss stage.
			BattleManager battle = battleGO.AddComponent<BattleManager>();
			FillPrefabArrays(battleGO);
			battle.SetBattleStageType(BattleStageType.BossStage);
			battle.InitSceneSetting("sandbag");
			battle.InitAccountInfo();
			battle.InitBattleInfo();
			Assert.Equal(BattleAreaType.Normal, battle.theBattleAreaManager.recentBattleAreaType);
			double bossHP = battle.enemyBattleInfo.HP;
			double levelTuning = PlayerEXPConfigManager.GetLevelRebornMultiplier(3, 0);
			Assert.Equal(BattleLogic.Instance.HPMultiplier * 9 * levelTuning, bossHP, 6);

			// Tap the battle area until the boss falls.
			int taps = 0;
			while (battle.enemyBattleInfo.recentHP > 0 && taps < 100)
			{
				UICamera.Click(battle.theBattleAreaManager.gameObject);
				taps++;
				Engine.RunFrame(0.03f);
			}
			Assert.True(battle.enemyBattleInfo.recentHP <= 0, "the boss did not fall");
			Assert.Equal(taps, battle.clickDamageList.Count);
			double dealt = 0;
			foreach (double hit in battle.clickDamageList)
			{
				// Each tap is the plain attack or the critical damage (the boss has no defence or parry damage).
				Assert.True(hit == 30 || hit == 60, "tap damage " + hit);
				dealt += hit;
			}
			Assert.Equal(dealt, battle.enemyBattleInfo.accumulatedDamage, 6);
			Assert.True(dealt >= bossHP && dealt - bossHP < 60);
			Assert.Equal(EnemyState.Dead, battle.theEnemyController.RecentEnemyState);

			// The death, the chests and the result panel take a few seconds.
			for (int i = 0; i < 200; i++)
			{
				Engine.RunFrame(0.03f);
			}

			listener.Start();
			Assert.True(Client.Instance.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
			using (TcpClient server = listener.AcceptTcpClient())
			{
				// The panel's animation events, then the tap on its mask that closes it.
				battle.theBattleResultPanel.OnAnimationFinished();
				battle.theBattleResultPanel.OnSecondAnimationFinished();
				battle.theBattleResultPanel.OnMaskClicked();
				Engine.RunFrame(0.03f);

				NetworkStream stream = server.GetStream();
				stream.ReadTimeout = 5000;
				StageBattleEndRequestProto end = null;
				for (int n = 0; n < 10 && end == null; n++)
				{
					int type;
					byte[] payload = NetworkTests.ReadFrame(stream, out type);
					if (type == MsgType.C2S_STAGE_BATTLEEND)
					{
						end = ProtoBuf.Serializer.Deserialize<StageBattleEndRequestProto>(new MemoryStream(payload));
					}
				}
				Assert.NotNull(end);
				Assert.Equal(stageID, end.stageId);
				Assert.Equal(rankID, end.rankId);
				Assert.Equal(1, end.result);
				Assert.Equal(taps, end.battleInfo.clickTimes);
				Assert.Equal(bossID, end.battleInfo.enemyID);
				// The boss never struck: the player ends at full health.
				Assert.Equal(1000, end.battleInfo.remainingHP, 6);
				Assert.True(end.battleTime > 0 && end.battleTime <= (long)(battle.AccumulatedBattleTime * 1000f));
			}
		}
		finally
		{
			Client.Instance.Close();
			listener.Stop();
			BossConfigManager.bossConfigDic.Remove(bossID);
			if (formerDifficulty != null)
			{
				DifficultyConfigManager.difficultyConfigDic[0] = formerDifficulty;
			}
			else
			{
				DifficultyConfigManager.difficultyConfigDic.Remove(0);
			}
			GameData.Instance.playerInfo = formerPlayerInfo;
			GameData.Instance.recentBossStageBrief = formerBrief;
			UnityEngine.Object.Destroy(battleGO);
			UnityEngine.Object.Destroy(timeGO);
			UnityEngine.Object.Destroy(cameraGO);
			UnityEngine.Object.Destroy(global);
			Engine.RunFrame(0.03f);
		}
	}
}
