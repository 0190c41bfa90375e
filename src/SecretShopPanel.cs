/*
 * Shop screen with four tabs (secret, arena, damage ladder, death coin) sharing one item grid.
 * ApplyInfo renders a refresh response, the alert marks and the currency counts. It then sets
 * RecentShopType from the response's storeID, and that setter switches tab highlights, button
 * layout and info roots and clears the opened shop's alert flag. Tab clicks send a refresh request
 * with true as the second argument, while the refresh buttons send false with modes 1, 2 or 3 for
 * the current type. refreshStoneNumCache, set in ApplyInfo and OnServerConfirmed, gates the
 * item-based refresh.
 */
using UnityEngine;

public class SecretShopPanel : MonoBehaviour {

	public SecretShopItemRoot theSecretShopItemRoot;
    public UILabel soulStone23NumLabel;
    public UILabel theArenaTokenNumLabel;
    public UILabel damageToeknNumLabel;
    public UILabel deathCoin26NumLabel;
	public UILabel refreshStone200003NumLabel;
	public UILabel anotherRefreshStoneLabel;

	double refreshStoneNumCache;

    /// <summary>
    /// The numeric values match the store IDs exchanged with the server, so the code casts both
    /// ways; the order is not sequential.
    /// </summary>
    public enum SecretShopType{
		SecretShop = 2,
		ArenaShop = 1,
        DamageLadderShop = 3,
        DeathCoin = 4,
	}

	public GameObject deathCoinBtn;

	public GameObject activatedTabBtn_SecretShop;
	public GameObject activatedTabBtn_Arena;
    public GameObject activatedTabBtn_DamageLadder;
    public GameObject activatedTabBtn_DeathCoin;

	public SingleAlertMark singleAlertMakr_SecretShop;
	public SingleAlertMark singleAlertMakr_Arena;
    public SingleAlertMark singleAlertMakr_DamageLadder;
    public SingleAlertMark singleAlertMakr_DeathCoin;

    public GameObject anotherSecretShopInfoRoot;
	public GameObject anotherArenaShopInfoRoot;
    public GameObject anotherLadderShopInfoRoot;
    public GameObject anotherDeathCoinInfoRoot;

	public GameObject descriptionRoot;

    public GameObject threeBtnTypeRoot;
    public GameObject oneBtnTypeRoot;

    SecretShopType _recentShopType;
	public SecretShopType RecentShopType{
		get{
			return _recentShopType;
		}
		set{
			_recentShopType = value;

			activatedTabBtn_SecretShop.SetActive(_recentShopType == SecretShopType.SecretShop);
			activatedTabBtn_Arena.SetActive(_recentShopType == SecretShopType.ArenaShop);
            activatedTabBtn_DamageLadder.SetActive(_recentShopType == SecretShopType.DamageLadderShop);
            activatedTabBtn_DeathCoin.SetActive(_recentShopType == SecretShopType.DeathCoin);

            // The death-coin shop uses the single-button layout, and every other shop uses the
            // three-button one.
            threeBtnTypeRoot.SetActive(_recentShopType != SecretShopType.DeathCoin);
            oneBtnTypeRoot.SetActive(_recentShopType == SecretShopType.DeathCoin);

			anotherSecretShopInfoRoot.SetActive(_recentShopType == SecretShopType.SecretShop);
			anotherArenaShopInfoRoot.SetActive(_recentShopType == SecretShopType.ArenaShop);
            anotherLadderShopInfoRoot.SetActive(_recentShopType == SecretShopType.DamageLadderShop);
            anotherDeathCoinInfoRoot.SetActive(_recentShopType == SecretShopType.DeathCoin);

			// Opening a shop clears its GameData alert flag. The setter does not touch the alert
			// marks, so they repaint only on the next ApplyInfo.
			if(_recentShopType == SecretShopType.SecretShop){
				GameData.Instance.refreshSecretAlert = false;
			}
			if(_recentShopType == SecretShopType.ArenaShop){
				GameData.Instance.refreshArenaAlert = false;
			}
            if(_recentShopType == SecretShopType.DamageLadderShop){
                GameData.Instance.refreshDamageAlert = false;
            }
            if (_recentShopType == SecretShopType.DeathCoin)
            {
                GameData.Instance.refreshDeathCoinAlert = false;
            }
		}
	}

