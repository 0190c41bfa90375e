/*
 * Sets the title label, and passes the item list, the main id and the description on to its prop
 * root; it also forwards server confirmation to that root.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccumulatedLogInActivityPanel : MonoBehaviour {
	public AccumulatedLogInPropRoot thePropRoot;
	public UILabel titleLabel;
	public void ApplyInfo(List<C_TLActivityLoginItem> inputLogInItemList,int inputMainID,string inputTitle, string inputDescription) {
		thePropRoot.ApplyInfo(inputLogInItemList,inputMainID,inputDescription);
		titleLabel.text=inputTitle;
	}
	public void OnServerConfirm(){
		thePropRoot.OnServerConfirmed();
	}
}
