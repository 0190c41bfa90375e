/*
 * A labelled slot row whose click calls a registered action with a stored integer; clicks before
 * registration do nothing, and the star mark may be left unassigned.
 */
using UnityEngine;

public class EquipmentOrReinueSOrRSlotProp : MonoBehaviour {
	
	public UILabel theInfoLabel;
	public UILabel theValueLabel;
	
	public GameObject starMark;
	
	private System.Action<int> onClickActionCache;
	private int paraCache;
	
	public void RegisterOnClickAction(System.Action<int> inputAction,int inputPara){
		onClickActionCache=inputAction;
		paraCache=inputPara;
	}
	
	public void SetStarVisibility(bool inputVisibility){
		
		if(starMark!=null){
			starMark.SetActive(inputVisibility);
		}
		
	}
	
	void OnClick(){
		if(onClickActionCache!=null){
			onClickActionCache(paraCache);
		}
	}
}
