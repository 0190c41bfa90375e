// Stand-in for the game's server: its copy of the client's config tables, read as the client reads
// them (Resources/Config/ClientProto/<Name>.bytes, a protobuf list of m.<Name>) from the folder
// it runs in (the repository's, as the README starts it).
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
	public static class Configs
	{
		private static readonly Dictionary<string, object> sTables = new Dictionary<string, object>();

		/// <summary>
		/// The rows of the named table (none when the file is missing), read once.
		/// </summary>
		public static List<T> Rows<T>(string name)
		{
			lock (sTables)
			{
				object rows;
				if (!sTables.TryGetValue(name, out rows))
				{
					string path = Path.Combine("Resources", "Config", "ClientProto", name + ".bytes");
					if (File.Exists(path))
					{
						using (FileStream stream = File.OpenRead(path))
						{
							rows = ProtoBuf.Serializer.Deserialize<List<T>>(stream);
						}
					}
					else
					{
						rows = new List<T>();
					}
					sTables[name] = rows;
				}
				return (List<T>)rows;
			}
		}
	}
}
