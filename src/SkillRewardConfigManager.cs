using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the skill trial rank rewards, loaded once when the game starts.
/// </summary>
public class SkillRewardConfigManager : ProtoBase
{
	public static List<SkillRewardConfig> skillRewardConfigList = new List<SkillRewardConfig>();

	public static void Init()
	{
		skillRewardConfigList = LoadPoto<SkillRewardConfig>("SkillRewardConfig");
	}
}
