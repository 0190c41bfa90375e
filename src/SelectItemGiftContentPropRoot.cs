/*
 * Holds the gift-choice props and tracks the selected prop in selectingProp. It toggles the parent
 * panel's confirm button so that confirming is offered only after a choice.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectItemGiftContentPropRoot : UICustomPropRoot {

    public SelectItemGiftPanel theParentPanel;

    public SelectItemGiftContentProp selectingProp;

	/// <summary>
	/// Each load clears the selection and greys the confirm button. Props get 1-based indices, so
	/// the first item is index 1.
	/// </summary>
	public void ApplyInfo(List<C_Item> inputItemList){
        CreateProp(inputItemList.Count);

        for (int i = 0; i < inputItemList.Count; i++)
        {
            customPropList[i].GetComponent<SelectItemGiftContentProp>().ApplyInfo(inputItemList[i]);
            customPropList[i].GetComponent<SelectItemGiftContentProp>().index = i + 1;
        }

        selectingProp = null;
        theParentPanel.ShowGrayBtn();
    }

    public void OnSinglePropClicked(SelectItemGiftContentProp targetProp){
        // All marks are cleared before one is set, so at most one prop shows as selected.
        for (int i = 0; i < customPropList.Count; i++)
        {
            customPropList[i].GetComponent<SelectItemGiftContentProp>().selectMark.SetActive(false);
        }

        targetProp.selectMark.SetActive(true);

        selectingProp = targetProp;
        theParentPanel.ShowNormalBtn();
    }
}
