/*
 * Pop-up for a gift item that grants one item of the player's choice. ApplyInfo reads the gift's
 * content string from its item config, splits it into C_Item entries and hands them to the prop
 * root, which controls the confirm button. Confirming sends an item-use request with the gift's
 * ID, a count of 1 and the chosen prop's 1-based index.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectItemGiftPanel : UIBasePopUpPanel {
	
	public UILabel giftNameLabel;
	public UILabel giftContentLabel;
	
	public SelectItemGiftContentPropRoot thePropRoot;
	
	public GameObject confirmBtn;
	public GameObject confirmBtnGray;

    C_Item itemCache;

	public void ApplyInfo(C_Item inputItem){
        itemCache = inputItem;

		gameObject.SetActive(true);
		PlayPopUpAnimation();
		
		ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(inputItem.ItemID);
		giftNameLabel.text = itemConfig.name;

        Debug.LogError("config.giftContentString = " + itemConfig.giftContentString);

        List<C_Item> itemList = GetContentCItemList(itemConfig.giftContentString);
		giftContentLabel.text  = string.Format(LSCManager.GetLS(LSInfo.请选择以下_个道具中的一个), itemList.Count);

        thePropRoot.ApplyInfo(itemList);
    }

    public void ShowNormalBtn(){
        confirmBtn.SetActive(true);
        confirmBtnGray.SetActive(false);
    }
    public void ShowGrayBtn(){
        confirmBtn.SetActive(false);
        confirmBtnGray.SetActive(true);
    }

    /// <summary>
    /// Splits on ';' and builds each entry with C_Item's string constructor; for example, "a;b;c"
    /// gives three items in that order.
    /// </summary>
    List<C_Item> GetContentCItemList(string inputString){
        List<C_Item> tempResult = new List<C_Item>();

        string[] strSplit = inputString.Split(';');
        foreach (string tempStr in strSplit)
        {
            C_Item tempItem = new C_Item(tempStr);
            tempResult.Add(tempItem);
        }

        return tempResult;
    }

    public void OnCloseBtnClicked(){
		PlayCloseAnimation();
	}

    /// <summary>
    /// The live confirm button is shown only after the root records a selection, and the grey one
    /// is shown until then. The panel stays open after sending.
    /// </summary>
    public void OnConfirmBtnClicked(){
        Debug.LogError("thePropRoot.selectingProp.index = " + thePropRoot.selectingProp.index);
        NetSender.instance.SEND_ITEM_USE(itemCache.ItemID, 1, thePropRoot.selectingProp.index);
    }

    public override void OnCloseAnimationFinished ()
    {
        gameObject.SetActive (false);
    }
}
