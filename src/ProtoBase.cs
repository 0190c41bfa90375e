using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Base of the config managers: reads one table of m.* rows from the Resources folder.
/// </summary>
public class ProtoBase
{
	/// <summary>
	/// Loads GameDefine.ProtoPath + name as a TextAsset and decodes its bytes as a list of T. A
	/// missing file logs an error and gives an empty list.
	/// </summary>
	public static List<T> LoadPoto<T>(string name)
	{
		TextAsset textAsset = Resources.Load<TextAsset>(GameDefine.ProtoPath + name);

		if (textAsset == null)
		{
			Debug.LogError("LoadPoto failed name = " + name);
			return new List<T>();
		}

		using (MemoryStream stream = new MemoryStream(textAsset.bytes))
		{
			return ProtoBuf.Serializer.Deserialize<List<T>>(stream);
		}
	}
}
