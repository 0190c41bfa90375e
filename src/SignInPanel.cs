/*
 * Keeps the day being claimed. When the server responds, it writes lastSignDay, signNum and that
 * day's gotten state into GameData's sign-in record, then tells the prop root to refresh.
 */
using UnityEngine;

public class SignInPanel : MonoBehaviour {
	/// <summary>
	/// Set by the claiming row before it sends its request; the response updates the entry whose
	/// day equals this value.
	/// </summary>
	int targetNumWaitingForConfirm=-1;
	public SignInPropRoot thePropRoot;
	public void ApplyInfo(C_ContSign inputContSign){
		Debug.LogError(" Month = "+inputContSign.signMonth+" signNum "+inputContSign.signNum+" lastSignDay = "+inputContSign.lastSignDay);
		thePropRoot.ApplyInfo(inputContSign);
	}

	public void RegisterWaitingConfirmNum(int targetNum){
		targetNumWaitingForConfirm=targetNum;
	}

	public void OnServerConfirm(C_ContSignResponse response){
		GameData.Instance.playerInfo.ContSign.lastSignDay=response.lastSignDay;
		GameData.Instance.playerInfo.ContSign.signNum=response.signNum;
		for(int i=0;i<GameData.Instance.playerInfo.ContSign.contSignDetailList.Count;i++){
			if(GameData.Instance.playerInfo.ContSign.contSignDetailList[i].day==targetNumWaitingForConfirm){
				GameData.Instance.playerInfo.ContSign.contSignDetailList[i].isGottenState=response.isGotten;
			}
		}
		thePropRoot.OnServerConfirmed(response);
	}

}
