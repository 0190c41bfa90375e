/*
 * Receives a UUID callback and only logs it; the UUID is discarded.
 */
using UnityEngine;

public class IOSAPIReceiver : MonoBehaviour {
	
	void Start () {
	
	}
	
	public void ReceiveUUID(string uuid) 
	{
		Debug.Log("IOSAPI____ReceiveUUID!");
	}
}
