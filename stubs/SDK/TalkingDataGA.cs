// Stand-in for the TalkingData game analytics SDK: TalkingDataGA, the game SDK's start and custom events; they go nowhere.
using System.Collections.Generic;

public static class TalkingDataGA
{
	public static void OnStart(string appID, string channelId) { }

	public static void OnEvent(string actionId, Dictionary<string, object> parameters) { }
}
