/*
 * Relays purchase cancel, finish and price events to GameMain.instance, logging each one and
 * passing any string message through unchanged.
 */
using UnityEngine;

public class APPLEReceiver : MonoBehaviour {
    
	void Start () {
	
	}
	
	public void CannelPurchase() {
		Debug.Log("APPLE____CannelPurchase!");
		GameMain.instance.APPLE_CannelPurchase();
	}
	
	public void FinishedPurchase(string msg) {
		Debug.Log("APPLE____FinishedPurchase!");
		Debug.Log(msg);
		GameMain.instance.APPLE_FinishedPurchase(msg);
	}
	
	public void ReceiveGoodsPrice(string msg) {
		Debug.Log("APPLE____ReceiveGoodsPrice!");
		Debug.Log(msg);
        GameMain.instance.APPLE_ReceiveGoodsPrice(msg);
	}
}
