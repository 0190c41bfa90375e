/*
 * Result popup that activates itself, plays its animation and shows only the after item, leaving
 * the first slot hidden; closing it deactivates it.
 */
using UnityEngine;

public class MysteryCubeResultPopUp : UIBasePopUpPanel {
    public GeneralItem rewardFrom;
    public GeneralItem rewardTo;

	public void PopUp(C_Item beforeItem,C_Item afterItem){
		gameObject.SetActive(true);
		GetComponent<Animation>().Play();

		rewardFrom.Hide();
		rewardTo.ApplyInfo(afterItem);

	}

	public void OnCloseBtnClicked(){
		gameObject.SetActive(false);
	}
	}
