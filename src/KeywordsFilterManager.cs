using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Masks the forbidden words of the KeywordsFilterConfig table in chat texts.
/// </summary>
public class KeywordsFilterManager : ProtoBase
{
	static KeywordsFilterManager sInstance;

	public static KeywordsFilterManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new KeywordsFilterManager();
			}
			return sInstance;
		}
	}

	List<string> keywordList = new List<string>();

	public void InitData()
	{
		keywordList.Clear();

		List<KeywordsFilterConfig> configs = LoadPoto<KeywordsFilterConfig>("KeywordsFilterConfig");
		for (int i = 0; i < configs.Count; i++)
		{
			if (!string.IsNullOrEmpty(configs[i].keyword))
			{
				keywordList.Add(configs[i].keyword);
			}
		}

		// Longer words first, so a word that contains a shorter one is masked whole.
		keywordList.Sort(delegate(string a, string b) { return b.Length.CompareTo(a.Length); });
	}

	/// <summary>
	/// Replaces every forbidden word in the input with as many '*'.
	/// </summary>
	public string FilterIllegalityWords(string input)
	{
		if (string.IsNullOrEmpty(input))
		{
			return input;
		}

		string result = input;
		for (int i = 0; i < keywordList.Count; i++)
		{
			if (result.IndexOf(keywordList[i], System.StringComparison.OrdinalIgnoreCase) >= 0)
			{
				result = System.Text.RegularExpressions.Regex.Replace(result, System.Text.RegularExpressions.Regex.Escape(keywordList[i]), new string('*', keywordList[i].Length), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			}
		}
		return result;
	}
}
