using UnityEngine;
using System;
using System.Collections;
/// <summary>
/// 此类用来做本地推送管理
/// 游戏开启后,会对以下推送进行注册.
/// 
/// 挂机收益提醒
/// 
/// 体力已回满的提醒
/// 
/// 先祖祭坛开启.
/// </summary>
public class NoticeManager : MonoBehaviour 
{

	/// <summary>
	/// Notice ids: stamina 21 and offline 31. The altar uses 11 to 16, each day's 12:00 id and its
	/// 18:00 id one above it.
	/// </summary>
	const int STAMINA_NOTICE = 21;

	const int OFFLINE_NOTICE = 31;
	
	static NoticeManager sInstance;
	
	public static NoticeManager instance
	{
		get
		{
			return sInstance;
		}
	}
	
	void Awake()
	{
		sInstance = this;
	}
	
	/// <summary>
	/// Static so that reloading the scene does not cancel and reschedule the notices a second time.
	/// </summary>
	static bool mIsFirstStart = false;
	
	// Use this for initialization
	void Start () 
	{
		firstStartInit();
	}
	
	void firstStartInit()
	{
		if( mIsFirstStart == true )
		{
			return;
		}
		mIsFirstStart = true;
			
		// 游戏一开启, 马上将所有的先前的notice全部cancel!
		// 这样玩家没有玩的期间是不会收到任何消息的.
		cancelAllNotice();
		
		StartCoroutine(NoticeAllThings());

	}
	
	/// <summary>
	/// The short delay lets the cancel-all go through before new notices are registered.
	/// </summary>
	System.Collections.IEnumerator NoticeAllThings()
	{
		yield return new WaitForSeconds(0.2f);
		
		NoticeAltar();
		NoticeOffLine();

	}


	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// 当正在打开本应用时,Cancel所有推送,因为当发现有后台挂起的时候,那么开启的
	/// 时候就认为是非正常通知启动游戏,所以此时应该全部去除通知.
	/// 如果只是Cancel掉了单个通知的话,那么有可能Cancel掉的是另外一个通知,比如体力刚刚Cancel掉了,
	/// 然后绑定的时候,又触发了存储时间, 然后又绑定了一个体力通知, 就会造成体力始终为满, 永久没通知的情况.
	/// </summary>
	void cancelAllNotice()
	{
		CancelAllNotice();
	}

	
	/// <summary>
	/// 刷新您的体力已回满_赶快上线虐杀BOSS_还能获得大量转生石哦
	/// </summary>
	/// <param name="result">Result.</param>
	public void RefreshStamina( C_StaminaChange result )
	{
		if( result.Reason == 0 )
		{
			return;
		}
		
		// Reason 0 is ignored, so that change does not reschedule the notice.
		RefreshStamina(result.Stamina, result.LastStaminaUseTime);
	}

	// 刷新体力通知
	public void RefreshStamina( int stamina, long lastTime )
	{
		// 先要注销掉之前的一个体力器通知.
		CancelNotice(STAMINA_NOTICE);
		
		// 如果当前体力已经满了,那么就不用通知体力了!
		if( stamina >= GameDefine.FULL_STAMINA )
		{
			return;
		}
		
		// Example: 3 points missing at 300000 ms each, with 100000 ms since the last use, gives
		// 900000 - 100000 = 800000 ms, so 800 + 30 = 830 s.
		int sec = getRecoverTime(stamina, lastTime);
		
		Debug.Log("Need " + sec + " sec!!");
		
		PushNotice(STAMINA_NOTICE, sec, LSCManager.GetLS(LSInfo.您的体力已回满_赶快上线虐杀BOSS_还能获得大量转生石哦));
	}
	

