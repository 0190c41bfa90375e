/*
 * Keeps a game clock anchored to a server millisecond timestamp and advanced by Unity's
 * realtimeSinceStartup, so changing the device clock does not move it. ReceiveTimeData stores the
 * player info, anchors the clock and enables the tick. After that, each Update restores stamina on
 * that same player info from the anchored clock.
 */
using UnityEngine;

/// <summary>
/// TimeManager保证用服务器的时间毫秒并计算出来增加的时间，减少用户作弊可能。
/// </summary>
public class GameTimeManager : MonoBehaviour
{
	private static GameTimeManager sInstance;
	public static GameTimeManager instance{get{return sInstance;}}

	private C_PlayerInfo mPlayerInfo;

	/// <summary>
	/// 服务器时间
	/// </summary>
	private System.DateTime mServerTime;

	/// <summary>
	/// 计算与1970年毫秒时间之间的差距
	/// </summary>
	private long mServerMS;

	/// <summary>
	/// 设置服务器时间时的游戏运行时长(毫秒)
	/// </summary>
	private float mOffsetTime;



	public static long One_Hour = 1000 * 60 * 60;
	public static long One_Day = 24 * One_Hour;
	public static long Jetlag = 8 * One_Hour;

	//GameServerTick manager
	//为全局需要检测的相关检测设置缓冲区
	//1. 全局Timer;
	//2. 游戏中Tick;
	bool IsTickCheck = false;
    
	void Awake()
	{
        sInstance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		TickUpdate();
	}

	public void ReceiveTimeData(C_PlayerInfo playerInfo)
	{
        mPlayerInfo = playerInfo;
		SetServerTime(mPlayerInfo.CurrentTime);
		StartGameTick();
	}

	/// <summary>
	/// 获得本地的当前时间
	/// </summary>
	public System.DateTime Local_Time { get {
			System.DateTime temp = mServerTime;
			// mOffsetTime is in milliseconds, so it is divided by 1000 before it is subtracted
			// from the elapsed seconds, leaving the seconds passed since SetServerTime ran.
			return temp.AddSeconds(Time.realtimeSinceStartup - mOffsetTime / 1000f);
		}}

	public long Server_MSWhenLogIn { get {
			return mServerMS;
		}}

	public long Local_MS { get {
			return mServerMS + (long)(Time.realtimeSinceStartup * 1000);
		}}

	private void SetServerTime(long time)
	{
		mServerTime = new System.DateTime(1970, 1, 1);
		mServerTime = mServerTime.AddMilliseconds(time);
		mOffsetTime = Time.realtimeSinceStartup * 1000;
		// Stores the server time minus the elapsed startup milliseconds, so Local_MS is mServerMS
		// plus the current elapsed ms. For example, server time 1,000,000 set at 5 s elapsed gives
		// 995,000, and at 8 s Local_MS reads 1,003,000.
		mServerMS = time - (long)mOffsetTime;
	}




	public void StartGameTick()
	{
        IsTickCheck = true;
	}


	public void CloseGameTick()
	{
        IsTickCheck = false;
	}


	void TickUpdate()
	{
		if (IsTickCheck)
        {
			StaminaTick(); //体力恢复tick;
        }
	}

    //体力恢复检测
	void StaminaTick()
    {
        // Each pass restores one point and advances the last-use time by exactly one interval.
        // Several missed intervals therefore catch up in one frame, leftover partial progress is
        // kept, and the loop stops at full stamina.
        while ((mPlayerInfo.Stamina < GameDefine.FULL_STAMINA) && (Local_MS > mPlayerInfo.LastStaminaUseTime + GameDefine.STAMINA_TIME))
        {
            mPlayerInfo.LastStaminaUseTime += GameDefine.STAMINA_TIME;
            mPlayerInfo.Stamina++;
        }
    }

	#region 用户真实时间与本地时间的天数差距：防作弊

	public void UpdateS2C_RealTime(long newValue)
	{
		long allMS = newValue - (long)(Time.realtimeSinceStartup * 1000);
		Debug.Log ("DeltaServerMS = " + (allMS - mServerMS));
		// Only mServerMS changes here, so Local_MS follows the new server value while Local_Time
		// keeps the anchor from SetServerTime.
		mServerMS = allMS;
	}

	public void Reset()
    {
        CloseGameTick();
    }
	#endregion
    
}
