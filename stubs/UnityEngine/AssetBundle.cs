// Stand-in for the Unity engine: AssetBundle (a blank bundle; loading from it gives what Resources gives).
namespace UnityEngine
{
	public class AssetBundle : Object
	{
		// A blank bundle for a file that exists; null otherwise, as Unity gives for an unreadable file.
		public static AssetBundle LoadFromFile(string path)
		{
			if (!System.IO.File.Exists(path)) return null;
			AssetBundle bundle = new AssetBundle();
			bundle.name = System.IO.Path.GetFileName(path);
			return bundle;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			Engine.DestroyNow(this);
		}

		public Object LoadAsset(string name)
		{
			return Resources.Load(name);
		}

		public T LoadAsset<T>(string name) where T : Object
		{
			return Resources.Load<T>(name);
		}
	}
}
