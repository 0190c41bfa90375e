/*
 * Drives the secret-place screen from the player's secret-place state in GameData and the config
 * for the current floor. ApplyInfo fills the floor, remaining-times, gem-essence and enemy-preview
 * widgets, closes both sub-panels, and reopens the auto-up panel when an end time is stored. The
 * button handlers show the wait panel before each NetSender request, and the replies are handled
 * elsewhere. When the daily times run out, the reset and challenge handlers offer a purchase and
 * register themselves with UIMain, so the same action is tried again after the buy response. The
 * PopUpReward overloads turn server reward replies into item lists for the shared get-item panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class SecretPlacePanel : MonoBehaviour {

	public UILabel recentFloorNumLabel;
	public UILabel restTimesLabel;
	public UILabel topFloorLabel;
	public UILabel gemEssenceNumLabel;

	public UISprite gemIconSprite;
	public GameObject gemAppearInfo;

	public GeneralItem gemEssenceItem;

	bool gemTipsClick;
	public SecretPlaceGemTips gemTipsPanel;
	public UIAtlas secretPlaceAtlas;

	public UITexture enemyTexture;
	public UISprite enemyType;
	public UILabel enemyNameLabel;
	public UILabel enemyLevelLabel;

	public SecretPlacePopUpPanel thePopUpPanel;
	public SecretPlaceAutoUpPanel theAutoUpPanel;

	public void ApplyInfo(){
		// A current floor of 0 means no run has started, and it is shown and looked up as floor 1.
		// For example, currentFloor 0 shows floor 1 and loads floor 1's config. The reset and
		// challenge handlers test for this 0 separately.
		int floorToConfirm = Mathf.Max(GameData.Instance.playerInfo.secretPlaceInfo.currentFloor, 1);

		SecretPlaceInfoConfigManager.SecretPlaceInfoConfig config 
			= SecretPlaceInfoConfigManager.GetSecretPlaceInfo(floorToConfirm);

		topFloorLabel.text = GameData.Instance.playerInfo.secretPlaceInfo.highestFloor.ToString();
		recentFloorNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_层), floorToConfirm.ToString());

		int battleTimes = GameData.Instance.playerInfo.secretPlaceChallengeInfo.battleTimes;
		int totalTimes = GameData.Instance.playerInfo.secretPlaceChallengeInfo.totalTimes;

		// Shows remaining times over total times; for example, totalTimes 5 and battleTimes 2
		// gives "3/5".
		restTimesLabel.text = (totalTimes - battleTimes).ToString() + "/" + totalTimes.ToString();
		Debug.LogWarning("battleTime = " + battleTimes.ToString() + " totalTime = " + totalTimes.ToString());

		gemTipsPanel.Close ();

		C_Item gemEssenceItemToShow = new C_Item();

		// Every fifth floor (floorID 5, 10, 15, ...) shows a fixed icon from secretPlaceAtlas,
		// switches off the item's own click and lets OnTipsClick open the gem tips. Other floors
		// render config.energy as item 13 through GeneralItem and keep its normal click.
		if(config.floorID % 5 == 0){
			gemIconSprite.atlas = secretPlaceAtlas;
			gemEssenceItem.skipOnClick = true;
			gemTipsClick = true;
			gemIconSprite.spriteName = "GemIcon";
		}else{
			gemEssenceItemToShow.type = 5;
			gemEssenceItemToShow.Num = config.energy;
			gemEssenceItemToShow.ItemID = 13;
			gemEssenceItem.skipOnClick = false;
			gemTipsClick = false;
			gemEssenceItem.ApplyInfo(gemEssenceItemToShow);
		}

		// The bonus is recentAgeRate2 times 100 inside colour tags; for example, a rate of 0.25
		// appends a green "+25%".
		gemEssenceNumLabel.text = HelperTools.TranslateDoubleToGString(config.energy)
			+ string.Format("[00ff00]+{0}%[-]", GameData.Instance.recentAgeRate2 * 100);

		Debug.LogWarning("config.availableGem = " + config.availableGem);
		// The gem-appearance info is hidden only when availableGem is exactly the string "0".
		gemAppearInfo.SetActive(config.availableGem != "0");

		EnemyBattleInfo enemyInfoToConfirm = new EnemyBattleInfo();
        DifficultyConfigManager.DifficultyConfig difficultyConfig
            = DifficultyConfigManager.GetDifficultyConfig(config.enemyDifficulty);

		// A positive enemyID selects a monster config; otherwise the floor's bossID selects a boss
		// config. Both branches fill the same texture, type and name widgets. Both also build the
		// EnemyBattleInfo whose levelToShow feeds the level label below.
		if(config.enemyID > 0){
            MonsterConfigManager.MonsterConfig monsterConfig 
                = MonsterConfigManager.GetMonsterConfig(config.enemyID);

            HelperTools.SetRetinueTextures(monsterConfig.relatedPrefabName, enemyTexture);
			enemyType.spriteName = monsterConfig.smallEnemyType.ToString();
			enemyNameLabel.text = monsterConfig.name;
            enemyInfoToConfirm = new EnemyBattleInfo(config.enemyLevel, monsterConfig, 0, difficultyConfig);
		}else{
            BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(config.bossID);

            HelperTools.SetRetinueTextures(bossConfig.relatedPrefab, enemyTexture);
			enemyType.spriteName = bossConfig.smallEnemyType.ToString();
			enemyNameLabel.text = bossConfig.name;
            enemyInfoToConfirm = new EnemyBattleInfo(config.enemyLevel, bossConfig, difficultyConfig, false);
        }
        enemyLevelLabel.text = enemyInfoToConfirm.levelToShow;

        // Both sub-panels close on every refresh. A positive autoUpEndTime means an auto run is in
        // progress, so its panel is reopened with that time.
        thePopUpPanel.Close();
        theAutoUpPanel.Close();
        if(GameData.Instance.playerInfo.secretPlaceInfo.autoUpEndTime > 0){
            EnterAutoUp(GameData.Instance.playerInfo.secretPlaceInfo.autoUpEndTime);
        }
	}

	public void OnReturnBtnClicked(){
        UIMain.Instance.ReturnToLastUIState ();
	}

	public void OnAutoChallengeBtnClciked(){
		GameMain.instance.EnterWaitServerPanel ();
		NetSender.instance.SendBeginSecretPlaceAutoUp ();
	}

	public void OnResetBtnClicked(){
        // A floor of 0 means there is no run to reset, so only a message box is shown.
        if (GameData.Instance.playerInfo.secretPlaceInfo.currentFloor != 0)
        {
            // While times remain, the reset is requested for the current floor with no purchase
            // step.
            if (GameData.Instance.playerInfo.secretPlaceChallengeInfo.battleTimes
                    < GameData.Instance.playerInfo.secretPlaceChallengeInfo.totalTimes)
            {
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SendResetSecretPlace(GameData.Instance.playerInfo.secretPlaceInfo.currentFloor);
            }
            else
            {
                RechargeConfigManager.VipConfig vipConfig =
                    RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                int canBuyTimes = vipConfig.buySecretPlaceTimes;

                // This is looked up before the branch but used only when purchases are exhausted.
                // A positive level means a higher VIP level allows more purchases, so the VIP
                // prompt is shown instead of the "come back tomorrow" box.
                int higherVIPLevel = RechargeConfigManager.GetHigherBuySecretPlaceTimsVIPConfigLevel(canBuyTimes);

                // The price comes from the consume config for the next purchase, buyTimes + 1. For
                // example, after two purchases it reads config 3.
                if (GameData.Instance.playerInfo.secretPlaceChallengeInfo.buyTimes < canBuyTimes)
                {
                    RechargeConfigManager.ConsumeConfig consumeConfig =
                        RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.secretPlaceChallengeInfo.buyTimes + 1);
                    // After the buy response, OnResetBtnClicked runs again, and with the extra
                    // times it reaches the reset request.
                    UIMain.Instance.RegisterBuyTimesServerResponse(OnResetBtnClicked);
                    UIMain.Instance.PopUpMessageBox(
                        LSCManager.GetLS(LSInfo.剩余次数不足),
                        string.Format(LSCManager.GetLS(LSInfo.您今日的秘境重置次数已用完_是否需要花费_钻石重置秘境), consumeConfig.secretPlaceConsume),
                        BuySecretPlaceTimes,
                        null);
                }
                else
                {
                    if ((higherVIPLevel > 0))
                    {
                        UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
                    }
                    else
                    {
                        UIMain.Instance.PopUpSingelBtnMessageBox(
                            LSCManager.GetLS(LSInfo.今日秘境挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
                    }
                }
            }
        }
        else
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.别闹), LSCManager.GetLS(LSInfo.当前尚未开始秘境));
        }
	}

	public void OnChallengeBtnClicked(){
        Debug.LogError("GameData.Instance.playerInfo.secretPlaceInfo.currentFloor = "
            + GameData.Instance.playerInfo.secretPlaceInfo.currentFloor.ToString());
        // With a run already in progress, the begin request is sent without checking times.
        // Remaining times are checked only when starting from floor 0.
        if (GameData.Instance.playerInfo.secretPlaceInfo.currentFloor != 0){
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendBeginSecretPlace(GameData.Instance.playerInfo.secretPlaceInfo.currentFloor);
        }else{

            if (GameData.Instance.playerInfo.secretPlaceChallengeInfo.battleTimes
                    < GameData.Instance.playerInfo.secretPlaceChallengeInfo.totalTimes)
            {
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SendBeginSecretPlace(GameData.Instance.playerInfo.secretPlaceInfo.currentFloor);
                return;
            }

            // On this path the purchase offer is shown straight away, with no VIP purchase-limit
            // lookup as in OnResetBtnClicked.
            RechargeConfigManager.ConsumeConfig consumeConfig =
                RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.secretPlaceChallengeInfo.buyTimes + 1);

            UIMain.Instance.RegisterBuyTimesServerResponse(OnChallengeBtnClicked);
            UIMain.Instance.PopUpMessageBox(
                LSCManager.GetLS(LSInfo.秘境剩余次数不足), 
                string.Format(LSCManager.GetLS(LSInfo.花费_钻石购买次数), consumeConfig.secretPlaceConsume),
                BuySecretPlaceTimes,
                null);
        }
	}


	/// <summary>
	/// Confirm callback of both purchase message boxes. The 3 passed to SendBuyTimes is its fixed
	/// buy-type argument.
	/// </summary>
	void BuySecretPlaceTimes(){
		GameMain.instance.EnterWaitServerPanel ();
		NetSender.instance.SendBuyTimes (3);
	}

	/// <summary>
	/// A null response shows nothing. The gem-essence entry goes first, followed by the server's
	/// items in received order. The energy is cast to int, which drops any fraction.
	/// </summary>
	public void PopUpReward(C_BeginAutoUpResponse response){
		if (response != null) {
			C_Item gemEssenceItemToShow = new C_Item();
			gemEssenceItemToShow.ItemID = 13;
			gemEssenceItemToShow.type = 13;
			gemEssenceItemToShow.Num = (int)response.energy;

			List<C_Item> itemListToPopUp = new List<C_Item> ();
			itemListToPopUp.Sort(SortByID);
			itemListToPopUp.Add (gemEssenceItemToShow);
			itemListToPopUp.AddRange (response.itemList);
			UIMain.Instance.PopUpGetItemPanel (itemListToPopUp);
		}
	}

	/// <summary>
	/// Comparer for descending ItemID; for example, IDs 3 and 7 sort as 7, 3.
	/// </summary>
	public static int SortByID(C_Item a, C_Item b){
		return - a.ItemID.CompareTo(b.ItemID);
	}


	/// <summary>
	/// Hides the auto-up panel first. The server's items are listed before the gem-essence entry,
	/// which is the reverse of the begin-auto-up overload.
	/// </summary>
	public void PopUpReward(C_EndAutoUpResponse response){
		theAutoUpPanel.gameObject.SetActive (false);

		C_Item gemEssenceItemToShow = new C_Item();
		gemEssenceItemToShow.ItemID = 13;
		gemEssenceItemToShow.type = 5;
		gemEssenceItemToShow.Num = (int)response.energy;

		List<C_Item> itemListToPopUp = new List<C_Item> ();
		itemListToPopUp.AddRange (response.itemList);
		itemListToPopUp.Add (gemEssenceItemToShow);
		UIMain.Instance.PopUpGetItemPanel (itemListToPopUp);
	}

	/// <summary>
	/// Has an effect only on floors that are multiples of five, where ApplyInfo sets gemTipsClick.
	/// </summary>
	public void OnTipsClick(){
		if(gemTipsClick){
			gemTipsPanel.Show();
		}
	}

    /// <summary>
    /// Passes the end time unchanged to the auto-up panel's PopUp.
    /// </summary>
    public void EnterAutoUp(long inputAutoUpEndTime){
        theAutoUpPanel.PopUp(inputAutoUpEndTime);
    }
}
