/*
 * One secret-shop slot. ApplyInfo caches the store item, store ID and position, then renders the
 * goods, price, currency icon and sold-out mark. OnBuyButtonClicked reads that cache, so ApplyInfo
 * must run first. It checks sold state and the locally known balances before sending the buy
 * request with the cached store ID. OnServerConfirmed is sent to every slot by the root, and it
 * marks sold only the slot whose storeItemID matches the response.
 */
using UnityEngine;

public class SecretShopItemProp : UICustomProp {

	public GeneralItem theGeneralItemOnSale;
	public UISprite priceIcon;
	public UILabel priceLabel;
	public GameObject soldOutMark;

	C_SecretStoreItem secretStoreItemCache;
	int storeIDCache;
	int itemPositionCache;

	public void ApplyInfo(C_SecretStoreItem inputItem, int inputStoreID, int inputItemPosition){
		secretStoreItemCache = inputItem;
		storeIDCache = inputStoreID;
		itemPositionCache = inputItemPosition;

		C_Item targetItem = new C_Item();
		targetItem.ItemID = inputItem.relatedItemID;
		targetItem.Num = inputItem.num;
		targetItem.type = inputItem.type;

		theGeneralItemOnSale.ApplyInfo(targetItem);
		priceLabel.text = inputItem.cost.ToString ();
		// costType picks the currency icon. Values outside 1 to 7 leave the sprite as it was, so a
		// reused slot keeps its previous icon.
		if(inputItem.costType == 1){
			priceIcon.spriteName = "CrystalIcon";
		} else if(inputItem.costType == 2){
			priceIcon.spriteName = "50001";
		} else if(inputItem.costType == 3){
			priceIcon.spriteName = "50003";
		} else if(inputItem.costType == 4){
			priceIcon.spriteName = "ArenaTokenIcon";
		}else if(inputItem.costType == 5){
			priceIcon.spriteName = "LadderTokenIcon";
		} else if(inputItem.costType == 6){
			priceIcon.spriteName = "23";
		} else if(inputItem.costType == 7){
            priceIcon.spriteName = "26";
        }

		soldOutMark.SetActive(inputItem.isSold);
	}

	public void OnBuyButtonClicked(){
		if(!secretStoreItemCache.isSold){
			if(secretStoreItemCache.costType == 1 
			   && GameData.Instance.playerInfo.Diamond < secretStoreItemCache.cost){// Crystal[钻石]
      			// Passes the shortfall; for example, a cost of 100 with 30 diamonds passes 70.
      			UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough((int)secretStoreItemCache.cost - GameData.Instance.playerInfo.Diamond);
				return;
			}
		    // For costType 6 the player's count of item 23 is compared with the cost. When it
		    // falls short, the how-to-get view opens for one unit. Other cost types besides 1 get
		    // no local balance check before the request.
		    if(secretStoreItemCache.costType == 6){//SoulStone 23
		      	if(GameData.Instance.playerInfo.GetItemNum(23) < secretStoreItemCache.cost){
		        	C_Item oneSoulStoneItem = new C_Item();
		        	oneSoulStoneItem.Num = 1;
		        	oneSoulStoneItem.type = 23;
		        	oneSoulStoneItem.ItemID = 23;
					UIMain.Instance.ShowHowToGetIt(oneSoulStoneItem);
					return;
				}
			}
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SendSecretStoreBuyItem(storeIDCache, secretStoreItemCache.storeItemID);
		}else{
			UIMain.Instance.PopUpSelfDisappearPopUpPanel("[FF0000]" + LSCManager.GetLS(LSInfo.该商品已售完) + "[-]");
		}
	}


	public void OnServerConfirmed(C_SecretStoreBuyItemResponse result){
		// Each slot receives every confirmation, and only a matching storeItemID flips the cached
		// isSold and shows the mark. Later clicks then take the sold-out branch.
		if(result.storeItemID == secretStoreItemCache.storeItemID){
			secretStoreItemCache.isSold = true;
			C_Item itemToShow = new C_Item();
			itemToShow.ItemID = secretStoreItemCache.relatedItemID;
			itemToShow.Num = secretStoreItemCache.num;
			itemToShow.type = secretStoreItemCache.type;

			soldOutMark.SetActive(true);
			UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.购买成功));
		}
	}
}
