using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Interface texts by LSInfo key, read from the text table Resources/Config/LSC.txt: one
/// "key&lt;tab&gt;text" line per key, the key being the LSInfo member name.
/// </summary>
public class LSCManager
{
	public const string LSCPath = "Config/LSC";

	static Dictionary<LSInfo, string> lsDic = new Dictionary<LSInfo, string>();

	public static void Init()
	{
		lsDic.Clear();

		TextAsset textAsset = Resources.Load<TextAsset>(LSCPath);
		if (textAsset == null)
		{
			Debug.LogError("LSCManager.Init failed path = " + LSCPath);
			return;
		}

		string[] lines = textAsset.text.Split(new char[]{'\n'});
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i].TrimEnd(new char[]{'\r'});
			int tabIndex = line.IndexOf('\t');
			if (tabIndex <= 0)
			{
				continue;
			}

			string key = line.Substring(0, tabIndex);
			LSInfo info;
			if (Enum.TryParse<LSInfo>(key, out info) && Enum.IsDefined(typeof(LSInfo), info))
			{
				// "\n" written in the table stands for a line break in the text.
				lsDic[info] = line.Substring(tabIndex + 1).Replace("\\n", "\n");
			}
			else
			{
				Debug.LogError("LSCManager unknown key = " + key);
			}
		}
	}

	/// <summary>
	/// The text of the key; a key the table lacks gives its own name, which spells the text.
	/// </summary>
	public static string GetLS(LSInfo info)
	{
		string text;
		if (lsDic.TryGetValue(info, out text))
		{
			return text;
		}

		Debug.LogError("LSCManager.GetLS missing key = " + info);
		return info.ToString();
	}
}
