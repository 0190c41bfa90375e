/*
 * Forwards login, logout and purchase results to GameMain.instance after logging each one. Only
 * login and purchase success pass their message on; logout, cancel and failure drop the string.
 */
using UnityEngine;

public class IOS_SNSReceiver : MonoBehaviour {
	
	public void LoginEvent (string msg)
	{
		Debug.Log("LoginEvent! msg = " + msg);
		GameMain.instance.IOS_SNS_LoginEvent(msg);
	}
	
	public void LogoutEvent (string msg) 
	{
		Debug.Log("LogoutEvent! msg = " + msg);
		GameMain.instance.IOS_SNS_LogoutEvent();
	}
	
	public void PurchaseCancel(string msg) 
	{
		Debug.Log("PurchaseCancel");
		GameMain.instance.IOS_SNS_PurchaseCancel();
	}
	
	public void PurchaseSuccess(string msg){
		Debug.Log("PurchaseSuccess");
		GameMain.instance.IOS_SNS_PurchaseSuccess(msg);
	}  
	
	public void PurchaseFailed(string msg)
	{
		Debug.Log("PurchaseFailed");
		GameMain.instance.IOS_SNS_PurchaseFailed();
	}
	
}
