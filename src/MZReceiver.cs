/*
 * Handles login, login error, purchase and exit-cancel events by logging and calling the matching
 * MZ_ method on GameMain.instance. ExitCancel instead resets ChannelMZ.waitingExit, undoing the
 * flag that ChannelMZ.ExitGame set.
 */
using UnityEngine;

public class MZReceiver : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	    
	}
	//登陆成功
	public void LoginEvent( string msg )
	{
        Debug.Log("MZ____LoginEvent");
        Debug.Log(msg);
		GameMain.instance.MZ_LoginEvent(msg);
	}
  	public void LoginError(string msg)
	{
	    Debug.Log("MZ____LoginError");
        Debug.Log(msg);
	    GameMain.instance.MZ_LoginError(msg);
   	}

	//购买取消
	public void PurchaseCancel( )
	{
		Debug.Log( "MZ____PurchaseCancel!" );
		GameMain.instance.MZ_PurchaseCancel ();
	}
	//购买成功
	public void PurchaseSuccess( string orderID )
	{
	    Debug.Log("MZ____PurchaseSuccess!");
        // The order ID is only logged; MZ_PurchaseSuccess receives no arguments.
        Debug.Log("orderID = " + orderID);
		GameMain.instance.MZ_PurchaseSuccess();
	}
	//购买失败
	public void PurchaseFailed( string msg )
	{
		Debug.Log( "MZ____PurchaseFailed!" );
        Debug.LogError(msg);
		GameMain.instance.MZ_PurchaseFailed();
        // The failure message goes into a single-button message box after GameMain has been
        // notified.
        UIMain.Instance.PopUpSingelBtnMessageBox("购买错误",msg);
	}

    public void ExitCancel(string msg)
    {
        Debug.Log("MZ___ExitCancel");
        // Clears the flag set by ChannelMZ.ExitGame.
        ChannelMZ.waitingExit = false;
    }
}
