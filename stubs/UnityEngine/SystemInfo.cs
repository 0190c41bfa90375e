// Stand-in for the Unity engine: SystemInfo (this machine's description; the device id is stable per machine).
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		static string deviceId;

		public static string deviceUniqueIdentifier
		{
			get
			{
				if (deviceId == null)
				{
					byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
					StringBuilder sb = new StringBuilder();
					foreach (byte b in hash) sb.Append(b.ToString("x2"));
					deviceId = sb.ToString();
				}
				return deviceId;
			}
		}

		public static string deviceModel { get { return "PC"; } }

		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
	}
}
