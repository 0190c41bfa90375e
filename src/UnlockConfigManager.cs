using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the function unlock table. Init must run once before any lookup.
/// </summary>
public class UnlockConfigManager : ProtoBase
{
	public static Dictionary<int, UnlockConfig> unlockConfigDic = new Dictionary<int, UnlockConfig>();

	public class UnlockConfig
	{
		public int ID;
		public string functionName;
		/// <summary>
		/// 1 reborn times, 2 player level, 3 cleared normal stage, 4 VIP level.
		/// </summary>
		public int unlockType;
		public int unlockValue;
		public int functionVersionNeeded;

		public UnlockConfig(m.UnlockConfig s)
		{
			ID = s.ID;
			functionName = s.FunctionName;
			unlockType = s.UnlockType;
			unlockValue = s.UnlockValue;
			functionVersionNeeded = s.FunctionVersionNeeded;
		}

		public UnlockConfig()
		{
			ID = -1;
			functionName = string.Empty;
		}

		/// <summary>
		/// The condition that unlocks the function, as the player reads it.
		/// </summary>
		public string GetUnlockString()
		{
			if (unlockType == 1)
			{
				return string.Format(LSCManager.GetLS(LSInfo.需要转生_次以解锁), unlockValue);
			}
			else if (unlockType == 2)
			{
				return string.Format(LSCManager.GetLS(LSInfo.需要等级达到_级以解锁), unlockValue);
			}
			else if (unlockType == 3)
			{
				return string.Format(LSCManager.GetLS(LSInfo.需要通关普通难度_关卡以解锁), StageConfigManager.GetSmallStageConfig(unlockValue).name);
			}
			else if (unlockType == 4)
			{
				return string.Format(LSCManager.GetLS(LSInfo.需要VIP_以解锁), unlockValue);
			}
			return LSCManager.GetLS(LSInfo.功能未解锁);
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.UnlockConfig> tmpUnlockConfigs = LoadPoto<m.UnlockConfig>("UnlockConfig");
		for (int i = 0; i < tmpUnlockConfigs.Count; i++)
		{
			UnlockConfig tmpConfig = new UnlockConfig(tmpUnlockConfigs[i]);
			unlockConfigDic.Add(tmpConfig.ID, tmpConfig);
		}
	}

	public static UnlockConfig GetUnlockConfig(int functionID)
	{
		UnlockConfig tmpConfig;
		if (unlockConfigDic.TryGetValue(functionID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetUnlockConfig failed ID = " + functionID);
		return new UnlockConfig();
	}
}
