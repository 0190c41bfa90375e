using System.Collections.Generic;

/// <summary>
/// One scrolling broadcast. It is played between startTime and endTime (local ms; 0 means no
/// bound), at most once every interval ms.
/// </summary>
public class C_Broadcast
{
	public int BroadcastID;
	public string content;
	public long startTime;
	public long endTime;
	public long interval;
	public long lastPlayTime;

	/// <summary>
	/// How overdue the broadcast is at nowMS: the time past its interval since it was last
	/// played (a never-played one counts from startTime). 0 outside its time window.
	/// </summary>
	public long GetPlayWeight(long nowMS)
	{
		if ((startTime > 0 && nowMS < startTime) || (endTime > 0 && nowMS > endTime))
		{
			return 0;
		}
		long since = lastPlayTime > 0 ? nowMS - lastPlayTime : nowMS - startTime;
		long weight = since - interval;
		return weight > 0 ? weight : 0;
	}

	public void RecoradPlayTime(long nowMS)
	{
		lastPlayTime = nowMS;
	}
}
