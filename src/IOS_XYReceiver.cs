/*
 * Forwards login, logout and purchase events to GameMain.instance after logging each one. Login
 * and logout pass their message through; all three purchase outcomes drop the string, success
 * included.
 */
using UnityEngine;

public class IOS_XYReceiver : MonoBehaviour {

	public void LoginEvent (string msg) 
	{
		Debug.Log("LoginEvent! msg = " + msg);
		GameMain.instance.IOS_XY_LoginEvent(msg);
	}

	public void LogoutEvent (string msg) 
	{
		Debug.Log("LogoutEvent! msg = " + msg);
		GameMain.instance.IOS_XY_LogoutEvent(msg);
	}
	
	public void PurchaseCancel(string msg) 
	{
		Debug.Log("PurchaseCancel");
		GameMain.instance.IOS_XY_PurchaseCancel();
	}
	
	public void PurchaseSuccess(string msg){
		Debug.Log("PurchaseSuccess");
		GameMain.instance.IOS_XY_PurchaseSuccess();
	}  
	
	public void PurchaseFailed(string msg)
	{
		Debug.Log("PurchaseFailed");
		GameMain.instance.IOS_XY_PurchaseFailed();
	}
		
}
