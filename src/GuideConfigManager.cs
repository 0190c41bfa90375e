using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the tutorial guide steps, loaded once when the game starts.
/// </summary>
public class GuideConfigManager : ProtoBase
{
	public static List<GuideConfig> guideConfigList = new List<GuideConfig>();

	public static void Init()
	{
		guideConfigList = LoadPoto<GuideConfig>("GuideConfig");
	}
}
