/*
 * Drives the client's pre-game network flow inside Unity. A form POST to the login address returns
 * JSON with a notice and a server list; these are parsed into SERVER_DATA and handed to GameMain.
 * Device details are then gathered once and posted to a collection address. ConnectGameServer
 * opens a socket through Client.Instance to the chosen server and sends a login packet built from
 * the values stored by SetAccountPassword, so that setter must run before connecting. A separate
 * path asks the resource-version address whether asset bundles need updating, and DownLoadAndCache
 * saves a bundle's bytes under persistentDataPath. Every HTTP request runs as a coroutine, polled
 * each frame against a real-time deadline.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ProjectL.Network;
using UnityEngine;

/// <summary>
/// Lives on the object named Global, which the instance getter searches for when the cached
/// reference is missing.
/// </summary>
public class NetworkSys : MonoBehaviour
{

    /// <summary>
    /// Set in Awake; the getter falls back to GameObject.Find when it is read before Awake has run
    /// or after the object has been destroyed.
    /// </summary>
    private static NetworkSys sInstance;

    public static NetworkSys instance
    {

        get
        {
            if (sInstance == null)
            {
                sInstance = GameObject.Find("Global").GetComponent<NetworkSys>();
            }
            return sInstance;
        }

    }

    /// <summary>
    /// Created in Start and pumped every frame from Update, so it is null before Start runs.
    /// </summary>
    public NetReceiver netReceiver;

    private string mNotice;
    private List<SERVER_DATA> mServerList;

    /// <summary>
    /// Compared against AccountType values cast to int to choose how ConnectGameServer builds the
    /// session string.
    /// </summary>
    private int mAccountType;

    private string mAccount;

    private string mPassword;
    private string mSessionID;
    private string mUserName;
    private string mUserType;
    private string mExtraStr;

    /// <summary>
    /// The device fields are static and filled once by PhoneInit, so they outlive this component
    /// and feed GetMachineID.
    /// </summary>
    private static string mPhoneName;
    private static string mPhoneUniqueID;
    private static string mPhoneSystemName;
    private static string mPhoneMac;
    private static string mPhoneIP;

    /// <summary>
    /// Pipe-delimited device summary sent with the game login; it stays null until PhoneInit has
    /// run.
    /// </summary>
    private static string mSystemInfo;

    /// <summary>
    /// Version last passed to GetResList(int), which the parameterless retry overload reuses.
    /// </summary>
    private int recentVersionCache;

    private string cdnsite;

    /// <summary>
    /// Guards PhoneInit so device info is queried and posted at most once per process.
    /// </summary>
    private static bool isPhoneInit;

    public class Res_DATA
    {
        public int id;
        public string filePath;
        public string filename;
        public string filelen;
        public string md5;
        public int fileSize;
    }

    private List<Res_DATA> resDataList;

    void Awake()
    {
        sInstance = this;
    }

    // Use this for initialization
    void Start()
    {
        netReceiver = new NetReceiver();
    }

    // Update is called once per frame
    void Update()
    {
        netReceiver.Update();
    }

    public void StartLoginManager()
    {
        StartCoroutine(DoLoginManager());
    }

    /// <summary>
    /// Waits up to 5 seconds. A timeout gives login error 1. A success result publishes the server
    /// list and runs PhoneInit. A server error code maps to 3, 2 or 4, or to a new-version message
    /// with a url, and unknown codes map to 2. A transport error gives 2 when the device reports a
    /// network route and 1 when it does not.
    /// </summary>
    IEnumerator DoLoginManager()
    {
        WWWForm form = new WWWForm();
        form.AddField("thirdpartyid", GameDefine.THIRD_PARTY_ID.ToString());
        form.AddField("version", GameDefine.VERSION);

        WWW www = new WWW(GameDefine.LOGIN_ADDRESS, form);

        bool isTimeOut = false;
        // Uses realtimeSinceStartup so Time.timeScale does not stretch the deadline; a request
        // started at 12.0 s is abandoned on the first frame after 17.0 s.
        float wwwTime = Time.realtimeSinceStartup;

        while (!www.isDone)
        {

            if (Time.realtimeSinceStartup - wwwTime > 5.0f)
            {
                isTimeOut = true;
                break;
            }
            yield return 0;
        }

        if (isTimeOut)
        {
            SendLoginErrorMsg(1);
        }
        else
        {
            if ((www.error == null) && (www.text != null))
            {
                Debug.Log(www.text);

                var jd = LitJson.JsonMapper.ToObject(www.text);

                int result = (int)jd["result"];
                if (result == (int)NetResult.Success)
                {
                    // The parse must come first, because ReceiveServerList reads the mNotice and
                    // mServerList it fills.
                    DisposeServersData(jd);

                    ReceiveServerList();
                    PhoneInit();
                }
                else
                {
                    int reason = (int)jd["error"];

                    switch (reason)
                    {

                        case (int)NetError.PartnerIDError:
                            SendLoginErrorMsg(3);
                            break;
                        case (int)NetError.PartnerKeyError:
                            SendLoginErrorMsg(2);
                            break;
                        case (int)NetError.VersionError:
                            SendLoginErrorMsg(4);
                            break;
                        case (int)NetError.DatabaseError:
                            SendLoginErrorMsg(2);
                            break;
                        // Only this branch reads the url field, so the response must carry it as a
                        // string in this case.
                        case (int)NetError.NewVersion:
                            // 跟新包URL
                            string url = (string)jd["url"];
                            SendNewVersionMsg(url);
                            break;
                        default:
                            SendLoginErrorMsg(2);
                            break;
                    }

                }

            }
            else
            {
                
                // A failure on a reachable network reports 2; an unreachable one reports 1, the
                // same code as a timeout.
                if (CheckNetwork())
                {
                    SendLoginErrorMsg(2);
                } 
                else
                {
                    SendLoginErrorMsg(1);
                }
            }
        }
    }

    /// <summary>
    /// Builds a fresh mServerList on each call. serverid and serverstatus arrive as JSON strings
    /// and go through Int32.Parse, while serverport must already be a JSON integer. For example,
    /// serverid "7" with serverport 9001 gives ServerID 7 and Port 9001.
    /// </summary>
    void DisposeServersData(LitJson.JsonData jd)
    {
        mNotice = (string)jd["notice"];

        var jarr = jd["servers"];

        mServerList = new List<SERVER_DATA>();

        int serverNum = jarr.Count;
        for (int i = 0; i < serverNum; ++i)
        {

            var jod = jarr[i];

            SERVER_DATA sd = new SERVER_DATA();

            sd.ServerID = Int32.Parse((string)jod["serverid"]);
            sd.ServerIP = (string)jod["serverip"];
            sd.Port = (int)jod["serverport"];
            sd.ServerName = (string)jod["servername"];
            sd.ServerStatus = (SERVER_STATUS)(Int32.Parse((string)jod["serverstatus"]));
            sd.ServerMsg = (string)jod["servermessage"];

            mServerList.Add(sd);
        }

    }

    /// <summary>
    /// Finds the server by id with a linear scan, closes any open client connection, then connects
    /// synchronously. On success it fills mSessionID from mAccountType, records the server id and
    /// name in GameDefine, and sends the login packet. On failure it shows the server's own message
    /// for notice or maintenance-popup statuses and enter error 2 otherwise, then ends the
    /// start-screen wait if the start scene is current.
    /// </summary>
    public void ConnectGameServer(int serverID)
    {
        SERVER_DATA targetServerData = null;
        for (int i = 0; i < mServerList.Count; i++)
        {
            SERVER_DATA sd = mServerList[i];

            if (sd.ServerID == serverID)
            {
                targetServerData = sd;
                break;
            }
        }

        Debug.Log("Start to Connect :" + targetServerData.ServerIP + "  " + targetServerData.Port);

        // Closing first keeps a single live connection when the player retries or picks another
        // server.
        Client.Instance.Close();

        bool isConnect = Client.Instance.Connect(targetServerData.ServerIP, targetServerData.Port);

        if (isConnect == true)
        {

            // The first two account types use the machine id plus a fixed suffix, and Project_L
            // uses account|password. The remaining listed type and any unlisted value keep the
            // sessionID given to SetAccountPassword.
            switch (mAccountType)
            {
                case (int)AccountType.Guest:
                case (int)AccountType.Facebook:
                    
                    // Depends on PhoneInit having already filled the device fields that
                    // GetMachineID joins.
                    mSessionID = GetMachineID() + "|SESSION_SECRET_PLACEHOLDER";

                    break;

                case (int)AccountType.Project_L:

                    mSessionID = mAccount + "|" + mPassword;

                    break;

                case (int)AccountType.Facebook_Visitor:
                    break;
            }

            Debug.Log("Start to Login :   mUserName:" + mUserName);

            // These are set before SEND_LOGIN, which is passed GameDefine.SERVER_ID.
            GameDefine.SERVER_ID = targetServerData.ServerID;
            GameDefine.SERVER_NAME = targetServerData.ServerName;

            EnterStateChange(ENTER_STATE.LoginState);

            NetSender.instance.SEND_LOGIN(mSessionID, mUserName, mUserType, GameDefine.SERVER_ID,
                    GameDefine.THIRD_PARTY_ID, mExtraStr, mSystemInfo, GameDefine.VERSION);

        }
        else
        {
            if (targetServerData.ServerStatus == SERVER_STATUS.Notice || targetServerData.ServerStatus == SERVER_STATUS.MaitainanceAndNeedToPopUpNotice || targetServerData.ServerStatus == SERVER_STATUS.MaitainanceAndNeedToPopUpNotice2)
            {
                GameMain.instance.ReceiveEnterErrorMsg(targetServerData.ServerMsg);
            }
            else
            {
                SendEnterErrorMsg(2);
            }

            Debug.Log(targetServerData.ServerIP + ":" + targetServerData.Port + " is disconnect!");

            if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StartScene)
            {
                UIStart.instance.EndWaitForServer();
            }


        }

    }

    /// <summary>
    /// Only stores the values; nothing is sent until ConnectGameServer uses them.
    /// </summary>
    public void SetAccountPassword(int accountType, string account, string password
                                            , string userName, string userType, string sessionID, string extraStr)
    {

        mAccountType = accountType;
        mAccount = account;
        mPassword = password;
        mUserName = userName;
        mUserType = userType;
        mSessionID = sessionID;
        mExtraStr = extraStr;
    }

    private void LoginStateChange(LOGIN_STATE targetState)
    {
    }

    private void EnterStateChange(ENTER_STATE targetState)
    {
    }

    #region SEND Functions

    private void SendNewVersionMsg(string url)
    {
        GameMain.instance.ReceiveNewVersionMsg(url);
    }

    private void SendLoginErrorMsg(int errorMsg)
    {
        GameMain.instance.ReceiveLoginErrorMsg(errorMsg);
    }

    private void SendEnterErrorMsg(int errorMsg)
    {
        GameMain.instance.ReceiveEnterErrorMsg(errorMsg);
    }

    private void ReceiveServerList()
    {
        GameMain.instance.ReceiveServerList(mNotice, mServerList);
    }
    #endregion

    /// <summary>
    /// Reflects only whether the OS reports a network route, not whether the login host answers.
    /// </summary>
    public bool CheckNetwork()
    {
        return (Application.internetReachability != NetworkReachability.NotReachable);
    }

    /// <summary>
    /// Runs once per process. The MAC/IP query is split on '|': the first part becomes the MAC, the
    /// second the IP, and missing parts become empty. So "A|B" gives MAC A and IP B, and "A" alone
    /// leaves the IP empty. The parts are joined with |@| into mSystemInfo before the statistics
    /// post starts.
    /// </summary>
    void PhoneInit()
    {

        if (isPhoneInit)
        {
            return;
        }
        isPhoneInit = true;

        string macIpAddress = AndroidAPI.QueryMacIpAddress();

        string[] separatedStr = macIpAddress.Split('|');

        mPhoneMac = separatedStr.Length > 0 ? separatedStr[0] : string.Empty;
        mPhoneIP = separatedStr.Length > 1 ? separatedStr[1] : string.Empty;

        mPhoneName = SystemInfo.deviceModel;
        mPhoneUniqueID = SystemInfo.deviceUniqueIdentifier;

        mPhoneSystemName = SystemInfo.operatingSystem;

        mSystemInfo = mPhoneUniqueID + "|@|" + mPhoneMac + "|@|" + mPhoneIP + "|@|" + mPhoneSystemName;

        //通知服务器_统计数据 开始
        StartCoroutine(DoSendPhoneInfo());
    }

    /// <summary>
    /// Fire-and-forget statistics post: it stops waiting after 100 seconds and never reads the
    /// response or its error.
    /// </summary>
    IEnumerator DoSendPhoneInfo()
    {

        WWWForm form = new WWWForm();
        form.AddField("macAddress", mPhoneMac);
        form.AddField("osInfo", mPhoneSystemName);
        form.AddField("deviceId", mPhoneUniqueID);
        form.AddField("ZBID", GameDefine.ZBID);

        WWW www = new WWW(GameDefine.COLLECT_ADDRESS, form);

        float wwwTime = Time.realtimeSinceStartup;

        while (!www.isDone)
        {

            if (Time.realtimeSinceStartup - wwwTime > 100.0f)
            {
                break;
            }
            yield return 0;
        }

    }

    /// <summary>
    /// Caches the version so the timeout popup can retry through the parameterless overload, which
    /// it receives as its callback.
    /// </summary>
    public void GetResList(int recentVersion)
    {

        recentVersionCache = recentVersion;

        StartCoroutine(DoGetResList(recentVersion));

    }

    public void GetResList()
    {
        StartCoroutine(DoGetResList(recentVersionCache));
    }

    /// <summary>
    /// Waits up to 30 seconds and retries through the popup on timeout. The result field selects
    /// the outcome: 1 means resources are current, 0 forwards the target version, config path, MD5
    /// and message for updating, and -1 shows a store-update popup with OpenAppStore as its
    /// callback. Any other value does nothing. Transport errors go to ErrorHandler with code 1.
    /// </summary>
    IEnumerator DoGetResList(int recentVersion)
    {

        WWWForm form = new WWWForm();
        form.AddField("clienttype", GameDefine.ClientTypeForAssetBundle.ToString());
        form.AddField("resversion", recentVersion.ToString());
        Debug.LogError("clientType = " + GameDefine.ClientTypeForAssetBundle.ToString() + " resversion = " + recentVersion);
        WWW www = new WWW(GameDefine.ResVersion_ADDRESS, form);

        bool isTimeOut = false;
        float wwwTime = Time.realtimeSinceStartup;

        while (!www.isDone)
        {

            if (Time.realtimeSinceStartup - wwwTime > 30.0f)
            {
                isTimeOut = true;
                break;
            }
            yield return 0;
        }

        if (isTimeOut)
        {
            UIStart_AssetBundle.instance.PopUpErrorMessage("TimeOut", GetResList);
        }
        else
        {

            if ((www.error == null) && (www.text != null))
            {

                // Device info is also initialised on this path; the isPhoneInit guard turns a
                // second call from the login path into a no-op.
                PhoneInit();

                Debug.Log(www.text);

                var jd = LitJson.JsonMapper.ToObject(www.text);

                int result = (int)jd["result"];

                if (result == 1)
                {
                    //版本一致， 直接进游戏
                    UIStart_AssetBundle.instance.OnCheckVersionOKNoNeedToUpdate();

                }
                else if (result == 0)
                {

                    int targetVersion = (int)jd["version"];
                    string configFilePath = (string)jd["configFilePath"];
                    string configFileMD5 = (string)jd["configFileMD5"];
                    string popupMessage = (string)jd["message"];

                    UIStart_AssetBundle.instance.OnResVersionFinished(popupMessage, targetVersion, configFilePath, configFileMD5);

                }
                else if (result == -1)
                {

                    UIStart_AssetBundle.instance.PopUpErrorMessage("请去应用商店更新最新版本", OpenAppStore);

                }


            }
            else
            {

                UIStart_AssetBundle.instance.ErrorHandler(www.error, 1);
            }
        }

    }

    void OpenAppStore()
    {
    }

    public void DownLoadAndCache(string prefixPath, string filePath, string bundleName)
    {
        StartCoroutine(DownloadAndCacheImpl(prefixPath, filePath, bundleName));

    }

    /// <summary>
    /// Refuses targets that resolve outside persistentDataPath, downloads the bundle, writes its
    /// raw bytes to persistentDataPath/filePath + bundleName, then unloads it. Because filePath is
    /// concatenated directly with bundleName, it needs a trailing slash for the file to land inside
    /// that folder. Errors surface as exceptions inside the coroutine.
    /// </summary>
    IEnumerator DownloadAndCacheImpl(string prefixPath, string filePath, string bundleName)
    {
        Debug.LogError("bundlePath + bundleName = " + prefixPath + filePath + bundleName);

        string cacheRoot = Application.persistentDataPath;
        // The check uses the same concatenation that writeFile later uses, so a filePath or
        // bundleName with .. segments that climb out of the cache is refused.
        if (!IsInsideFolder(cacheRoot, cacheRoot + "/" + filePath + bundleName))
            throw new Exception("Bundle path is outside the cache folder:" + filePath + bundleName);

        using (WWW www = new WWW(prefixPath + filePath + bundleName))
        {

            yield return www;

            if (www.error != null)
                throw new Exception("WWW download had an error:" + www.error);

            AssetBundle bundle = www.assetBundle;
            writeFile(Application.persistentDataPath + "/" + filePath, bundleName, www.bytes);

            // Unload(false) releases the bundle but keeps any objects already loaded from it; the
            // bytes were already written above.
            bundle.Unload(false);

        }

    }

    /// <summary>
    /// Normalises both paths with GetFullPath and requires the target to start with the base plus
    /// one separator, so a sibling sharing the prefix fails. For example, base /d/app rejects
    /// /d/app2/f and accepts /d/app/f. The comparison is ordinal, so letter case matters.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string path)
    {
        string root = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// Creates the directory if needed; FileMode.Create overwrites any existing file of that name.
    /// </summary>
    static void writeFile(string path, string fileName, byte[] inputBytes)
    {
        Debug.LogError("writeFile path + fileName = " + path + fileName);

        DirectoryInfo dirInfo = new DirectoryInfo(path);

        if (dirInfo.Exists == false)
        {
            dirInfo.Create();
        }

        FileStream fileStream = new FileStream(path + fileName, FileMode.Create);
        fileStream.Write(inputBytes, 0, inputBytes.Length);
        fileStream.Flush();
        fileStream.Close();
        fileStream.Dispose();
    }

    /// <summary>
    /// Joins the MAC and device id gathered by PhoneInit with a hyphen.
    /// </summary>
    public string GetMachineID()
    {

        return mPhoneMac + "-" + mPhoneUniqueID;
    }

    void OnDestroy()
    {

        // Tears down the shared client socket when this object goes away.
        Client.Instance.Close();

    }

    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is added or reset, so
    /// this close runs then too.
    /// </summary>
    public void Reset()
    {
        Client.Instance.Close();
    }
}
