// Stand-in for the Unity engine: Application (scene loading through Engine, paths, platform; nothing opens or quits).
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string dataFolder;

		public static string loadedLevelName { get; internal set; } = "";

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(name, null);
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(Engine.SceneName(index) ?? index.ToString());
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLoad(levelName, op);
			return op;
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			return LoadLevelAsync(Engine.SceneName(index) ?? index.ToString());
		}

		// A folder under the temp folder, made on first use.
		public static string persistentDataPath
		{
			get
			{
				if (dataFolder == null)
				{
					dataFolder = Path.Combine(Path.GetTempPath(), "GameClient", "persistent");
					Directory.CreateDirectory(dataFolder);
				}
				return dataFolder;
			}
		}

		/// <summary>
		/// This stub always reports LinuxPlayer, whatever the host, whereas Unity reports the
		/// platform it actually runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static bool isPlaying { get { return true; } }

		public static string version { get; set; } = "1.0";

		public static bool runInBackground { get; set; }

		public static int targetFrameRate { get; set; } = -1;

		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>
		/// This stub only logs the URL, whereas Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		/// <summary>
		/// This stub only sets Engine.QuitRequested and the process keeps running, whereas Unity's
		/// Quit ends the player.
		/// </summary>
		public static void Quit()
		{
			Engine.QuitRequested = true;
		}
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}
}
