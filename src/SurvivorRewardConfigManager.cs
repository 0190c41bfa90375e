using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the survivor trial wave rewards, loaded once when the game starts.
/// </summary>
public class SurvivorRewardConfigManager : ProtoBase
{
	public static List<SurvivorRewardConfig> survivorRewardConfigList = new List<SurvivorRewardConfig>();

	public static void Init()
	{
		survivorRewardConfigList = LoadPoto<SurvivorRewardConfig>("SurvivorRewardConfig");
	}
}
