using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the random name parts for new characters. Init must run once before any
/// lookup.
/// </summary>
public class NameConfigManager : ProtoBase
{
	public static List<string> familyNameList = new List<string>();
	public static List<string> maleNameList = new List<string>();
	public static List<string> femaleNameList = new List<string>();

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<NameConfig> tmpConfigs = LoadPoto<NameConfig>("NameConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			if (!string.IsNullOrEmpty(tmpConfigs[i].FamilyName))
			{
				familyNameList.Add(tmpConfigs[i].FamilyName);
			}
			if (!string.IsNullOrEmpty(tmpConfigs[i].MaleName))
			{
				maleNameList.Add(tmpConfigs[i].MaleName);
			}
			if (!string.IsNullOrEmpty(tmpConfigs[i].FemaleName))
			{
				femaleNameList.Add(tmpConfigs[i].FemaleName);
			}
		}
	}

	/// <summary>
	/// A random family name followed by a random given name of the sex.
	/// </summary>
	public static string GetMasterName(bool isMale)
	{
		List<string> givenNameList = isMale ? maleNameList : femaleNameList;

		string familyName = familyNameList.Count > 0 ? familyNameList[Random.Range(0, familyNameList.Count)] : string.Empty;
		string givenName = givenNameList.Count > 0 ? givenNameList[Random.Range(0, givenNameList.Count)] : string.Empty;

		return familyName + givenName;
	}
}