	/// <summary>
	/// 此思路主要来自于logout恢复体力值的时候的计算.
	/// </summary>
	/// <returns>The recover time.</returns>
	/// <param name="stamina">Stamina.</param>
	/// <param name="lastTime">Last time.</param>
	int getRecoverTime(int stamina, long lastTime)
	{
		// lastTime must be in the same millisecond clock as Local_MS, or the elapsed time is
		// wrong.
		long localMS = GameTimeManager.instance.Local_MS;
		
		// 需要恢复的体力值 * 每1体力时间  - (本地时间 - 最近一次体力值使用时间)
		long diffMS = GameDefine.STAMINA_TIME * (GameDefine.FULL_STAMINA - stamina) - (localMS - lastTime);
		
		// +30就是推迟30秒
		int sec = (int)((diffMS / 1000) + 30);
	
		return sec;
	}
	
	/// <summary>
	/// 注册先祖祭坛推送.
	/// 先找到今天, 明, 后三天. 分别拿出来中午12点钟, 和傍晚18点钟.
	/// 如果之后在比较当前时间,比当前时间晚的再进行推送.
	/// </summary>
	void NoticeAltar()
	{
		DateTime today = DateTime.Today;
		
		// 注册当前天的先祖祭坛推送
		NoticetheDayAltar(today, 11);
		// 注册下一天的先祖祭坛推送
		today = today.AddDays(1);
		NoticetheDayAltar(today, 13);
		// 注册下下一天的先祖祭坛推送
		today = today.AddDays(1);
		NoticetheDayAltar(today, 15);

	}

	/// <summary>
	/// type is the id for 12:00 and type+1 the id for 18:00. Times already past today are skipped.
	/// </summary>
	void NoticetheDayAltar(DateTime noticeDay, int type)
	{
		DateTime noonTime = new DateTime(noticeDay.Year, noticeDay.Month, noticeDay.Day, 12, 0, 0);
		
		if(noonTime > DateTime.Now)
		{
			int sec = GetDiffSec(DateTime.Now, noonTime) + 30;
			PushNotice(type, sec, LSCManager.GetLS(LSInfo.先祖祭坛已开启_上线献祭即可领取50体力_更有机会获得钻石奖励));
		}
		
		DateTime luanchTime = new DateTime(noticeDay.Year, noticeDay.Month, noticeDay.Day, 18, 0, 0);
		
		if(luanchTime > DateTime.Now)
		{
			
			int sec = GetDiffSec(DateTime.Now, luanchTime) + 30;
			
			PushNotice(type+1, sec, LSCManager.GetLS(LSInfo.先祖祭坛已开启_上线献祭即可领取50体力_更有机会获得钻石奖励));
			
		}
	}

	
	// 挂机收益提醒
	void NoticeOffLine()
	{
		//10h : 36000
		PushNotice(OFFLINE_NOTICE, 36000, LSCManager.GetLS(LSInfo.挂机收益已经突破天际啦_上线就能体会到昨日我被BOSS秒_今日BOSS被我秒的酸爽感受));
	}
	
	/// <summary>
	/// Returns 0 when time2 is not after time1, so the result is never negative.
	/// </summary>
	int GetDiffSec(DateTime time1, DateTime time2)
	{
		if(time2 <= time1)
		{
			return 0;
		}
		TimeSpan ts = time2 - time1;
		

		return (int)ts.TotalSeconds;
	}

	/// <summary>
	/// 调用本地服务推送一条时间后的推送
	/// 注册推送之前必须先行Cancel掉之前的推送.
	/// 不然将会导致客户收到重复的消息.
	/// </summary>
	/// <param name="unique">Unique.</param>
	/// <param name="sec">Sec.</param>
	/// <param name="msg">Message.</param>
	private void PushNotice(int unique, int sec, string msg)
	{
		AndroidAPI.PushNotice(unique, sec, msg);
	}
	
	/// <summary>
	/// Cancels the notice.
	/// </summary>
	private void CancelNotice(int unique)
	{
		AndroidAPI.CancelNotice(unique);
	}
		
	private void CancelAllNotice()
	{
		AndroidAPI.CancelAllNotice();
	}

}
