/*
 * Shows a popup for one item or one mystery stone, with a count label, an icon and name, a
 * description and a set of action buttons chosen by context. One of the two ApplyInfo overloads
 * fills the caches, calls Show, hides every button and then reveals one to three of them through
 * ShowBtn, which reparents them onto fixed anchor transforms. Most click handlers store a
 * follow-up in OnCloseAnimationFinishedImpl and play the close animation. OnCloseAnimationFinished
 * then runs that follow-up once, and the follow-up closes through theTipsPanel and navigates or
 * sends a server request. Refresh re-reads counts from player data for whichever cache is set.
 */
using UnityEngine;

/// <summary>
/// Derives from UIBasePopUpPanel, which supplies PlayPopUpAnimation, PlayCloseAnimation and the
/// OnCloseAnimationFinished hook overridden at the end of this class.
/// </summary>
public class TipsPanelDetialInfoPanel : UIBasePopUpPanel 
{
	/// <summary>
	/// Owner panel: every close path ends in its OnTipsDetailInfoPanelCloseBtnClicked, and the
	/// how-to-get jump is forwarded to it.
	/// </summary>
	public TipsPanel theTipsPanel;
	public UILabel itemNumLabel;
	public GeneralItem theGeneralItem;
	public UILabel descriptionLabel;

	/// <summary>
	/// Item being shown. The item overload of ApplyInfo sets it and the stone overload nulls it, so
	/// the use, take-off and detail handlers that read it need the item overload to have run last.
	/// </summary>
	private C_Item targetGeneralItemCache;

	/// <summary>
	/// Container of the button row. Both ApplyInfo overloads switch it on first, and the item
	/// overload switches it off for sources or types that offer no actions.
	/// </summary>
	public GameObject theBottomPart;
	/// <summary>
	/// Anchors that shown buttons are reparented to: middleRoot for a lone button or the middle one
	/// of three, the two-button pair for two, and the three-button pair for the outer buttons of
	/// three.
	/// </summary>
	public Transform middleRoot;
	public Transform twoBtnLeftRoot;
	public Transform twoBtnRightRoot;
	public Transform threeBtnLeftRoot;
	public Transform threeBtnRightRoot;

	public GameObject jumpToHowToGetItBtn;

	public GameObject jumpToRankUpBtn_Equipment;
	public GameObject jumpToRankUpBtn_Retinue;

	public GameObject insertBtn;

	public GameObject jumpToCompoundBtn_EquipmentList;
	public GameObject jumpToCompoundBtn_RetinueList;

	public GameObject openRetinueDetailBtn;
	public GameObject openEquipmentDetailBtn;
	public GameObject jumpToRebornBtn;
	public GameObject jumpToRetinueLevelUpBtn;
	public GameObject jumpToShopPanelBtn;

	public GameObject useItemBtn;
	public GameObject useAllItemBtn;

	public GameObject mysteryStoneUpgradeBtn;
	public GameObject mysteryStoneChangeBtn;
	public GameObject mysteryStoneTakeDownBtn;
	public GameObject mysteryStoneBreakDownBtn;

	public GameObject takeOffBtn;


	/// <summary>
	/// Called by both ApplyInfo overloads before the buttons are set up.
	/// </summary>
	public void Show()
	{
		gameObject.SetActive(true);
		PlayPopUpAnimation();
	}

	//apply info part
	private double itemNumCache;

