/*
 * Sorts the caller's login-item list in place and builds one row per item. It then writes the
 * description plus an activity period taken from the first item.
 */
using UnityEngine;
using System.Collections.Generic;


public class AccumulatedLogInPropRoot:UICustomPropRoot {
	public UILabel theDescriptionLabel;
	public void ApplyInfo(List<C_TLActivityLoginItem> inputLogInItemList,int inputMainID, string inputDescription){
		inputLogInItemList.Sort(CompareTLActivityLogIn);
		CreateProp(inputLogInItemList.Count);
		for(int i=0;i<inputLogInItemList.Count;i++){
			customPropList[i].GetComponent<AccumulatedLogInItemProp>().ApplyInfo(inputLogInItemList[i],inputMainID);
		}
		// Only the first item's start and end strings are used. When either one is empty the
		// permanent-period text is shown; with an empty list the label is left unchanged.
		if(inputLogInItemList.Count>0){
			string a=inputLogInItemList[0].startTime;
			string b=inputLogInItemList[0].endTime;
			if(a!=string.Empty&&b!=string.Empty){
				theDescriptionLabel.text=inputDescription+"\n"+string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_),a,b);
			}else{
				theDescriptionLabel.text=inputDescription+"\n"+LSCManager.GetLS(LSInfo.活动时间_永久);
			}
		}
	}
	public void OnServerConfirmed(){
		for(int i=0;i<customPropList.Count;i++){
			customPropList[i].GetComponent<AccumulatedLogInItemProp>().OnServerConfirmed();
		}
	}
	/// <summary>
	/// Puts unclaimed items before claimed ones, then orders by ascending id; for example, id 2
	/// claimed, id 3 unclaimed and id 1 unclaimed sort to 1, 3, 2.
	/// </summary>
	static int CompareTLActivityLogIn(C_TLActivityLoginItem a,C_TLActivityLoginItem b){
		if(!a.rewardGotten&&b.rewardGotten){
			return -1;
		}
		if(a.rewardGotten&&!b.rewardGotten){
			return 1;
		}
		return a.id.CompareTo(b.id);
	}
}
