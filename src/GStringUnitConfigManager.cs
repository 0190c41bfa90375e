using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the number unit texts used to shorten large numbers. Init must run once before
/// any lookup.
/// </summary>
public class GStringUnitConfigManager : ProtoBase
{
	public static Dictionary<int, GStringUnitConfig> gStringUnitConfigDic = new Dictionary<int, GStringUnitConfig>();

	public class GStringUnitConfig
	{
		public int thousandNum;
		public string GStringUnitString;

		public GStringUnitConfig(m.GStringUnitConfig s)
		{
			thousandNum = s.ThousandNum;
			GStringUnitString = s.GStringUnitString;
		}

		public GStringUnitConfig()
		{
			GStringUnitString = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.GStringUnitConfig> tmpConfigs = LoadPoto<m.GStringUnitConfig>("GStringUnitConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			GStringUnitConfig tmpConfig = new GStringUnitConfig(tmpConfigs[i]);
			gStringUnitConfigDic.Add(tmpConfig.thousandNum, tmpConfig);
		}
	}

	/// <summary>
	/// The unit for a number shortened by inputThousandNum digit groups; no unit when the table
	/// has none.
	/// </summary>
	public static GStringUnitConfig GetStringUnitNameConfig(int inputThousandNum)
	{
		GStringUnitConfig tmpConfig;
		if (gStringUnitConfigDic.TryGetValue(inputThousandNum, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetStringUnitNameConfig failed thousandNum = " + inputThousandNum);
		return new GStringUnitConfig();
	}
}
