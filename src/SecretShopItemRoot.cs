/*
 * Builds up to six shop slots from a refresh response, and forwards each purchase confirmation to
 * every slot so the matching one can mark itself sold.
 */
using UnityEngine;

public class SecretShopItemRoot : UICustomPropRoot {

	public void ApplyInfo(C_SecretStoreRefreshResponse result){
		// Slot count is capped at 6; for example, 9 items create 6 slots with 1-based positions 1
		// to 6, and the rest are not shown.
		CreateProp(Mathf.Min(result.secretStoreItemList.Count, 6));

		for(int i = 0 ; i < customPropList.Count ; i++){
			customPropList[i].GetComponent<SecretShopItemProp>()
				.ApplyInfo(result.secretStoreItemList[i], result.storeID, i + 1);
		}
	}


	public void OnServerConfirmed(C_SecretStoreBuyItemResponse result){
		for(int i = 0 ; i < customPropList.Count ; i++){
			customPropList[i].GetComponent<SecretShopItemProp>().OnServerConfirmed(result);
		}
	}
}
