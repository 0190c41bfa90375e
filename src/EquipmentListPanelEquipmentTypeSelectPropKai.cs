/*
 * One button in the equipment type selector. ApplyInfo stores the selector root and type number
 * and sets the label. OnClick reports the type to the root, and UpdateCheckSprite shows the check
 * only for the matching type.
 */
using UnityEngine;

public class EquipmentListPanelEquipmentTypeSelectPropKai : MonoBehaviour {
	
	private EquipmentListPanelEquipmentTypeSelectRootKai propRootCache;
	private int typeNumCache;
	
	public UILabel typeNameLabel;
	public GameObject checkSrite;
	
	public void ApplyInfo(EquipmentListPanelEquipmentTypeSelectRootKai inputPropRoot,int inputType){
		propRootCache=inputPropRoot;
		typeNumCache=inputType;
		typeNameLabel.text=HelperTools.GetEquipmentTypeName(inputType);
	}
	
	public void UpdateCheckSprite(int recentOperatingID){
		checkSrite.SetActive(recentOperatingID==typeNumCache);
	}
	
	public void OnClick(){
		propRootCache.OnPropClicked(typeNumCache);
	}
}