	/// <summary>
	/// Rewrites itemNumLabel for the shown item with the same fragment rule as the item ApplyInfo,
	/// then updates the stone name if a stone is shown. It always reads GetItemNum and never the
	/// separate gold, diamond, token, energy or mana fields that ApplyInfo substitutes.
	/// </summary>
	public void Refresh()
	{
		// The ApplyInfo overloads leave at most one of the item and stone caches non-null, so only
		// one of these two blocks runs.
		if( targetGeneralItemCache != null )
		{

			ItemConfigManager.ItemConfig tempConfig = ItemConfigManager.GetItemConfig( targetGeneralItemCache.ItemID );
			double tempNum = GameData.Instance.playerInfo.GetItemNum( targetGeneralItemCache.ItemID );
			itemNumCache = tempNum;

			// For a fragment, the count is shown alone once the player owns the target (its ItemID
			// above 0). Otherwise it is shown as owned/needed, so 7 owned with needCrackNum 30
			// yields "7/30" inside the localized format.
			if( tempConfig.itemType == (int)ITEM_TYPE.EQUIPMENT_CRACK )
			{
				EquipmentConfigManger.EquipmentConfig targetEquipConfigPtr = EquipmentConfigManger.GetEquipmentConfigForTargetCrack( tempConfig.ID );
				if( GameData.Instance.playerInfo.GetWeapon( targetEquipConfigPtr.ID ).ItemID > 0 )
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) );
				else
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) + "/" + targetEquipConfigPtr.needCrackNum.ToString() );
			}
			else if( tempConfig.itemType == (int)ITEM_TYPE.RETINUE_CRACK )
			{
				RetinueConfigManger.RetinueConfig targetRetinueConfigPtr = RetinueConfigManger.GetRetinueConfigForTargetCrack( tempConfig.ID );
				if( GameData.Instance.playerInfo.GetRetinue( targetRetinueConfigPtr.ID ).ItemID > 0 )
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) );
				else
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) + "/" + targetRetinueConfigPtr.needCrackNum.ToString() );
			}
			else
				itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) );

		}
		if( targetMysteryStoneInfoCache != null )
		{
			RefreshForMysteryStone();
		}
	}

	private void RefreshForMysteryStone()
	{
		// Re-fetches the stone by id and replaces the cache, so after an upgrade the new level
		// appears. Only the name label is rewritten; the description keeps the bonus text built in
		// ApplyInfo.
		C_MysteryStoneInfo tempTargetMysteryStoneInfo = GameData.Instance.playerInfo.GetMysteryStoneInfo( targetMysteryStoneInfoCache.id );
		targetMysteryStoneInfoCache = tempTargetMysteryStoneInfo;
		
		ItemConfigManager.ItemConfig targetMsTypeConfig = ItemConfigManager.GetItemConfig( tempTargetMysteryStoneInfo.stoneID );
		theGeneralItem.nameLabel.text = targetMsTypeConfig.name + "Lv." + tempTargetMysteryStoneInfo.level.ToString();

		// The bag panel is refreshed only when it is the current UI state.
		if( UIMain.Instance.RecentUISTate == UIState.MysteryStoneBagState )
			UIMain.Instance.theMysteryStoneBagPanel.Refresh();
	}

	//actions part
	public void Close()
	{
		// Hides at once, with no close animation and no follow-up, unlike OnCloseBtnClicked.
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Stone mode. The weapon and slot are cached for the change and take-down actions, which send
	/// or pass them on.
	/// </summary>
	public void ApplyInfo( C_MysteryStoneInfo inputMysteryStoneInfo, C_Weapon targetWeapon, int targetMysteryStoneSlotID, TipsFromScreenType inputTipsFromScreenType ) //MysteryStone
	{
		// Nulling the item cache keeps Refresh from also rewriting itemNumLabel for an item shown
		// earlier.
		targetGeneralItemCache = null; 
		targetMysteryStoneInfoCache = inputMysteryStoneInfo;
		targetWeaponCache = targetWeapon;
		targetMysteryStonSlotCache = targetMysteryStoneSlotID;
		
		Show();
		// Every button is hidden first so that only the ones chosen below stay visible from
		// earlier showings.
		HideAllBtn();
		theBottomPart.SetActive(true);


		// From equipment detail, upgrade, change and take-down are offered. From the bag,
		// break-down is added only when no weapon is given. Any other source shows no button, yet
		// the bottom part stays on.
		if( inputTipsFromScreenType == TipsFromScreenType.MysteryStoneFromEquipmentDetail )
		{
			ShowBtn( mysteryStoneUpgradeBtn, mysteryStoneChangeBtn, mysteryStoneTakeDownBtn );
		}
		else if( inputTipsFromScreenType == TipsFromScreenType.MysteryStoneFromMysteryBag )
		{
			if( targetWeapon == null )
				ShowBtn(mysteryStoneUpgradeBtn, mysteryStoneBreakDownBtn );
			else
				ShowBtn(mysteryStoneUpgradeBtn );
		}


		ItemConfigManager.ItemConfig itemConfigPtr = ItemConfigManager.GetItemConfig( inputMysteryStoneInfo.stoneID );
		// Stones show no count: the cached count is zeroed and the label blanked.
		itemNumCache   = 0;
		itemNumLabel.text = string.Empty;

		//General Item Top Part
		C_Item tempMsGeneralItem = new C_Item();
		// A throwaway C_Item with count 1 lets theGeneralItem draw the stone icon. Its name is
		// then overwritten to append the level.
		tempMsGeneralItem.ItemID = inputMysteryStoneInfo.stoneID;
		tempMsGeneralItem.type   = (int)ITEM_TYPE.MysteryStoneType;
		tempMsGeneralItem.Num    = 1;
		theGeneralItem.ApplyInfo( tempMsGeneralItem );
		theGeneralItem.nameLabel.text = itemConfigPtr.name + "Lv." + inputMysteryStoneInfo.level.ToString();
		//General Item Top Part End

		//Description Part
		BonusBattleInfo tempAdditionalBonusInfo = BonusBattleInfo.Multiply( itemConfigPtr.itemBonusBattleInfo, inputMysteryStoneInfo.level );
		string tempBonusString = tempAdditionalBonusInfo.GetPercentageUpChineseString();
		string[] splitBonus = tempBonusString.Split( new char[]{'\n'} );
		string tempFourBonusString = string.Empty;

		for( int i = 0; i < splitBonus.Length; ++i )
		{
			if( i%2 == 0 )
				tempFourBonusString = tempFourBonusString + splitBonus[i] + "      ";
			else
				tempFourBonusString = tempFourBonusString + splitBonus[i] + "\n";
		}

		descriptionLabel.text = itemConfigPtr.description + "\n" + tempFourBonusString;

		//Description Part End
	}
	
	/// <summary>
	/// Item mode. The buttons depend on the source screen and the item type; the icon, count and
	/// description are then filled in by type.
	/// </summary>
	public void ApplyInfo( C_Item inputGeneralItem, TipsFromScreenType inputTipsFromScreenType ) 
	{
		targetGeneralItemCache = inputGeneralItem;
		targetMysteryStoneInfoCache = null;
		targetWeaponCache = null; 
		Show();

		HideAllBtn();
		theBottomPart.SetActive(true);

		// Any source and type pair not matched below leaves the bottom part on with no visible
		// button.
		if( inputTipsFromScreenType == TipsFromScreenType.PackageScreen ) //package screen
		{
			if( inputGeneralItem.type == (int)ITEM_TYPE.EQUIPMENT_CRACK )
			{
				ShowBtn(openEquipmentDetailBtn, jumpToCompoundBtn_EquipmentList, jumpToHowToGetItBtn );
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.RETINUE_CRACK )
			{
				ShowBtn(openRetinueDetailBtn, jumpToCompoundBtn_RetinueList, jumpToHowToGetItBtn );
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.EQUIPMENT ||
			         inputGeneralItem.type == (int)ITEM_TYPE.RETINUE )
			{
				ShowBtn(insertBtn, jumpToHowToGetItBtn );
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.General )
			{
				// General items are split by ID. One range gets the same buttons as
				// EQUIPMENT_CRACK and another the same as RETINUE_CRACK. Five single IDs each get
				// one jump button plus how-to-get. Any other ID logs an error and shows no button.
				if( inputGeneralItem.ItemID >= 30000 && inputGeneralItem.ItemID <=  39999 )
				{
					ShowBtn(openEquipmentDetailBtn, jumpToCompoundBtn_EquipmentList, jumpToHowToGetItBtn );
				}
				else if( inputGeneralItem.ItemID >= 40000 && inputGeneralItem.ItemID <= 49999 )
				{
					ShowBtn(openRetinueDetailBtn, jumpToCompoundBtn_RetinueList, jumpToHowToGetItBtn );
				}
				else if( inputGeneralItem.ItemID == 50001 )
				{
					ShowBtn(jumpToRankUpBtn_Equipment, jumpToHowToGetItBtn );
				}
				else if( inputGeneralItem.ItemID == 50002 )
				{
					ShowBtn(jumpToRebornBtn, jumpToHowToGetItBtn );
				}
				else if( inputGeneralItem.ItemID == 50003 )
				{
					ShowBtn(jumpToRankUpBtn_Retinue, jumpToHowToGetItBtn );
				}
				else if( inputGeneralItem.ItemID == 50004 )
				{
					ShowBtn(jumpToRetinueLevelUpBtn, jumpToHowToGetItBtn );
				}
				else if( inputGeneralItem.ItemID == 50005 )
				{
					ShowBtn(jumpToShopPanelBtn, jumpToHowToGetItBtn );
				}
				else
				{
					Debug.LogError("UnExpected ItemID = "+ inputGeneralItem.ItemID );
				}
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.WEAPONON ||
			         inputGeneralItem.type == (int)ITEM_TYPE.RETINUEON )
			{
				// From the package screen these equipped types only log an error and show no
				// button.
				Debug.LogError("装备 随从 据说也不会发生");
			}
			else if( inputGeneralItem.type >= (int)ITEM_TYPE.GOLD && 
			         inputGeneralItem.type <= (int)ITEM_TYPE.MANA )
			{
				// Every type whose value lies between GOLD and MANA inclusive hides the button
				// row.
				theBottomPart.SetActive(false);
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.GiftBag )
			{
				ShowBtn(useItemBtn);
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.GiftBagWithChoice )
			{
				ShowBtn(useItemBtn);
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.BUFF )
			{
				theBottomPart.SetActive(false);
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.Recovery )
			{
				ShowBtn(useItemBtn, useAllItemBtn );
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.TimeStone )
			{
				theBottomPart.SetActive(false);
			}
			else if( inputGeneralItem.type > (int)ITEM_TYPE.TimeStone )
			{
				// Any type value above TimeStone also has no actions.
				theBottomPart.SetActive(false);
			}
		}
		else if( inputTipsFromScreenType == TipsFromScreenType.RecentGotInBattle )
		{
			// Tips opened from battle drops or rewards never show actions.
			theBottomPart.SetActive(false);
		}
		else if( inputTipsFromScreenType == TipsFromScreenType.Reward )
		{
			theBottomPart.SetActive(false);
		}
		else if( inputTipsFromScreenType == TipsFromScreenType.EquipmentOrRetinueList )
		{
			// From the equipment or retinue list, only the two fragment types get buttons, and
			// without the compound jump.
			if( inputGeneralItem.type == (int)ITEM_TYPE.EQUIPMENT_CRACK )
			{
				ShowBtn(openEquipmentDetailBtn,  jumpToHowToGetItBtn );
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.RETINUE_CRACK )
			{
				ShowBtn(openRetinueDetailBtn,  jumpToHowToGetItBtn );
			}
		}
		else if( inputTipsFromScreenType == TipsFromScreenType.RetinueDetail )
		{
			// From retinue detail, only equipped items get buttons: detail plus take-off.
			if( inputGeneralItem.type == (int)ITEM_TYPE.WEAPONON )
			{
				ShowBtn(openEquipmentDetailBtn, takeOffBtn );
			}
			else if( inputGeneralItem.type == (int)ITEM_TYPE.RETINUEON )
			{
				ShowBtn(openRetinueDetailBtn, takeOffBtn );
			}
		}

		// Equipped weapons are looked up among the player's own. If GetWeapon returns ItemID -1, a
		// C_Weapon built from the ID is shown instead, so the icon and bonus text still appear.
		if( inputGeneralItem.type == (int)ITEM_TYPE.WEAPONON )
		{
			C_Weapon tempWeapon = GameData.Instance.playerInfo.GetWeapon( inputGeneralItem.ItemID );
			if( tempWeapon.ItemID != -1 )
			{
				theGeneralItem.ApplyInfo( tempWeapon );
			}
			else
			{
				tempWeapon = new C_Weapon( inputGeneralItem.ItemID );
				theGeneralItem.ApplyInfo( tempWeapon );
			}

			EquipmentConfigManger.EquipmentConfig equipmentConfigPtr = EquipmentConfigManger.GetEquipmentConfig( inputGeneralItem.ItemID );
			// The description is the computed bonus of that one weapon, and the count label is
			// blanked.
			descriptionLabel.text = BattleLogic.CalculateSingleEquipmentBonus( tempWeapon ).GetChineseString();

			itemNumLabel.text = string.Empty;
		}
		else if( inputGeneralItem.type == (int)ITEM_TYPE.RETINUEON )
		{
			// Same lookup and fallback as the weapon branch, for retinues.
			C_Retinue tempRetinue = GameData.Instance.playerInfo.GetRetinue( inputGeneralItem.ItemID );
			if( tempRetinue.ItemID != -1 )
			{
				theGeneralItem.ApplyInfo( tempRetinue );
			}
			else
			{
				tempRetinue = new C_Retinue( inputGeneralItem.ItemID );
				theGeneralItem.ApplyInfo( tempRetinue );
			}
			
			RetinueConfigManger.RetinueConfig retinueConfigPtr = RetinueConfigManger.GetRetinueConfig( inputGeneralItem.ItemID );
			descriptionLabel.text = BattleLogic.CalculateSingleRetinueBonus( tempRetinue ).GetChineseString();
			
			itemNumLabel.text = string.Empty;
		}
		else
		{
			// For all other types the count comes from GetItemNum. Six currency-like types then
			// overwrite it from their own player fields. The result is cached for
			// OnUseItemBtnClicked.
			ItemConfigManager.ItemConfig itemConfigPtr = ItemConfigManager.GetItemConfig( inputGeneralItem.ItemID );

			double tempNum = GameData.Instance.playerInfo.GetItemNum( inputGeneralItem.ItemID );
			if( inputGeneralItem.type == (int)ITEM_TYPE.GOLD )
				tempNum = GameData.Instance.playerInfo.Gold;
			if( inputGeneralItem.type == (int)ITEM_TYPE.DIAMOND )
				tempNum = GameData.Instance.playerInfo.Diamond;
			if( inputGeneralItem.type == (int)ITEM_TYPE.TOKEN )
				tempNum = GameData.Instance.playerInfo.arenaToken;
			if( inputGeneralItem.type == (int)ITEM_TYPE.TOKEN_DAMAGE_CONTEST )
				tempNum = GameData.Instance.playerInfo.damageToken;
			if( inputGeneralItem.type == (int)ITEM_TYPE.ENERGY )
				tempNum = GameData.Instance.playerInfo.Energy;
			if(inputGeneralItem.type == (int)ITEM_TYPE.MANA)
				tempNum = GameData.Instance.playerInfo.runeMana;

			itemNumCache = tempNum;

			// Same owned/needed rule as in Refresh.
			if( itemConfigPtr.itemType == (int)ITEM_TYPE.EQUIPMENT_CRACK )
			{
				EquipmentConfigManger.EquipmentConfig targetEquipConfigPtr = EquipmentConfigManger.GetEquipmentConfigForTargetCrack( itemConfigPtr.ID );
				if( GameData.Instance.playerInfo.GetWeapon( targetEquipConfigPtr.ID ).ItemID > 0 )
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) );
				else
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) + "/" + targetEquipConfigPtr.needCrackNum.ToString() );
			}
			else if( itemConfigPtr.itemType == (int)ITEM_TYPE.RETINUE_CRACK )
			{
				RetinueConfigManger.RetinueConfig targetRetinueConfigPtr = RetinueConfigManger.GetRetinueConfigForTargetCrack( itemConfigPtr.ID );
				if( GameData.Instance.playerInfo.GetRetinue( targetRetinueConfigPtr.ID ).ItemID > 0 )
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) );
				else
					itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) + "/" + targetRetinueConfigPtr.needCrackNum.ToString() );
			}
			else
				itemNumLabel.text = string.Format( LSCManager.GetLS(LSInfo.现有_0_), HelperTools.TranslateDoubleToGString( tempNum ) );

			theGeneralItem.ApplyInfo( inputGeneralItem );
			descriptionLabel.text = itemConfigPtr.description;

			// A stone item shown here gets its base bonus, not scaled by any level, and no count.
			if( itemConfigPtr.itemType == (int)ITEM_TYPE.MysteryStoneType )
			{
				BonusBattleInfo tempInfo = itemConfigPtr.itemBonusBattleInfo;
				descriptionLabel.text = itemConfigPtr.description + "\n" + tempInfo.GetPercentageUpChineseString();
				itemNumLabel.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Deactivates all eighteen button fields. It does not move them, so each keeps the anchor it
	/// last had until ShowBtn reparents it.
	/// </summary>
	private void HideAllBtn()
	{
		jumpToHowToGetItBtn.SetActive(false);
		jumpToRankUpBtn_Equipment.SetActive(false);
		jumpToRankUpBtn_Retinue.SetActive(false);
		insertBtn.SetActive(false);
		jumpToCompoundBtn_EquipmentList.SetActive(false);
		jumpToCompoundBtn_RetinueList.SetActive(false);
		openRetinueDetailBtn.SetActive(false);
		openEquipmentDetailBtn.SetActive(false);
		jumpToRebornBtn.SetActive(false);
		jumpToRetinueLevelUpBtn.SetActive(false);
		jumpToShopPanelBtn.SetActive(false);

		useItemBtn.SetActive(false);
		useAllItemBtn.SetActive(false);

		mysteryStoneUpgradeBtn.SetActive(false);
		mysteryStoneChangeBtn.SetActive(false);
		mysteryStoneTakeDownBtn.SetActive(false);
		mysteryStoneBreakDownBtn.SetActive(false);

		takeOffBtn.SetActive(false);
	}

	/// <summary>
	/// Setting parent this way keeps world position, so localPosition is zeroed afterwards to snap
	/// the button onto the anchor.
	/// </summary>
	private void ShowBtn( GameObject targetBtn1 )
	{
		targetBtn1.SetActive(true);
		targetBtn1.transform.parent = middleRoot;
		targetBtn1.transform.localPosition = Vector3.zero;
	}

	private void ShowBtn( GameObject targetBtn1, GameObject targetBtn2 )
	{
		targetBtn1.SetActive(true);
		targetBtn2.SetActive(true);

		targetBtn1.transform.parent = twoBtnLeftRoot;
		targetBtn1.transform.localPosition = Vector3.zero;

		targetBtn2.transform.parent = twoBtnRightRoot;
		targetBtn2.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// With three buttons the second argument is centred and the first and third take the outer
	/// anchors.
	/// </summary>
	private void ShowBtn( GameObject targetBtn1, GameObject targetBtn2, GameObject targetBtn3 )
	{
		targetBtn1.SetActive(true);
		targetBtn2.SetActive(true);
		targetBtn3.SetActive(true);
		
		targetBtn1.transform.parent = threeBtnLeftRoot;
		targetBtn1.transform.localPosition = Vector3.zero;
		
		targetBtn2.transform.parent = middleRoot;
		targetBtn2.transform.localPosition = Vector3.zero;
		
		targetBtn3.transform.parent = threeBtnRightRoot;
		targetBtn3.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// The owner is told only after the close animation ends, through OnCloseAnimationFinished.
	/// </summary>
	public void OnCloseBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnCloseBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnCloseBtnClickedImpl()
	{
		theTipsPanel.OnTipsDetailInfoPanelCloseBtnClicked();
	}

	public void OnJumpTo_HowToGetIt_BtnClicked()
	{
		// Every handler that sets OnCloseAnimationFinishedImpl works this way. A second click
		// before the animation ends replaces the pending follow-up.
		OnCloseAnimationFinishedImpl = OnJumpTo_HowToGetIt_BtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_HowToGetIt_BtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_HowToGetIt_BtnClicked called");
		// Passes the item cache, which is null after the stone overload; only the item overload
		// shows this button.
		theTipsPanel.OnTipsDetailInfoPanelJumpToHowToGetItBtnClicked( targetGeneralItemCache );
	}

	public void OnJumpTo_EquipmentRankUpBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_EquipmentRankUpBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_EquipmentRankUpBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_EquipmentRankUpBtnClicked called");

		// Each jump closes through the owner, records the tips detail on UIMain's state stack,
		// then fades. The equipment rank-up and insert jumps both fade to LeadingState.
		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToUIState(UIState.LeadingState);
	}

	public void OnJumpTo_RetinueRankUpBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_RetinueRankUpBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_RetinueRankUpBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_RetinueRankUpBtnClicked called");

		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		// Retinue rank-up and retinue level-up both fade to the retinue detail panel with top.
		UIMain.Instance.FadeToRetinueDetailPanelWithTop();
	}

	public void OnJumpTo_InsertBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_InsertBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_InsertBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_InsertBtnClicked called");

		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToUIState(UIState.LeadingState);
	}

	public void OnJumpTo_ComposeBtnClicked_EquipmentList()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_ComposeBtnClicked_EquipmentListImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_ComposeBtnClicked_EquipmentListImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_ComposeBtnClicked_EquipmentList called");

		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
	}

	public void OnJumpTo_ComposeBtnClicked_RetinueList()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_ComposeBtnClicked_RetinueListImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_ComposeBtnClicked_RetinueListImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_ComposeBtnClicked_RetinueList called");
		
		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToUIState(UIState.RetinueListState);
	}

	public void OnJumpTo_RetinueDetailBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_RetinueDetailBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_RetinueDetailBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_RetinueDetailBtnClicked called");
		// Only fragment-like and equipped types lead anywhere; any other item closes the popup and
		// does nothing more.
		if( targetGeneralItemCache.type == (int)ITEM_TYPE.RETINUE_CRACK ||
		    ( targetGeneralItemCache.type == (int)ITEM_TYPE.General && targetGeneralItemCache.ItemID >= 40000 && targetGeneralItemCache.ItemID <= 49999 ) )
		{
			OnCloseBtnClickedImpl();
			// For a fragment-like item, the popup shows a new retinue built from the config that
			// the fragment ID maps to, not an owned one.
			C_Retinue tempRetinue = new C_Retinue( RetinueConfigManger.GetRetinueConfigForTargetCrack( targetGeneralItemCache.ItemID ).ID );
			UIMain.Instance.theRetinueInfoPopUp.ApplyInfo( tempRetinue );
		}
		else if( targetGeneralItemCache.type == (int)ITEM_TYPE.RETINUEON )
		{
			OnCloseBtnClickedImpl();
			C_Retinue tempRetinue = GameData.Instance.playerInfo.GetRetinue( targetGeneralItemCache.ItemID );
			// An equipped retinue is looked up among the player's own and opened in the detail
			// panel.
			UIMain.Instance.FadeToRetinueDetailPanelNoTop(tempRetinue);
		}
	}

	public void OnJumpTo_EquipmentDetailBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_EquipmentDetailBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_EquipmentDetailBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_EquipmentDetailBtnClicked called");
		// Mirrors the retinue detail branch: fragment-like items open a new weapon in the popup,
		// and equipped weapons open the detail panel. Any other type only closes.
		if( targetGeneralItemCache.type == (int)ITEM_TYPE.EQUIPMENT_CRACK ||
		    ( targetGeneralItemCache.type == (int)ITEM_TYPE.General && targetGeneralItemCache.ItemID >= 30000 && targetGeneralItemCache.ItemID <= 39999 ) )
		{
			OnCloseBtnClickedImpl();
			C_Weapon tempEquipment = new C_Weapon( EquipmentConfigManger.GetEquipmentConfigForTargetCrack( targetGeneralItemCache.ItemID ).ID );
			UIMain.Instance.theEquipmentInfoPopUp.ApplyInfo( tempEquipment );
		}
		else if( targetGeneralItemCache.type == (int)ITEM_TYPE.WEAPONON )
		{
			OnCloseBtnClickedImpl();
			C_Weapon tempEquipment = GameData.Instance.playerInfo.GetWeapon( targetGeneralItemCache.ItemID ) ;
			UIMain.Instance.FadeToEquipmentDetailPanel(tempEquipment, true );
		}
	}

	public void OnJumpTo_RebornBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_RebornBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_RebornBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_RebornBtnClicked called");
		// When the function check fails, nothing more happens: no owner call and no fade.
		if( HelperTools.CheckFunctionUnlocked( (int)FUNCTION.BUDDHIST_MOON_DIARY ) == true )
		{
			OnCloseBtnClickedImpl();
			UIMain.Instance.RegisterTipsDetailInTheStateStack();
			UIMain.Instance.FadeToRebornPanel();
		}
	}

	public void OnJumpTo_RetinueLevelUpBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_RetinueLevelUpBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_RetinueLevelUpBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_RetinueLevelUpBtnClicked called");
		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToRetinueDetailPanelWithTop();

	}

	public void OnJumpTo_ShopBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnJumpTo_ShopBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnJumpTo_ShopBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnJumpTo_ShopBtnClicked called");
		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToShopPanel();
	}

	//mystery stone tips
	public void OnMysteryStoneUpgradeBtnClicked()
	{
		// Upgrade keeps the popup open. It shows the wait panel, sends the stone operation, and
		// registers RefreshForMysteryStone to run on server confirm so the level label updates.
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendOperateMysteryStone( targetMysteryStoneInfoCache.id, 1, 0, 0 );
		UIMain.Instance.RegisterGeneralActionForServerConfirm( RefreshForMysteryStone );
	}

	public void OnMysteryStoneChangeBtnClicked()
	{
		// Runs at once with no close animation. It fades to the stone bag and hands the bag the
		// cached weapon and slot.
		OnCloseBtnClickedImpl();
		UIMain.Instance.RegisterTipsDetailInTheStateStack();
		UIMain.Instance.FadeToUIState( UIState.MysteryStoneBagState );
		UIMain.Instance.theMysteryStoneBagPanel.ApplyInfo( targetWeaponCache, targetMysteryStonSlotCache );
	}

	public void OnMysteryStoneTakeDownBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnMysteryStoneTakeDownBtnClickedImpl;
		PlayCloseAnimation();
	}

	/// <summary>
	/// Sends the stone id with the weapon's ItemID and the slot, so targetWeaponCache must be
	/// non-null. On confirm, the equipment detail screen refreshes.
	/// </summary>
	public void OnMysteryStoneTakeDownBtnClickedImpl()
	{
		OnCloseBtnClickedImpl();
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendOperateMysteryStone( targetMysteryStoneInfoCache.id, 5, targetWeaponCache.ItemID, targetMysteryStonSlotCache );
		UIMain.Instance.RegisterGeneralActionForServerConfirm( UIMain.Instance.theEquipmentDetailPanel.RefreshScreen );
	}

	public void OnMysteryStoneBreakDownBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnMysteryStoneBreakDownBtnClickedImpl;
		PlayCloseAnimation();
	}

	private void OnMysteryStoneBreakDownBtnClickedImpl()
	{
		OnCloseBtnClickedImpl();
		GameMain.instance.EnterWaitServerPanel();
		// Break-down sends -1 for weapon and slot, and refreshes the bag on confirm.
		NetSender.instance.SendOperateMysteryStone( targetMysteryStoneInfoCache.id, 2, -1, -1 );
		UIMain.Instance.RegisterGeneralActionForServerConfirm( UIMain.Instance.theMysteryStoneBagPanel.Refresh );
	}

	public void OnTakeOffBtnClicked()
	{
		OnCloseAnimationFinishedImpl = OnTakeOffBtnClickedImpl;
		PlayCloseAnimation();
	}

	/// <summary>
	/// The request depends on the item type. Both use the retinue currently held by
	/// theRetinueDetailPanel, not anything cached here.
	/// </summary>
	private void OnTakeOffBtnClickedImpl()
	{
		OnCloseBtnClickedImpl();
		GameMain.instance.EnterWaitServerPanel();
		if( targetGeneralItemCache.type == (int)ITEM_TYPE.RETINUEON )
		{
			NetSender.instance.Send_RetinueMyRetinueOff( UIMain.Instance.theRetinueDetailPanel.OperatingRetinueCache.ItemID );
		}
		else if( targetGeneralItemCache.type == (int)ITEM_TYPE.WEAPONON )
		{
			NetSender.instance.Send_RetinueMyweaponOff( UIMain.Instance.theRetinueDetailPanel.OperatingRetinueCache.ItemID );
		}
	}

	public void OnUseItemBtnClicked()
	{
		// With exactly one owned, using it leaves none, so the popup closes before sending.
		// Otherwise it sends one use at once and stays open; with 3 owned, one is used and the
		// popup remains.
		if( itemNumCache == GameMath.GAME_MATH_DOUBLE_1_POINT_0 )
		{
			OnCloseAnimationFinishedImpl = OnUseItemAndClose;
			PlayCloseAnimation();
		}
		else
		{
			OnUseItemBtnClickedImpl();
		}
	}

	public void OnUseAllItemBtnClicked()
	{
		// Use-all always closes first.
		OnCloseAnimationFinishedImpl = OnUseAllItemAndClose;
		PlayCloseAnimation();
	}

	public void OnUseItemBtnClickedImpl()
	{
		Debug.Log("TipsPanelDetialInfoPanel OnUseItemBtnClicked called");
		GameMain.instance.EnterWaitServerPanel();
		// Clears the stamina popup's success callback and sets the package panel's skip flag
		// before sending a single use.
		UIMain.Instance.theQuickBuyStaminaPopUpPanel.OnBuyStaminaOrUsePotionSuccessAction = null;
		UIMain.Instance.thePackagePanel.skipNextApplyInfoFromUseItem = true;
		NetSender.instance.SEND_ITEM_USE( targetGeneralItemCache.ItemID, 1, -1);
	}

	public void OnUseItemAndClose()
	{
		OnCloseBtnClickedImpl();
		GameMain.instance.EnterWaitServerPanel();
		UIMain.Instance.theQuickBuyStaminaPopUpPanel.OnBuyStaminaOrUsePotionSuccessAction = null;
		NetSender.instance.SEND_ITEM_USE( targetGeneralItemCache.ItemID, 1, -1);
	}

	public void OnUseAllItemAndClose()
	{
		OnCloseBtnClickedImpl();
		GameMain.instance.EnterWaitServerPanel();
		UIMain.Instance.theQuickBuyStaminaPopUpPanel.OnBuyStaminaOrUsePotionSuccessAction = null;
		// The count sent is the Num of the C_Item given to ApplyInfo, cast to int, not
		// itemNumCache.
		NetSender.instance.SEND_ITEM_USE( targetGeneralItemCache.ItemID, (int)targetGeneralItemCache.Num, -1 );
	}

	/// <summary>
	/// Stone-mode caches set by the stone ApplyInfo. The item overload nulls the first two and
	/// leaves the slot unchanged.
	/// </summary>
	private C_MysteryStoneInfo targetMysteryStoneInfoCache;
	private C_Weapon targetWeaponCache;
	private int targetMysteryStonSlotCache;


	/// <summary>
	/// Base behaviour runs first, then the pending follow-up once. Clearing it afterwards keeps a
	/// later close from repeating it.
	/// </summary>
	public override void OnCloseAnimationFinished ()
	{
		base.OnCloseAnimationFinished ();
		if( OnCloseAnimationFinishedImpl != null )
		{
			OnCloseAnimationFinishedImpl();
			OnCloseAnimationFinishedImpl = null;
		}
	}

	/// <summary>
	/// Action to run after the close animation; null means a close with no follow-up.
	/// </summary>
	private System.Action OnCloseAnimationFinishedImpl;
}
