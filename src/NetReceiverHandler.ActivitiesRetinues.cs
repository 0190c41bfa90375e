/*
 * Applies server replies and pushed updates for preaching, deities, items, grand-secret battles,
 * mystery stones, seven-day and age targets, time-limited activities and retinues to the shared
 * GameData.Instance state and the UIMain panels. Most reply handlers call
 * GameMain.instance.LeaveWaitServerPanel first, so it runs on success and failure alike. They then
 * treat a result of 0 as success and pass any other code to HelperTools.HandleErrorMessge.
 * Handlers for unrequested pushes skip the wait panel and usually check the loaded scene or the
 * current UIState before touching a panel. Where both are updated, GameData is written before the
 * panel is told, so the panel reads the new values.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class NetReceiverHandler  {




	/// <summary>
	/// Clears the boss on the block the player landed on. The follow-up then depends on the scene:
	/// in the main scene the preaching panel gets the reply directly. Anywhere else, the landing
	/// step is stored in goResult and the main scene is loaded with the PreachingState fade,
	/// leaving the step for the preaching view to pick up.
	/// </summary>
	public  void HandleBeliefFightEndResponse(C_BeliefFightEndResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result == 0){
			// Every block whose index equals currentIndex gets bossId 0, so duplicates are all
			// cleared and a missing index changes nothing.
			foreach(var bI in GameData.Instance.playerInfo.beliefInfo.blockList){
				if(bI.index == response.stepInBlock.currentIndex)
					bI.bossId = 0;
			}



			if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene ){
				UIMain.Instance.thePreachingPanel.OnServerFightEndResponse(response);
			}else{

				GameData.Instance.goResult = response.stepInBlock;
				LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.PreachingState);

			}



		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	/// <summary>
	/// Pushed belief-point total. It is ignored entirely until playerInfo and beliefInfo exist.
	/// </summary>
	public void HandleBeliefValue_Change(int newValue){
		if(GameData.Instance.playerInfo != null && GameData.Instance.playerInfo.beliefInfo != null){

			// Only gains are shown, and only while the preaching UI is open. For example, going
			// from 120 to 150 registers 30, while going from 150 to 120 registers nothing.
			if(UIMain.Instance.RecentUISTate == UIState.PreachingState){
				if(newValue > GameData.Instance.playerInfo.beliefInfo.beliefPoint){
					UIMain.Instance.thePreachingPanel.RegisterBelifPt(newValue - GameData.Instance.playerInfo.beliefInfo.beliefPoint);
				}

			}

			// Stored after the comparison above, because the delta needs the old value. Writing it
			// first would always give a delta of 0.
			GameData.Instance.playerInfo.beliefInfo.beliefPoint = newValue;
		}
	}




	/// <summary>
	/// The three counts are absolute values from the server, not increments. They overwrite the
	/// stored counts.
	/// </summary>
	public void HandleBuyDiceResponse(int result ,int buyDiceNum , int buyControlledDiceNum , int diceNum ){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result == 0){
			// With no beliefInfo, a successful reply changes nothing and the preaching panel is
			// not notified.
			if(GameData.Instance.playerInfo.beliefInfo != null){
				GameData.Instance.playerInfo.beliefInfo.buyDiceTimes = buyDiceNum;
				GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes = buyControlledDiceNum;
				GameData.Instance.playerInfo.beliefInfo.diceNum = diceNum;
				// ApplyInfo runs before the buy callback so the panel shows the new dice counts
				// when the callback runs.
				UIMain.Instance.thePreachingPanel.ApplyInfo();
				UIMain.Instance.thePreachingPanel.OnServerBuyDiceResponse();
			}
			




		}else{
			HelperTools.HandleErrorMessge(result);

		}
	}

	/// <summary>
	/// Successful deity set: only the deity pop-up is notified, and no player data is written here.
	/// </summary>
	public void HandleGodHoodSetResponse(C_GodHoodSetResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result == 0){
			UIMain.Instance.theRetinueDetailPanel.theDeityPopUp.OnServerSetDeityResponse(response);
		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	public  void HandleGodHoodRefreshResponse(C_GodHoodRefreshReponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result == 0){
			UIMain.Instance.theRetinueDetailPanel.theRefreshDeityPopUp.OnRefreshDeityServerResponse(response);
		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	/// <summary>
	/// A confirmed deity refresh is sent to both pop-ups, because each one shows deity state.
	/// </summary>
	public void HandleGodHoodRefreshConfirmResponse(C_GodHoodRefreshConfirmResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result == 0){
			UIMain.Instance.theRetinueDetailPanel.theDeityPopUp.OnServerRefreshDeityConfirmResponse(response);
			UIMain.Instance.theRetinueDetailPanel.theRefreshDeityPopUp.OnRefreshDeityConfirmServerResponse(response);
				
			
				

		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}

	/// <summary>
	/// Pushed deity info with no wait panel. It replaces godHoodsInfo on every retinue whose ItemID
	/// equals retinueID. An unknown retinueID is silently ignored.
	/// </summary>
	public  void HandleGodHoodChange(C_GodHoodsInfo response){
	
		for(int i = 0; i < GameData.Instance.playerInfo.retinueList.Count ; i ++){
		
			if(GameData.Instance.playerInfo.retinueList[i].ItemID == response.retinueID){
				GameData.Instance.playerInfo.retinueList[i].godHoodsInfo = response;
			}
		}
	}

    /// <summary>
    /// Each pair is (item ID, new absolute count). The player's item list is brought to those
    /// counts, and only the increases are collected for the pop-up. After that, the package panel
    /// and all four sasayaki checks run. Account info and alerts are refreshed only in the main
    /// scene.
    /// </summary>
    public void HandleOneKeyItemNumChange(int result, List<C_IntPair> idNumList)
    {
        GameMain.instance.LeaveWaitServerPanel();
        if (result != 0)
        {
            HelperTools.HandleErrorMessge(result);
            return;
        }

        //这里添加物品
        List<C_Item> popItems = new List<C_Item>();
        for (int i = 0; i < idNumList.Count; i++)
        {

            C_PlayerInfo pI = GameData.Instance.playerInfo;
            int itemId = idNumList[i].Value1;
            int itemNum = idNumList[i].Value2;

            bool isThereSuchItem = false;
            double popNum = 0;
            int index = -1;
            var iC = ItemConfigManager.GetItemConfig(itemId);

            // The loop does not stop at the first match. If an ID appears twice, the last match
            // sets popNum and index, and every match is set to the new count.
            for (int j = 0; j < pI.Items.Items.Count; j++)
            {
                if (pI.Items.Items[j].ItemID == itemId)
                {
                    // The gain is the new count minus the held count. For example, holding 3 and
                    // receiving 8 gives popNum 5 and a pop-up of 5. Receiving 2 gives -1, which is
                    // counted but not shown.
                    popNum = itemNum - pI.Items.Items[j].Num;
                    pI.Items.Items[j].Num = itemNum;
                    isThereSuchItem = true;
                    index = j;
                }
            }

            // An item not yet held is added only when its config ID is not -1. Its whole count is
            // then treated as gained, and its type comes from the config.
            if (isThereSuchItem == false)
            {
                if(iC.ID != -1)
                {
                    pI.Items.Items.Add(new C_Item { ItemID = itemId, Num = itemNum , type = iC.itemType});
                    popNum = itemNum;
                }
            }else{
                // A held item whose new count is 0 or less is removed at the last matching index.
                if (itemNum <= 0)
                    pI.Items.Items.RemoveAt(index);
            }
            if (popNum > 0)
            {
                popItems.Add(new C_Item(itemId, popNum));
            }
        }

        //UI刷新
        AttributeChangeManager.PopUpItems(popItems);

        // The package panel is rebuilt from the whole item list, not only from the changed
        // entries.
        UIMain.Instance.thePackagePanel.ApplyInfo(GameData.Instance.playerInfo.Items.Items, false);

        GameData.Instance.theSasayakiSystem.CheckAllCWeaponSasayakiMark();
        GameData.Instance.theSasayakiSystem.CheckAllRetinueSasayakiMark();
        GameData.Instance.theSasayakiSystem.CheckEquipmentToEquipAndToCompose();
        GameData.Instance.theSasayakiSystem.CheckRetinueToEquipAndToCompose();

        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            UIMain.Instance.SetAccountInfo();
            UIMain.Instance.UpdateAlerts();
        }
    }

	//  预言之红心魂石转换
	public void HandleSoulConvertResponse(int result ,
	                                      int sourceSoulID , int sourceFragmentNum ,
	                                      int targetSoulID , int targetFragmentNum , int convertNum){
		// On success, the pop-up shows the target soul with convertNum as its quantity, and then
		// the soul transfer panel is told. No item counts are changed here.
		GameMain.instance.LeaveWaitServerPanel ();
		if(result == 0){
			List<C_Item> al = new List<C_Item>();
			C_Item ci = new C_Item(targetSoulID , (double)convertNum);
			al.Add(ci);
			UIMain.Instance.PopUpSelfDisappearPopUpPanel(al);
			UIMain.Instance.theWishPanel.theSoulTransferPanel.OnSoulTransferServerResponse();


		}else{
			HelperTools.HandleErrorMessge(result);
		}
	}
	// 解除契约
	public void HandleActivityContractCancel(int result , C_ActivityContractInfo myNewContractInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		if (result == 0) {
			UIMain.Instance.theActivityPanel.theSoulContractActivity.OnCancelServerResponse(myNewContractInfo);
				
				
		}else{
			HelperTools.HandleErrorMessge(result);
		}
	}

	/// <summary>
	/// Pushed contract info goes to the soul-contract view only when the main scene is loaded, the
	/// activity UI is open and the soul-contract tab is showing. Otherwise it is dropped, not
	/// stored.
	/// </summary>
	public void HandleActivityContractInfoChange(C_ContractPlayerInfo inputInfo){
		if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene
		   && UIMain.Instance.RecentUISTate == UIState.AcvitiyState
		   && UIMain.Instance.theActivityPanel.RecentActivityType == ActivityPanel.ActivityType.SoulContract){
			UIMain.Instance.theActivityPanel.theSoulContractActivity.UpdateContractInfo(inputInfo);

		}
	}


	/// <summary>
	/// There is no result check: the soul-contract view is entered with whatever info arrived.
	/// </summary>
	public void HandleActivityContractInfo(C_ActivityContractInfo myContractInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterSoulContract(myContractInfo);


	}

	/// <summary>
	/// The UIMain null check gates the data writes as well. Without a UIMain instance, neither
	/// battleTimes nor grandSecretInfo is updated.
	/// </summary>
	public void HandleResetGrandSecretResponse(C_ResetGreatSPResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result == 0){

			if(null != UIMain.Instance){
				GameData.Instance.playerInfo.grandSecretChallengeInfo.battleTimes = response.battleTimes;
				GameData.Instance.playerInfo.grandSecretInfo = response.grandSecretInfo;
				UIMain.Instance.theGrandSecretPanel.ApplyInfo();
			}
		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}
	/// <summary>
	/// grandSecretInfo is replaced before the panel sees the battle result, so the panel reads the
	/// post-battle state.
	/// </summary>
	public void HandleBattleGreateSPResponse(C_BattleGreatSPResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result == 0){

		
			GameData.Instance.playerInfo.grandSecretInfo = response.grandSecretInfo;
			UIMain.Instance.theGrandSecretPanel.OnGrandSecretBattleResult(response);

		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}
	/// <summary>
	/// The list is cleared and refilled in place, so any code holding a reference to
	/// retinueFormationList sees the new formation. The simulation panel is told only while the
	/// GrandSecret UI is showing.
	/// </summary>
	public void HandleGSPFormationChange(C_GrandSecretFormationChangeResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
			
			if(response.result == 0){
			
				GameData.Instance.playerInfo.grandSecretInfo.retinueFormationList.Clear();
				GameData.Instance.playerInfo.grandSecretInfo.retinueFormationList.AddRange(response.retinueFormationList);

				if(UIMain.Instance.RecentUISTate == UIState.GrandSecret){
					UIMain.Instance.theBattleSimulationPanel.OnServerConfirmForChangeFormation();
				}

			}else{
				HelperTools.HandleErrorMessge(response.result);
			}
	}

	/// <summary>
	/// The info object is replaced before the auto-challenge callback, so the panel reads the
	/// updated state.
	/// </summary>
	public void HandleGSPAutoUp(C_GrandSecretPlaceAutoUpResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
			if(response.result == 0){
			GameData.Instance.playerInfo.grandSecretInfo = response.greateInfo;
			UIMain.Instance.theGrandSecretPanel.OnAutoChallengeServerResponse(response);
			}else{
				HelperTools.HandleErrorMessge(response.result);
			}
	}



	/// <summary>
	/// Upserts one stone entry by id. A match has its fields copied into the existing object, which
	/// keeps its reference, and is removed if the new num is 0. An unknown id is appended, even
	/// when its num is 0.
	/// </summary>
	public void HandleMysterStoneNumChange(C_MysteryStoneInfo response){

		Debug.Log("HandleMysterStoneNumChange called response = " + response.ToString());
		bool isContained = false;
		int recentContainedIndex = 0;
		for(int i = 0 ; i < GameData.Instance.playerInfo.mysteryStoneInfoList.Count ; i ++ ){
			// The loop does not break. If ids repeat, every match is updated, and only the last
			// matching index is removed when num is 0.
			if(GameData.Instance.playerInfo.mysteryStoneInfoList[i].id == response.id ){
				recentContainedIndex = i;
				isContained = true;

				GameData.Instance.playerInfo.mysteryStoneInfoList[i].stoneID = response.stoneID;
				GameData.Instance.playerInfo.mysteryStoneInfoList[i].num = response.num ;
				GameData.Instance.playerInfo.mysteryStoneInfoList[i].level = response.level;
				GameData.Instance.playerInfo.mysteryStoneInfoList[i].isInLay = response.isInLay;

			}
		}
		if(isContained == false){
			GameData.Instance.playerInfo.mysteryStoneInfoList.Add(response);

		}else{
			// For example, an entry with num 4 that receives num 0 is removed, and one that
			// receives num 2 stays with num 2.
			if(response.num == 0){
				GameData.Instance.playerInfo.mysteryStoneInfoList.RemoveAt(recentContainedIndex);
			}


		}

	}
	/// <summary>
	/// The stone changes are applied before the result is checked, so they are stored even when the
	/// reply reports a failure.
	/// </summary>
	public  void HandleMysteryStoneOneKeyApart(C_MysteryStoneOneBtnApartResultResponse response){
		
		GameMain.instance.LeaveWaitServerPanel ();
		for(int i = 0 ; i < response.changeInfoList.Count ; i ++)
			HandleMysterStoneNumChange(response.changeInfoList[i] );
		
		if(response.result == 0){
			
			// On success, the waiting action is triggered first, then a box shows apartNum and
			// mysteryStoneOreNum in the localized message.
			UIMain.Instance.TriggerActionWaitingForServerConfirm();
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.分解获得)	,
			                                         string.Format( LSCManager.GetLS(LSInfo.您已成功分解_颗秘石_一共获得_颗秘石原石)
			                                              , response.apartNum, response.mysteryStoneOreNum  ));
			
		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
		
		
	}


	/// <summary>
	/// This reply carries no result code. It always runs the game-over panel's revive handling.
	/// </summary>
	public void HandlePlayerAliveResponse(){
	
		GameMain.instance.LeaveWaitServerPanel ();
		BattleManager.Instance.theGameOverPanel.OnReviveBtnClickedImple();
	}

	public void Handle_Achievement_Power_Change(long result){
		GameData.Instance.Handle_AchievementPowerChange(result);

	}
	/// <summary>
	/// The store info is only cached on the seven-day panel. The wait panel is not left and nothing
	/// is redrawn here.
	/// </summary>
	public void Handle_SevenDaysStoreGetInfo(C_SevenDaysStoreInfo result){
		Debug.LogError("Handle_SevenDaysStoreGetInfo called");
		UIMain.Instance.theSevenDayTargetPanel.sevenDayStoreInfoCache = result;

	}

	public void Handle_SevenDaysStoreBuy(C_SevenDaysStoreBuyResult result){
		Debug.LogError("Handle_SevenDaysStoreBuy called");
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){

			UIMain.Instance.PopUpGetItemPanel(result.item);
			UIMain.Instance.theSevenDayTargetPanel.OnServerSevenDayStoreBuyConfirmed(result);


		}else{
			HelperTools.HandleErrorMessge(result.result);
		}

	}
	/// <summary>
	/// Only logs the pushed count; no state is changed.
	/// </summary>
	public void Handle_SevenDaysStoreItemNum(C_SevenDaysStoreNumChange result){
		Debug.LogError("Handle_SeveneDaysStoreItemNum called itemID = " + result.itemID + " day = " + result.day + " currentNum = " + result.currenNum);



	}

	/// <summary>
	/// The UI fades to the seven-day state before the panel is filled with the info.
	/// </summary>
	public void Handle_SevenDaysTarget_GetInfo(C_SevenDaysTargetInfo result){
		Debug.LogError("Handle_SevenDaysTarget_GetInfo called ");
		GameMain.instance.LeaveWaitServerPanel ();

		UIMain.Instance.FadeToUIState(UIState.SevenDayTargetState);
		UIMain.Instance.theSevenDayTargetPanel.ApplyInfo(result);

	}
	public void Handle_SevenDaysTarget_GetReward(C_SevenDaysGetReward result){
		Debug.LogError("Handle_SevenDaysTarget_GetReward");
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			UIMain.Instance.PopUpGetItemPanel(result.reward);

			UIMain.Instance.theSevenDayTargetPanel.OnSevenDayTargetServerGetRewardConfirmed(result);
		}
		else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}

	public void Handle_SevenDaysTarget_Reach(C_SevenDaysReachInfo result){
		Debug.LogError("Handle_SevenDaysTarget_Reach");


	}

	/// <summary>
	/// The count is always stored. The alert badges are refreshed only when the main scene is
	/// loaded.
	/// </summary>
	public void Handle_SevenDaysTarget_AlertNum(int value){
		GameData.Instance.availbleSevenDayTargetNum = value;
		if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene){
			UIMain.Instance.UpdateAlerts();
		}
	}

	/// <summary>
	/// Only stored; no alert refresh runs here.
	/// </summary>
	public void Handle_Achievement_Alert_Num(int alertNum){
		GameData.Instance.availableAchievement = alertNum;

	}


	/// <summary>
	/// ///Time Limited
	/// </summary>
	public void Handle_TLA_Exchange_Info(C_TLActivityExchangeInfo exchangeInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterExchangeActivityPanel(exchangeInfo.itemList , exchangeInfo.mainID
		                                                            , exchangeInfo.startTime , exchangeInfo.endTime);

	}
	public void Handle_TLA_Recharge_Info(C_TLActivityRechargeInfo rechargeInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterRechargeActivityPanel(rechargeInfo.itemList , rechargeInfo.mainID);
	}
	
	public void Handle_TLA_SecKill_Info(C_TLSecKillInfo secKillInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterTimeLimitSecKillActivityPanel(secKillInfo.itemList , secKillInfo.mainID
		                                                                    , secKillInfo.startTime , secKillInfo.endTime );
	}
	public void Handle_TLA_UpGrade_Info(C_TLActivityUpgradeInfo upGradeInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterTimeLimitReachLevelActivityPanel(upGradeInfo.itemList ,upGradeInfo.mainID);
	}
	public void Handle_TLA_Spend_Info(C_TLActivitySpendInfo spendInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterTimeLimitConsumeActivityPanel(spendInfo.itemList,spendInfo.mainID );
	}
	public void Handle_TLA_Cube_Info(C_TLActivityCubeInfo cubeInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterMysteryCubeActivityPanel(cubeInfo);
	}
	public void Handle_TLA_Login_Info(C_TLActivityLoginInfo loginInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterAccumulatedLogInActivityPanel(loginInfo.itemList , loginInfo.mainID);
	}


	public void Handle_TLA_Altar_Info(C_TLActivityAltarInfo altarInfo){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.theActivityPanel.EnterAncestorAltarActivityPanel(altarInfo);
	}

	/// <summary>
	/// Successful cube transforms go to the cube panel, which receives the whole response.
	/// </summary>
	public void Handle_TLA_CUBE_TransformResponse(C_TLActivityCubeResponse response){
		GameMain.instance.LeaveWaitServerPanel();
		if(response.result == 0){
			UIMain.Instance.theActivityPanel.theMysteryCubeActivityPanel.OnServerConfirm(response);

		}else{
			HelperTools.HandleErrorMessge(response.result);
		}
	}



	//enter Activity
	public void Handle_EnterActivityResponse(C_EnterActivityResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.FadeToUIState(UIState.AcvitiyState);
		UIMain.Instance.theActivityPanel.ApplyInfo(response);
	}

	public void Handle_Activity_AnnounceInfo(C_ActivityAnnounceInfo response){
		GameMain.instance.LeaveWaitServerPanel ();

		UIMain.Instance.theActivityPanel.EnterAnnouceActivityPanel(response);

	}




	//Times Target
	public void Handle_TimesTargetGetInfo(C_TimesTargetInfo response){
		GameMain.instance.LeaveWaitServerPanel ();
		UIMain.Instance.FadeToUIState(UIState.AgeState);
		UIMain.Instance.theAgePanel.ApplyInfo(response);
	}
	/// <summary>
	/// The age panel gets the reply even after an error message is shown, so it must handle a
	/// non-zero result itself.
	/// </summary>
	public void Handle_TimesTargetGetReward(C_TimesGetReward response){
		GameMain.instance.LeaveWaitServerPanel ();
		if(response.result !=0) HelperTools.HandleErrorMessge(response.result);
		UIMain.Instance.theAgePanel.HandleTimesTargetGetReward(response);
	}
	public void Handle_TimesTargetReach(C_TimesTargetReach response){

	}
	/// <summary>
	/// Types 1, 2 and 3 set the peak, personal and server alert counts. Any other type stores
	/// nothing but still triggers the badge refresh when the age UI is open in the main scene.
	/// </summary>
	public void Handle_TimesTargetAlert(int type , int alertNum){
		if(type == 1){
			GameData.Instance.agePeakAlert = alertNum;
		}else if(type == 2 ){
			GameData.Instance.agePersonalAlert = alertNum;
		}else if(type == 3){
			GameData.Instance.ageServerAlert = alertNum;
		}
		if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene && UIMain.Instance.RecentUISTate == UIState.AgeState  ){
			UIMain.Instance.theAgePanel.UpdateSingleAlertMark();
		}
	}

	/// <summary>
	/// Stores the current age summary. In the main scene, an open seven-day or age view is faded
	/// back to the main UI, and then the two entry buttons are updated.
	/// </summary>
	public void Handle_TimesTargetID(C_TimesBriefInfo timesBriefInfo){
		GameData.Instance.recentAgeID = timesBriefInfo.id;
		GameData.Instance.recentAgeName = timesBriefInfo.name;
		GameData.Instance.recentAgeDescription = timesBriefInfo.desc;
		GameData.Instance.recentAgeLeftDay = timesBriefInfo.leftDay;
		GameData.Instance.recentAgeRate1 = timesBriefInfo.rate1;
		GameData.Instance.recentAgeRate2 = timesBriefInfo.rate2;
		GameData.Instance.recentAgeRate3 = timesBriefInfo.rate3;


		if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene  ){
			if(UIMain.Instance.RecentUISTate == UIState.SevenDayTargetState || UIMain.Instance.RecentUISTate == UIState.AgeState){

				UIMain.Instance.FadeToUIState(UIState.MainState);
			}
			
			UIMain.Instance.UpdateSevenDayTargetAndAgeBtnState();

		}
	}

	/// <summary> Time Limited  Activity  2.0
	/// 
	/// </summary>

	public void Handle_TLA_Altar_PrayResponse(C_TLActivityAltarPrayResponse response){
		GameMain.instance.LeaveWaitServerPanel ();
		GameData.Instance.playerInfo.bossBattleChallengeInfo.battleTimes-= response.bossBattleTimes;
		UIMain.Instance.Init();
		
		if(response.result == 0){
			UIMain.Instance.theActivityPanel.theAccestorAltarActivityPanel.OnServerConfirm(response);
		}else{
			HelperTools.HandleErrorMessge(response.result);

		}

	}






	/// <summary>
	/// A failed exchange shows the error and also calls the panel's failure callback, so the
	/// exchange view is told either way.
	/// </summary>
	public void Handle_TLA_Exchange_ExchangeResult(C_ActivityExchangeExchangeResult exchangeResult){
		GameMain.instance.LeaveWaitServerPanel ();
		if(exchangeResult.result == 0){
			UIMain.Instance.PopUpGetItemPanel(exchangeResult.reward);

			UIMain.Instance.theActivityPanel.theTimeLimitExchangeActivity.OnServerConfirm();
		}else{
			HelperTools.HandleErrorMessge(exchangeResult.result);
			UIMain.Instance.theActivityPanel.theTimeLimitExchangeActivity.OnServerFailedConfirm();
		}

	}
	/// <summary>
	/// The reward results below share one shape: success pops up the reward and confirms on that
	/// activity's panel, and failure only shows the error.
	/// </summary>
	public void Handle_TLA_RechargeResult (C_ActivityRechargeGetRewardResult rechargeResult){
		GameMain.instance.LeaveWaitServerPanel ();
		if(rechargeResult.result == 0){
			UIMain.Instance.PopUpGetItemPanel(rechargeResult.reward);
			UIMain.Instance.theActivityPanel.theTimeLimitRechargeActivityPanel.OnServerConfirm();
		}else{
			HelperTools.HandleErrorMessge(rechargeResult.result);
		}
	}
	public void Handle_TLA_ConsumeResult (C_ActivitySpendGetRewardResult result){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			UIMain.Instance.PopUpGetItemPanel(result.reward);
			UIMain.Instance.theActivityPanel.theTimeLimitConsumeActivityPanel.OnServerConfirm();
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}
	public void Handle_TLA_LoginResult(C_ActivityLogInGetRewardResult result){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			UIMain.Instance.PopUpGetItemPanel(result.reward);
			UIMain.Instance.theActivityPanel.theAccumulatedLogInActivityPanel.OnServerConfirm();
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}
	public void Handle_TLA_UpgradeResult(C_ActivityUpgradeGetRewardResult result){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			UIMain.Instance.PopUpGetItemPanel(result.reward);
			UIMain.Instance.theActivityPanel.theTimeLimitReachLevelActivityPanel.OnServerConfirm();
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}

	/// <summary>
	/// Like the exchange handler, a failed purchase also calls the panel's failure callback.
	/// </summary>
	public void Handle_TLA_SecKill_BuyResult(C_SecKillBuyResult buyResult){
		GameMain.instance.LeaveWaitServerPanel ();
		if(buyResult.result == 0){
			UIMain.Instance.PopUpGetItemPanel(buyResult.reward);
			UIMain.Instance.theActivityPanel.theTimeLimitSecKillActivity.OnServerConfirm();
		}else{
			HelperTools.HandleErrorMessge(buyResult.result);
			UIMain.Instance.theActivityPanel.theTimeLimitSecKillActivity.OnServerFailedConfirm();
		}
	}

	/// <summary>
	/// Only leaves the wait panel; the pushed count is not stored.
	/// </summary>
	public void Handle_TLA_SecKill_NumChange(C_SecKillNumChange change){
		GameMain.instance.LeaveWaitServerPanel ();
	}

	/// <summary>
	/// Success shows a fixed message box instead of an item pop-up.
	/// </summary>
	public void Handle_TLA_Upgrade_BuyResult(C_ActivityUpgradeGetRewardResult rewardResult){
		GameMain.instance.LeaveWaitServerPanel ();
		if(rewardResult.result == 0){
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示),LSCManager.GetLS(LSInfo.领取成功) );
		}else{
			HelperTools.HandleErrorMessge(rewardResult.result);
		}

	}

	/// <summary>
	/// The status is always stored. The activity alert is refreshed only while the activity UI is
	/// open in the main scene.
	/// </summary>
	public void Handle_TLA_Status(C_TLA_Status inputTLAStatus){
		Debug.LogWarning("Handle_TLA_Status called");
		GameData.Instance.timeLimitActivityStatus = inputTLAStatus;






		if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene
		   && UIMain.Instance.RecentUISTate == UIState.AcvitiyState){
			UIMain.Instance.theActivityPanel.theActivityPropRoot.UpdateAlert();
		}
	}
	public void Handle_MARKET_STALL_ADD(int result, int cardInstId)
    {
    }
    public void Handle_MARKET_STALL_REMOVE(int result)
    {
    }
    public void Handle_MARKET_SEARCH_USER(int result)
    {
    }
    public void Handle_BOSS_BOSS_INFO(C_Boss boss)
    {
    }
    public void Handle_BOSS_BOSS_LIST_BRIEF(C_BossListBrief bossListBrief)
    {
    }
    public void Handle_BOSS_NOTE(C_BossNote bossNote)
    {
    }
    public void Handle_BOSS_ATTACK(C_BossAttackResult bossAttackResult)
    {
        if (bossAttackResult.RequestResult == 1)
        {
        }
    }
    public void Handle_BOSS_REWARD(C_BossReward bossReward)
    {
    }
    public void Handle_BOSS_BOSS_LIST_DETAIL(C_BossListDetail listDetail)
    {
    }

    public void Handle_PVP_PVP_INFO(C_PvPBrief PvPBrief)
    {
    }

    public void Handle_PVP_ATTACK(C_PvPAttackResult PvPAttackResult)
    {
        if (PvPAttackResult.RequestResult == 1)
        {
        }
    }

    public void Handle_PVP_ATTACK_COMPLETE(C_PvPAttackCompleteResult PvPAttackCompleteResult)
    {
    }

    public void Handle_PVP_REWARD(C_PvPReward PvPReward)
    {
    }

    /// <summary>
    /// Rank-up and star-up replies pass the whole response to UIMain on success, and this file
    /// writes no data for them.
    /// </summary>
    public void Handle_Retinue_RankUp(C_RetinueChange result)
    {
        Debug.Log("Handle_Retinue_RankUp called result = " + result);
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            UIMain.Instance.Handle_RETINUE_RANKUP(result);
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }

    }

    public void Handle_Retinue_StarUp(C_RetinueChange result)
    {
        Debug.Log("Handle_Retinue_StarUp called result = " + result);
        GameMain.instance.LeaveWaitServerPanel();
        if (result.result == 0)
        {
            UIMain.Instance.Handle_RETINUE_RAISEUP(result );
        }
        else
        {
            HelperTools.HandleErrorMessge(result.result);
        }

    }

	/// <summary>
	/// On success, the data is updated first and then the reply is routed by scene: the main scene
	/// plays a sound at volume 0.1 and redraws the strengthen panel, while the stage scene forwards
	/// to BattleManager.
	/// </summary>
	public void Handle_RetinueLevelUp(C_RetinueChange result){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			GameData.Instance.Handle_RetinueChange(result);
			if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene){
				NGUITools.PlaySound(UIMain.Instance.levelUpClip, 0.1f);
				UIMain.Instance.theRetinueStrengthenPanel.RefreshScreen();

			}
			else if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene){
				BattleManager.Instance.Handle_Retinue_Strengthen(result);
			
			}
			
		}else{
			// Failures show an error only in the main scene. In any other scene they are silent.
			if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene){
				HelperTools.HandleErrorMessge(result.result);
			
			}
		}
	}


	/// <summary>
	/// On success, the sound plays, the data is applied and then the detail panel is redrawn, so
	/// the panel shows the inlaid rune.
	/// </summary>
	public void Handle_Retinue_RunesInLay(C_RetinueRunesInLay result){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			NGUITools.PlaySound(UIMain.Instance.runeInsertClip, 0.1f);
			GameData.Instance.Handle_Retinue_RuneInLay(result);
			UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}

	}

	/// <summary>
	/// On success, the data is updated, the UI returns to its previous state and the detail panel
	/// reapplies its last entry type before the tutorial advances.
	/// </summary>
	public void Handle_RetinueInBattle(C_RetinueInBattleResponse result){
		GameMain.instance.LeaveWaitServerPanel ();
		Debug.Log("Handle_RetinueInBattle called formation = " + result.formatioin + " ID = " + result.id);
		if(result.result == 0){
			GameData.Instance.Handle_RetinueInBattleResult(result);
			UIMain.Instance.ReturnToLastUIState();
			UIMain.Instance.theRetinueDetailPanel.ApplyLastEnterType();

			TutorialManager.Instance.OnTutorialStep();
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}

	public void Handle_RetinueCompose(C_RetinueComposeResponse result){
		GameMain.instance.LeaveWaitServerPanel ();
        Debug.LogWarning("Handle_RetinueCompose id = " + result.id + " result = " + result.result);

		if(result.result == 0){
			// The stored data, list screen, card pop-up and alerts run only for a successful reply.
			GameData.Instance.Handle_RetinueCompose(result);
			UIMain.Instance.theRetinueListPanel.RefreshScreen(result);
			
			TutorialManager.Instance.LateTutorialStep();
			// The pop-up shows a single copy of the new retinue, marked with the battle-card item
			// type.
			C_Item tmpItem = new C_Item();
			tmpItem.ItemID = result.id;
			tmpItem.Num = 1;
			tmpItem.type = (int)ItemConfigManager.ItemType.BATTLECARD;
			UIMain.Instance.PopUpGetEntireCardBox(tmpItem);
		
			UIMain.Instance.UpdateAlerts();
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}





	/// <summary>
	/// No player data is written here. Only the list view matching the current UI state is
	/// refreshed, and other states get just the pop-up and alerts.
	/// </summary>
	public void Handle_WeaponCompose(C_WeaponComposeResult result){
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){

			TutorialManager.Instance.OnTutorialStep();
			if(UIMain.Instance.RecentUISTate == UIState.EquipmentListState){
				UIMain.Instance.theEquipmentListPanel.Refresh();
			}else if(UIMain.Instance.RecentUISTate == UIState.EquipmentListChangeEquipmentState){
				UIMain.Instance.theEquipmentListPanelForChangingEquipment.Refresh();
			}
			
			// Like retinue compose, the pop-up shows one copy, here marked with the weapon type.
			C_Item tmpItem = new C_Item();
			tmpItem.ItemID = result.weaponID;
			tmpItem.Num = 1;
			tmpItem.type = (int)ItemConfigManager.ItemType.WEAPON;
			UIMain.Instance.PopUpGetEntireCardBox(tmpItem);
			
			UIMain.Instance.UpdateAlerts();


		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}

	public void Handle_RuneCompose(C_RuneComposeResult result){
		Debug.LogWarning("result " + result.result + " runeID = " + result.runeID + " num = " + result.num +" resultmana = " + result.runeMana);
		GameMain.instance.LeaveWaitServerPanel ();
		if(result.result == 0){
			// GameData is updated before UIMain, so the UI reads the new rune count and mana.
			GameData.Instance.Handle_Rune_Compose(result);
			UIMain.Instance.Handle_Rune_Compose(result);
		}else{
			HelperTools.HandleErrorMessge(result.result);
		}
	}

	//RetinueLevel Change
	public void Handle_RetinueLevelExpChange(C_RetinueExpChange retinueExpChange){
		List<int> retinueLevelChange ;
		GameData.Instance.HandleRetinueExpChange(retinueExpChange , out retinueLevelChange);
		if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene){
			BattleManager.Instance.Handle_Retinue_LevelChange(retinueExpChange , retinueLevelChange);
			BattleManager.Instance.RefreshAccountPanel();
		}
	}

}
