/*
 * Sorts the sign-in days in place, creates one row per day and passes lastSignDay and signNum to
 * each row; confirmation is broadcast to all rows.
 */
using UnityEngine;

public class SignInPropRoot:UICustomPropRoot {
	public void ApplyInfo(C_ContSign inputContSign){
		inputContSign.contSignDetailList.Sort(CompareTLActivityContSignDetail);
		CreateProp(inputContSign.contSignDetailList.Count);
		for(int i=0;i<inputContSign.contSignDetailList.Count;i++){
			customPropList[i].GetComponent<SignInItemProp>().ApplyInfo(inputContSign.contSignDetailList[i],inputContSign.lastSignDay,inputContSign.signNum);
		}
	}
	public void OnServerConfirmed(C_ContSignResponse response){
		for(int i=0;i<customPropList.Count;i++){
			customPropList[i].GetComponent<SignInItemProp>().OnServerConfirmed();
		}
	}
	/// <summary>
	/// Days with gotten state 0 or below come first, then the rest, with each group ordered by day;
	/// for example, day 1 state 2, day 2 state 0 and day 3 state 0 sort to 2, 3, 1.
	/// </summary>
	static int CompareTLActivityContSignDetail(C_ContSignDetail a,C_ContSignDetail b){
		if(a.isGottenState<=0&&b.isGottenState>0){
			return -1;
		}
		if(a.isGottenState>0&&b.isGottenState<=0){
			return 1;
		}
		return a.day.CompareTo(b.day);
	}
}
