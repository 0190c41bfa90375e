using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the damage ladder rank rewards, loaded once when the game starts.
/// </summary>
public class LadderRewardConfigManager : ProtoBase
{
	public static List<LadderRewardConfig> ladderRewardConfigList = new List<LadderRewardConfig>();

	public static void Init()
	{
		ladderRewardConfigList = LoadPoto<LadderRewardConfig>("LadderRewardConfig");
	}
}
