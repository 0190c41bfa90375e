using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the assets of asset bundle mode. NetworkSys.DownLoadAndCache stores each bundle under
/// Application.persistentDataPath with its lower-case resource path and ".ab"; a bundle is opened
/// once and kept, and its asset is asked for by the same path without ".ab".
/// </summary>
public static class AssetBundleMgr
{
	private static Dictionary<string, AssetBundle> loadedBundles = new Dictionary<string, AssetBundle>();
	private static string cacheRoot;

	/// <summary>
	/// Called by GameMain once the configs are loaded; bundles opened before are let go.
	/// </summary>
	public static void Init()
	{
		foreach (KeyValuePair<string, AssetBundle> pair in loadedBundles)
		{
			if (pair.Value != null)
			{
				pair.Value.Unload(false);
			}
		}
		loadedBundles.Clear();
		cacheRoot = Application.persistentDataPath;
	}

	/// <summary>
	/// path is a cached bundle file relative to the cache folder, e.g. "uiprefab/ui/uimain.ab".
	/// Gives null when the bundle was never downloaded.
	/// </summary>
	public static Object LoadObjectFromFile(string path)
	{
		AssetBundle bundle = GetBundle(path);
		if (bundle == null)
		{
			Debug.LogError("AssetBundle is not cached: " + path);
			return null;
		}

		string assetName = path.EndsWith(".ab") ? path.Substring(0, path.Length - 3) : path;
		return bundle.LoadAsset(assetName);
	}

	private static AssetBundle GetBundle(string path)
	{
		AssetBundle bundle;
		if (loadedBundles.TryGetValue(path, out bundle) && bundle != null)
		{
			return bundle;
		}

		if (cacheRoot == null)
		{
			cacheRoot = Application.persistentDataPath;
		}
		string fullPath = cacheRoot + "/" + path;
		if (!File.Exists(fullPath))
		{
			return null;
		}

		bundle = AssetBundle.LoadFromFile(fullPath);
		loadedBundles[path] = bundle;
		return bundle;
	}
}
