/*
 * Holds a login-activity prop root and forwards server confirmation to it; its other handlers take
 * no action.
 */
using UnityEngine;
using System.Collections.Generic;
public class LogInActivityPanel : MonoBehaviour {
	public LogInActivitypropRoot theLogInPropRoot;
	public void ApplyInfo(List<int> inputInfoList){

	}
	public void OnServerConfirmed(){
		theLogInPropRoot.OnServerConfirmed();
	}

	public void OnNextPageBtnClicked(){

	}
	public void OnPreviousPageBtnClicked(){

	}
}
