/*
 * Reward pop-up that maps a reward list onto a fixed array of GeneralItem slots, shows the energy
 * amount and sets a title for the reward source. The two PopUpReward overloads differ only in
 * their response type and title key. Close is also called by the secret-place panel on each
 * refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class SecretPlacePopUpPanel : MonoBehaviour {

	public UILabel titleLabel;
	public UILabel gemEssenceNumLabel;

	public GeneralItem[] generalItems;

	/// <summary>
	/// Private, so this panel opens only through the PopUpReward overloads.
	/// </summary>
	void PopUp(){
		gameObject.SetActive(true);
	}

	public void Close(){
		gameObject.SetActive(false);
	}

	public void ApplyInfo(List<C_RewardItem> itemList){
		// Slots past the end of the list are hidden, and list entries beyond the slot count are
		// not shown. For example, 4 slots and 2 items hide slots 3 and 4.
		for(int i = 0 ; i < generalItems.Length ; i++){
			if(i < itemList.Count){
				generalItems[i].ApplyInfo(itemList[i]);
			}else{
				generalItems[i].Hide();
			}
		}
	}

	public void PopUpReward(C_EndSecretPlaceResponse response){
		PopUp();
		for(int i = 0 ; i < generalItems.Length ; i++){
			if(i < response.itemList.Count){
				generalItems[i].ApplyInfo(response.itemList[i]);
			}else{
				generalItems[i].Hide();
			}
		}

		gemEssenceNumLabel.text = response.energy.ToString();

		titleLabel.text = LSCManager.GetLS(LSInfo.秘境探索奖励);
	}

	public void PopUpReward(C_EndAutoUpResponse response){
		PopUp();
		for(int i = 0 ; i < generalItems.Length ; i++){
			if(i < response.itemList.Count){
				generalItems[i].ApplyInfo(response.itemList[i]);
			}else{
				generalItems[i].Hide();
			}
		}
		
		gemEssenceNumLabel.text = response.energy.ToString();

		titleLabel.text = LSCManager.GetLS(LSInfo.自动探索奖励);
	}

	public void OnCloseBtnClicked(){
		Close();
	}
}
