/*
 * Handles login and purchase events by logging the message and calling the matching LIEB_ method
 * on GameMain.instance; only LoginEvent passes the message on.
 */
using UnityEngine;

public class LIEBReceiver : MonoBehaviour
{
     //登陆成功
	public void LoginEvent( string msg )
	{
		Debug.Log( "LIEB____LoginEvent!" );
		Debug.Log( msg );
        GameMain.instance.LIEB_LoginEvent( msg );
	}
	//购买成功
	public void PurchaseSuccess( string msg )
	{
		Debug.Log( "LIEB____PurchaseSuccess!" );
		Debug.Log( msg );
		GameMain.instance.LIEB_PurchaseSuccess();
	}
	//购买失败
	public void PurchaseFailed( string msg )
	{
		Debug.Log( "LIEB____PurchaseFailed!" );
		Debug.Log( msg );
		GameMain.instance.LIEB_PurchaseFailed();
	}

}
