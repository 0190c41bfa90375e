using UnityEngine;

/// <summary>
/// Facts about the device the game runs on, gathered once when the game starts.
/// </summary>
public class GameSysInfo
{
	public static string deviceModel = string.Empty;
	public static string operatingSystem = string.Empty;

	public static void Init()
	{
		deviceModel = SystemInfo.deviceModel;
		operatingSystem = SystemInfo.operatingSystem;
	}
}
