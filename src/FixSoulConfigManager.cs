using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the soul fixing nodes. Node IDs start at 1 and run six to a soul level. Init
/// must run once before any lookup.
/// </summary>
public class FixSoulConfigManager : ProtoBase
{
	public static Dictionary<int, FixSoulConfig> fixSoulConfigDic = new Dictionary<int, FixSoulConfig>();

	public class FixSoulConfig
	{
		public int ID;
		public int attributeType;
		public double attributeValue;
		public float attributePercent;
		public int consumeCrack;
		public string specialReward;

		public FixSoulConfig(m.FixSoulConfig s)
		{
			ID = s.ID;
			attributeType = s.AttributeType;
			attributeValue = s.AttributeValue;
			attributePercent = s.AttributePercent;
			consumeCrack = s.ConsumeCrack;
			specialReward = s.SpecialReward;
		}

		public FixSoulConfig()
		{
			ID = -1;
			specialReward = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.FixSoulConfig> tmpConfigs = LoadPoto<m.FixSoulConfig>("FixSoulConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			FixSoulConfig tmpConfig = new FixSoulConfig(tmpConfigs[i]);
			fixSoulConfigDic.Add(tmpConfig.ID, tmpConfig);
		}
	}

	/// <summary>
	/// The next node to light, soulID; past the table, a node with ID -1.
	/// </summary>
	public static FixSoulConfig GetFixSoulConfig(int soulID)
	{
		FixSoulConfig tmpConfig;
		if (fixSoulConfigDic.TryGetValue(soulID, out tmpConfig))
		{
			return tmpConfig;
		}
		return new FixSoulConfig();
	}

	/// <summary>
	/// The bonus of every node lit so far: nodes 1 to litSoulNum, flat values and percentages.
	/// </summary>
	public static BonusBattleInfo GetBonusBattleInfo(int litSoulNum)
	{
		BonusBattleInfo result = new BonusBattleInfo();
		for (int id = 1; id <= litSoulNum; id++)
		{
			FixSoulConfig tmpConfig;
			if (fixSoulConfigDic.TryGetValue(id, out tmpConfig))
			{
				if (tmpConfig.attributeValue > 0)
				{
					result.Add(tmpConfig.attributeType, tmpConfig.attributeValue);
				}
				if (tmpConfig.attributePercent > 0)
				{
					result.AddAttributePercentageUP(tmpConfig.attributeType, tmpConfig.attributePercent);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// The name of the attribute that node soulID raises.
	/// </summary>
	public static string TransFixSoulType(int soulID)
	{
		switch (GetFixSoulConfig(soulID).attributeType)
		{
		case 1:
			return LSCManager.GetLS(LSInfo.生命);
		case 2:
			return LSCManager.GetLS(LSInfo.攻击);
		case 3:
			return LSCManager.GetLS(LSInfo.防御);
		case 4:
			return LSCManager.GetLS(LSInfo.暴击等级);
		case 5:
			return LSCManager.GetLS(LSInfo.暴击伤害);
		case 6:
			return LSCManager.GetLS(LSInfo.格挡等级);
		case 7:
			return LSCManager.GetLS(LSInfo.格挡减伤);
		case 8:
			return LSCManager.GetLS(LSInfo.秒伤);
		case 9:
			return LSCManager.GetLS(LSInfo.恢复);
		default:
			return string.Empty;
		}
	}

	/// <summary>
	/// What lighting node soulID adds, as "attribute+value" or "attribute+percent%".
	/// </summary>
	public static string GetFixSoulAttributeByID(int soulID)
	{
		FixSoulConfig tmpConfig = GetFixSoulConfig(soulID);
		if (tmpConfig.attributePercent > 0)
		{
			return TransFixSoulType(soulID) + "+" + HelperTools.TranslateFloatToGString(tmpConfig.attributePercent) + "%";
		}
		return TransFixSoulType(soulID) + "+" + HelperTools.TranslateDoubleToGString(tmpConfig.attributeValue);
	}

	public static string GetFixSoulSpecialReward(int soulID)
	{
		return GetFixSoulConfig(soulID).specialReward;
	}
}
