/*
 * Loads the secret place floor table into a static dictionary keyed by floorID and looks floors up
 * by ID. An unknown floor logs an error and returns a placeholder instead of null.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the secret place floors. Init must run once before any lookup.
/// </summary>
public class SecretPlaceInfoConfigManager : ProtoBase
{
	public static Dictionary<int, SecretPlaceInfoConfig> secretPlaceInfoConfigDic = new Dictionary<int, SecretPlaceInfoConfig>();

	public class SecretPlaceInfoConfig
	{
		public int floorID;
		public int enemyID;
		public int bossID;
		public int enemyLevel;
		public int enemyDifficulty;
		public double energy;
		public string availableGem;

		public SecretPlaceInfoConfig(m.SecretPlaceInfoConfig s)
		{
			floorID = s.FloorID;
			enemyID = s.EnemyID;
			bossID = s.BossID;
			enemyLevel = s.EnemyLevel;
			enemyDifficulty = s.EnemyDifficulty;
			energy = s.Energy;
			availableGem = s.AvailableGem;
		}

		/// <summary>
		/// Placeholder for a missing floor: floorID is -1 and availableGem is the string "0" rather
		/// than null, while the enemy and boss fields stay 0.
		/// </summary>
		public SecretPlaceInfoConfig()
		{
			floorID = -1;
			availableGem = "0";
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.SecretPlaceInfoConfig> tmpConfigs = LoadPoto<m.SecretPlaceInfoConfig>("SecretPlaceInfoConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			SecretPlaceInfoConfig tmpConfig = new SecretPlaceInfoConfig(tmpConfigs[i]);
			// A repeated floorID makes Add throw and stops loading the rows after it.
			secretPlaceInfoConfigDic.Add(tmpConfig.floorID, tmpConfig);
		}
	}

	public static SecretPlaceInfoConfig GetSecretPlaceInfo(int floorID)
	{
		SecretPlaceInfoConfig tmpConfig;
		if (secretPlaceInfoConfigDic.TryGetValue(floorID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetSecretPlaceInfo failed floorID = " + floorID);
		return new SecretPlaceInfoConfig();
	}
}
