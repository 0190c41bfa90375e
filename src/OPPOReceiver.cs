/*
 * Handles login, login error and purchase outcome events by logging and calling the matching OPPO_
 * method on GameMain.instance. A purchase failure also opens a message box.
 */
using UnityEngine;

public class OPPOReceiver : MonoBehaviour
{
	

	void Start ()
	{
	    
	}
	//登陆成功
	public void LoginEvent( string msg )
	{
        Debug.Log("OPPO____LoginEvent msg = " + msg);
		GameMain.instance.OPPO_LoginEvent(msg);
	}
	/// <summary>
	/// Forwards the error message to GameMain after logging it.
	/// </summary>
	public void LoginError(string msg)
	{
	    Debug.Log("OPPO____LoginError");
        Debug.Log(msg);
	    GameMain.instance.OPPO_LoginError(msg);

 	}
	//购买取消
	public void PurchaseCancel( )
	{
		Debug.Log( "OPPO____PurchaseCancel!" );
		GameMain.instance.OPPO_PurchaseCancel ();
	}
	//购买成功
	public void PurchaseSuccess( )
	{
		Debug.Log( "OPPO____PurchaseSuccess!" );
		GameMain.instance.OPPO_PurchaseSuccess();
	}
	//购买失败
	public void PurchaseFailed( string msg )
	{
		Debug.Log( "OPPO____PurchaseFailed!" );
        Debug.LogError(msg);
        GameMain.instance.OPPO_PurchaseFailed();
        // The box is shown with empty text; the failure message only reaches the error log above.
        UIMain.Instance.PopUpSingelBtnMessageBox("购买错误",string.Empty);
	}
}
