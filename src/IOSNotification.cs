/*
 * Declares a notice record (id, date, message, loop flag) and a component that exposes itself
 * through the static Instance once Awake has run, so Instance is null before then. cmp orders
 * notices by date, earliest first.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;


public class CNotice
{
	public int unique;
	public System.DateTime dt;
	public string msg;
	public bool isLoop;
};


public class IOSNotification : MonoBehaviour {
	
	private List<CNotice> cnlist = new List<CNotice>();
	
	private static IOSNotification sInstance;
    public static IOSNotification Instance
    {
        get
        {
            return sInstance;
        }
    }
	
    void Awake()
    {
        // If several of these components awake, Instance refers to the last one.
        sInstance = this;
    }
	
	public void NoticeInit()
	{
			
	}
	
	public void PushNotice(int unique, int sec, string msg, bool isLoop)
	{
		
	}
	
	public void CancelNotice(int unique)
	{
	}
	
	
	public void CancelAllNotice()
	{
	}
	
	IEnumerator ClearAllLocalNotifications ()
	{
			yield return new WaitForSeconds(0.1f);
	}
	
	private void RecalculateAllBadgeNum()
	{

	}
		
	private int cmp(CNotice a, CNotice b)
	{
		return a.dt.CompareTo(b.dt);
	}

}
