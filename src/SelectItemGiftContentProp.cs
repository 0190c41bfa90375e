/*
 * One choice in a select-one gift. Its 1-based index is set by the root, and a click is passed to
 * the root, which moves the selection.
 */
using UnityEngine;

public class SelectItemGiftContentProp : UICustomProp {

    public int index;
    
    public GeneralItem theGenralItem;
    public GameObject selectMark;

    public void ApplyInfo(C_Item inputItem){
        theGenralItem.ApplyInfo(inputItem);
        selectMark.SetActive(false);
    }

    public void OnSelectBtnClicked(){
        thePropRoot.GetComponent<SelectItemGiftContentPropRoot>().OnSinglePropClicked(this);
    }
}
