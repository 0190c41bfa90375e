using System.Diagnostics;

/// <summary>
/// The development log: calls to it are kept only in builds that define DEBUG_LOG, so the
/// step-by-step traces (such as the battle attribute recalculation) cost nothing otherwise.
/// </summary>
public static class DebugLog
{
	[Conditional("DEBUG_LOG")]
	public static void LogError(object message)
	{
		UnityEngine.Debug.LogError(message);
	}
}