	public void ApplyInfo(C_SecretStoreRefreshResponse inputResponse){
		deathCoinBtn.SetActive(FunctionVersionManager.Instance.DeathModeAvailable());

		theSecretShopItemRoot.ApplyInfo(inputResponse);

		singleAlertMakr_SecretShop.ApplyInfo(GameData.Instance.refreshSecretAlert);
		singleAlertMakr_Arena.ApplyInfo(GameData.Instance.refreshArenaAlert);
        singleAlertMakr_DamageLadder.ApplyInfo(GameData.Instance.refreshDamageAlert);
        // The death-coin mark also requires function 58 to be unlocked, the same check that gates
        // its tab click.
        singleAlertMakr_DeathCoin.ApplyInfo(
            GameData.Instance.refreshDeathCoinAlert && GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(58));

		soulStone23NumLabel.text = GameData.Instance.playerInfo.GetItemNum(23).ToString();
		theArenaTokenNumLabel.text = GameData.Instance.playerInfo.arenaToken.ToString();
        damageToeknNumLabel.text = GameData.Instance.playerInfo.damageToken.ToString();
        deathCoin26NumLabel.text = GameData.Instance.playerInfo.GetItemNum(26).ToString();

		// The count of item 22 drives both refresh-stone labels, and they turn red at zero.
		refreshStoneNumCache = GameData.Instance.playerInfo.GetItemNum(22);
		refreshStone200003NumLabel.text = refreshStoneNumCache.ToString();
		refreshStone200003NumLabel.color = refreshStoneNumCache > 0 ? Color.white : Color.red;
		anotherRefreshStoneLabel.text = refreshStoneNumCache.ToString();
		anotherRefreshStoneLabel.color = refreshStoneNumCache > 0 ? Color.white : Color.red;

		// Set last, so the tab state follows the storeID the server returned.
		RecentShopType = (SecretShopType)inputResponse.storeID;
	}

	/// <summary>
	/// The 20-diamond price is checked locally; for example, 15 diamonds makes the prompt ask for 5
	/// more.
	/// </summary>
	public void OnGoldRefreshBtnClicked(){
        if (GameData.Instance.playerInfo.Diamond >= 20)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendSecretStoreRefresh((int)RecentShopType, false, 2);
        } else {
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(20 - GameData.Instance.playerInfo.Diamond);
		}
	}

	/// <summary>
	/// VIP level 1 is checked before the 40-diamond price.
	/// </summary>
	public void OnAwesomeRefreshBtnClicked(){
		if(GameData.Instance.playerInfo.vipLevel >= 1){
            if (GameData.Instance.playerInfo.Diamond >= 40)
            {
				GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.SendSecretStoreRefresh((int)RecentShopType, false, 3);
			}else{
				UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(40 - GameData.Instance.playerInfo.Diamond);
			}
		}else{
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(1);
		}
	}

	public void OnRefreshBtnClicked(){
		// Uses the cached count, so the check matches the labels shown rather than a fresh
		// GameData read.
		if(refreshStoneNumCache > 0){
			OnRefreshBtnImpl();
		}else{
			UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.刷新令不足));
			Debug.LogError("refreshStoneNumCache = " + refreshStoneNumCache.ToString());
		}
	}

	void OnRefreshBtnImpl(){
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendSecretStoreRefresh((int)RecentShopType, false, 1);
	}
	
	public void OnServerConfirmed(C_SecretStoreBuyItemResponse result){
		theSecretShopItemRoot.OnServerConfirmed(result);
		// After a purchase every balance is re-read, because the bought item may have cost any of
		// these currencies.
		soulStone23NumLabel.text = GameData.Instance.playerInfo.GetItemNum(23).ToString();
        theArenaTokenNumLabel.text = GameData.Instance.playerInfo.arenaToken.ToString();
        damageToeknNumLabel.text = GameData.Instance.playerInfo.damageToken.ToString();
        deathCoin26NumLabel.text = GameData.Instance.playerInfo.GetItemNum(26).ToString();

		refreshStoneNumCache = GameData.Instance.playerInfo.GetItemNum(22);
		refreshStone200003NumLabel.text = refreshStoneNumCache.ToString();
		refreshStone200003NumLabel.color = refreshStoneNumCache > 0 ? Color.white : Color.red;
		anotherRefreshStoneLabel.text = refreshStoneNumCache.ToString();
		anotherRefreshStoneLabel.color = refreshStoneNumCache > 0 ? Color.white : Color.red;
	}
	
	public void OnReturnBtnClicked(){
        UIMain.Instance.ReturnToLastUIState ();
	}

	public void OnDescriptionBtnClicked(){
		descriptionRoot.SetActive(true);
	}
	
	public void OnDescriptionCloseBtnClicked(){
		descriptionRoot.SetActive(false);
	}

	/// <summary>
	/// Each tab handler sets RecentShopType before its request, so the highlight switches at once.
	/// ApplyInfo sets it again from the response.
	/// </summary>
	public void OnTabBtnSecretShopClicked(){
        RecentShopType = SecretShopType.SecretShop;
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendSecretStoreRefresh(2, true, 1);
	}
	public void OnTabBtnArenaClicked(){
        RecentShopType = SecretShopType.ArenaShop;
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendSecretStoreRefresh(1, true, 1);
	}
	public void OnTabBtnDamageLadderClicked()
	{
        RecentShopType = SecretShopType.DamageLadderShop;
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendSecretStoreRefresh(3, true, 1);
    }
    public void OnTabBtnDeathCoinClicked(){
        // While function 58 is locked, clicking the death-coin tab does nothing.
        if (HelperTools.CheckFunctionUnlocked(58))
        {
            RecentShopType = SecretShopType.DeathCoin;
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendSecretStoreRefresh(4, true, 1);
        }
    }
}
