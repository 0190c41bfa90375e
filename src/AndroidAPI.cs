using UnityEngine;

/// <summary>
/// Calls into the game's Android plug-in (the current activity of UnityPlayer), the way ChannelCX
/// reaches the channel SDK: the network address pair for the login statistics, and the local
/// notices NoticeManager schedules.
/// </summary>
public static class AndroidAPI
{
	private static AndroidJavaObject GetActivity(AndroidJavaClass jc)
	{
		return jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

	/// <summary>
	/// "mac|ip" of the device; empty when the plug-in gives nothing.
	/// </summary>
	public static string QueryMacIpAddress()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = GetActivity(jc))
			{
				string result = jo.Call<string>("QueryMacIpAddress");
				return result ?? string.Empty;
			}
		}
	}

	/// <summary>
	/// Schedules a local notice with the text msg sec seconds from now under the id unique.
	/// </summary>
	public static void PushNotice(int unique, int sec, string msg)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = GetActivity(jc))
			{
				jo.Call("PushNotice", unique, sec, msg);
			}
		}
	}

	public static void CancelNotice(int unique)
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = GetActivity(jc))
			{
				jo.Call("CancelNotice", unique);
			}
		}
	}

	public static void CancelAllNotice()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject jo = GetActivity(jc))
			{
				jo.Call("CancelAllNotice");
			}
		}
	}
}
