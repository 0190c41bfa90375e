/*
 * Logs a login event message and forwards it unchanged to GameMain.instance.
 */
using UnityEngine;

public class IOS_BD91Receiver : MonoBehaviour {

	public void LoginEvent (string msg) 
	{
		Debug.Log("LoginEvent! msg = " + msg);
		GameMain.instance.IOS_BD91_LoginEvent(msg);
	}
	
}
