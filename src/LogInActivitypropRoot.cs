/*
 * Passes a server confirmation on to every LogInActivityProp row it created; ApplyInfo takes no
 * action.
 */
using UnityEngine;
using System.Collections.Generic;


public class LogInActivitypropRoot:UICustomPropRoot {
	public void ApplyInfo(List<int> inputInfoList){
		
	}
	public void OnServerConfirmed(){
		for(int i=0;i<customPropList.Count;i++){
			customPropList[i].GetComponent<LogInActivityProp>().OnServerConfirmed();
		}
	}
}
