/*
 * Handles login, logout and purchase events by logging and calling the matching MMY_ method on
 * GameMain.instance. Only LoginEvent logs and forwards its message; the other handlers take a
 * message but do not use it.
 */
using UnityEngine;

public class MMYReceiver : MonoBehaviour
{
     //登陆成功
    public void LoginEvent( string msg )
    {
		Debug.Log( "MMY____LoginEvent!" );
		Debug.Log( msg );
        GameMain.instance.MMY_LoginEvent( msg );
    }
    public void LogoutEvent(string msg)
    {
        Debug.Log("MMY____LogoutEvent!");
        GameMain.instance.MMY_LogoutEvent();
    }
	//购买成功
	public void PurchaseSuccess( string msg )
	{
		Debug.Log( "MMY____PurchaseSuccess!" );
		GameMain.instance.MMY_PurchaseSuccess();
	}
	//购买失败
	public void PurchaseFailed( string msg )
	{
		Debug.Log( "MMY____PurchaseFailed!" );	
		GameMain.instance.MMY_PurchaseFailed();
	}

}
