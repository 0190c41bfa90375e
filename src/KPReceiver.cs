/*
 * Handles login, logout and purchase outcome events. Each method logs a marker and calls the
 * matching KP_ method on GameMain.instance; only LoginEvent logs and forwards its message. Start
 * does nothing.
 */
using UnityEngine;

public class KPReceiver : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	    
	}
	
	
    //登陆成功
    public void LoginEvent( string msg )
    {
		Debug.Log( "KP____LoginEvent!" );
		Debug.Log( msg );
        GameMain.instance.KP_LoginEvent( msg );
    }
    //退出成功
    public void LogoutEvent()
    {
        Debug.Log("KP____LogoutEvent!");
        GameMain.instance.KP_LogoutEvent();
    }
    //购买取消
    public void PurchaseCancel()
    {
        Debug.Log("KP____PurchaseCancel!");
        GameMain.instance.KP_PurchaseCancel();
    }
    //购买成功
    public void PurchaseSuccess()
    {
        Debug.Log("KP____PurchaseSuccess!");
        GameMain.instance.KP_PurchaseSuccess();
    }
    //购买失败
    public void PurchaseFailed()
    {
        Debug.Log("KP____PurchaseFailed!");
        GameMain.instance.KP_PurchaseFailed();
    }
}
