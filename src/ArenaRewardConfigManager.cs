using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the arena rank rewards, loaded once when the game starts.
/// </summary>
public class ArenaRewardConfigManager : ProtoBase
{
	public static List<ArenaRewardConfig> arenaRewardConfigList = new List<ArenaRewardConfig>();

	public static void Init()
	{
		arenaRewardConfigList = LoadPoto<ArenaRewardConfig>("ArenaRewardConfig");
	}
}
