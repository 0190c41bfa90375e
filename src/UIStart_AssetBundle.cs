using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// The resource check that comes before the login screen in asset bundle mode. It asks NetworkSys
/// for the resource version; when the server has a newer one it shows the server's message,
/// downloads the bundle list (checked against its MD5) and every bundle in it into the cache,
/// keeps the new version in PlayerPrefs "ResVersion", and then opens the login screen (UIStart).
/// </summary>
public class UIStart_AssetBundle : MonoBehaviour
{
	public static UIStart_AssetBundle instance;

	public UIStart theUIStart;
	public GeneralPopUpPanel popUpPanel;
	public UILabel progressLabel;

	private int targetVersionCache;
	private string configFilePathCache;
	private string configFileMD5Cache;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		popUpPanel.gameObject.SetActive(false);
		progressLabel.text = string.Empty;

		if (GameDefine.assetbundleMode)
		{
			NetworkSys.instance.GetResList(PlayerPrefs.GetInt("ResVersion", 0));
		}
		else
		{
			OnCheckVersionOKNoNeedToUpdate();
		}
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public void OnCheckVersionOKNoNeedToUpdate()
	{
		EnterLogin();
	}

	/// <summary>
	/// The server has resource version targetVersion; its bundle list is at configFilePath.
	/// Confirming the message starts the download.
	/// </summary>
	public void OnResVersionFinished(string popupMessage, int targetVersion, string configFilePath, string configFileMD5)
	{
		targetVersionCache = targetVersion;
		configFilePathCache = configFilePath;
		configFileMD5Cache = configFileMD5;

		popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), popupMessage);
		popUpPanel.RegisterClickEvent(StartDownload);
	}

	/// <summary>
	/// Shows the message; closing it runs retryAction.
	/// </summary>
	public void PopUpErrorMessage(string message, Action retryAction)
	{
		popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.错误), message);
		popUpPanel.RegisterClickEvent(retryAction);
	}

	/// <summary>
	/// A failed request: the message shows the error and its step, and closing it asks for the
	/// resource version again.
	/// </summary>
	public void ErrorHandler(string error, int errorStep)
	{
		Debug.LogError("UIStart_AssetBundle error " + errorStep + ": " + error);
		PopUpErrorMessage(error + " (" + errorStep + ")", NetworkSys.instance.GetResList);
	}

	private void StartDownload()
	{
		StartCoroutine(DownloadImpl());
	}

	private IEnumerator DownloadImpl()
	{
		WWW www = new WWW(configFilePathCache);
		yield return www;

		if (www.error != null)
		{
			PopUpErrorMessage(www.error, StartDownload);
			yield break;
		}
		if (GetMD5(www.bytes) != configFileMD5Cache.ToLower())
		{
			PopUpErrorMessage("MD5", StartDownload);
			yield break;
		}

		List<NetworkSys.Res_DATA> resDataList = LitJson.JsonMapper.ToObject<List<NetworkSys.Res_DATA>>(www.text);

		// The bundles sit beside the list on the server, each under its own filePath.
		string prefixPath = configFilePathCache.Substring(0, configFilePathCache.LastIndexOf('/') + 1);
		for (int i = 0; i < resDataList.Count; i++)
		{
			NetworkSys.instance.DownLoadAndCache(prefixPath, resDataList[i].filePath, resDataList[i].filename);
		}

		// Each bundle is saved whole by NetworkSys, so a file of the listed size is a finished one.
		int finishedNum = 0;
		while (finishedNum < resDataList.Count)
		{
			finishedNum = 0;
			for (int i = 0; i < resDataList.Count; i++)
			{
				FileInfo file = new FileInfo(Application.persistentDataPath + "/" + resDataList[i].filePath + resDataList[i].filename);
				if (file.Exists && file.Length == resDataList[i].fileSize)
				{
					finishedNum++;
				}
			}
			progressLabel.text = finishedNum + "/" + resDataList.Count;
			yield return null;
		}

		PlayerPrefs.SetInt("ResVersion", targetVersionCache);
		EnterLogin();
	}

	private static string GetMD5(byte[] bytes)
	{
		using (MD5 md5 = MD5.Create())
		{
			byte[] hash = md5.ComputeHash(bytes);
			return BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();
		}
	}

	private void EnterLogin()
	{
		AssetBundleMgr.Init();
		theUIStart.gameObject.SetActive(true);
		gameObject.SetActive(false);
	}
}
