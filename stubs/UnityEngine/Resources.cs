// Stand-in for the Unity engine: Resources. Text and binary assets load from the repository's Resources/ folder;
// a prefab that has no file gives a blank placeholder object (a template outside the scene), other assets a blank one.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] textExtensions = { ".bytes", ".txt", ".json", ".csv", ".xml" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		static string folder;

		// The Resources/ folder beside Game.csproj, found walking up from the program's and the working folder.
		internal static string Folder
		{
			get
			{
				if (folder == null)
				{
					foreach (string start in new string[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
					{
						for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
						{
							if (Directory.Exists(Path.Combine(d.FullName, "Resources")) && File.Exists(Path.Combine(d.FullName, "Game.csproj")))
							{
								folder = Path.Combine(d.FullName, "Resources");
								return folder;
							}
						}
					}
					folder = "";
				}
				return folder;
			}
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			Type type = systemTypeInstance ?? typeof(Object);
			string key = type.FullName + ":" + path;
			Object cached;
			if (loaded.TryGetValue(key, out cached) && cached) return cached;
			Object result = Find(path, type);
			if (result != null) loaded[key] = result;
			return result;
		}

		static Object Find(string path, Type type)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = TextFile(path);
				if (file != null)
				{
					TextAsset asset = new TextAsset(File.ReadAllBytes(file));
					asset.name = name;
					return asset;
				}
				if (type == typeof(TextAsset)) return null;
			}
			if (type == typeof(Object) && TexturePath(path)) type = typeof(Texture2D);
			if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = new GameObject(name, true);
				prefab.placeholder = true;
				if (type == typeof(Object) || type == typeof(GameObject)) return prefab;
				return prefab.GetComponent(type);
			}
			if (type.IsAbstract) return null;
			Object blank = (Object)Activator.CreateInstance(type, true);
			blank.name = name;
			return blank;
		}

		// The game keeps its textures in folders named for them (UITexture/...).
		static bool TexturePath(string path)
		{
			int slash = path.LastIndexOf('/');
			return slash > 0 && path.Substring(0, slash).IndexOf("Texture", StringComparison.OrdinalIgnoreCase) >= 0;
		}

		static string TextFile(string path)
		{
			if (Folder.Length == 0) return null;
			foreach (string ext in textExtensions)
			{
				string file = Path.Combine(Folder, path + ext);
				if (File.Exists(file)) return file;
			}
			return null;
		}

		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in FindObjectsOfTypeAll(typeof(T))) list.Add((T)o);
			return list.ToArray();
		}

		// Scene objects (active or not), loaded templates and their components, and loaded assets.
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> list = new List<Object>();
			List<GameObject> all = Engine.AllSceneObjects();
			foreach (Object o in loaded.Values)
			{
				GameObject prefab = o as GameObject;
				if (prefab != null && !prefab.destroyed) AddTree(prefab, all);
				else if (o && type.IsInstanceOfType(o) && !list.Contains(o)) list.Add(o);
			}
			foreach (GameObject go in all)
			{
				if (type.IsInstanceOfType(go)) list.Add(go);
				foreach (Component c in go.components)
				{
					if (!c.destroyed && type.IsInstanceOfType(c) && !list.Contains(c)) list.Add(c);
				}
			}
			return list.ToArray();
		}

		static void AddTree(GameObject go, List<GameObject> all)
		{
			if (all.Contains(go)) return;
			all.Add(go);
			foreach (Transform child in go.transform.children) AddTree(child.go, all);
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			if ((object)assetToUnload == null) return;
			foreach (KeyValuePair<string, Object> pair in new List<KeyValuePair<string, Object>>(loaded))
			{
				// Only the cache entry is dropped, so the next Load of that path builds a new
				// object; GameObjects are accepted here too, whereas Unity rejects them with an
				// error.
				if (pair.Value == (object)assetToUnload) loaded.Remove(pair.Key);
			}
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			// The operation is already finished when it is returned, whereas Unity unloads
			// asynchronously and isDone starts out false.
			op.Finish();
			return op;
		}

		internal static void Clear()
		{
			loaded.Clear();
		}
	}
}
