/*
 * Builds the equipment list for one type, or for every type when the type is 0. ApplyInfo gathers
 * owned equipment from the equipped, retinue and unequipped lists, keeping one piece per crack ID
 * in that priority. It then adds crack items not yet owned as equipment and passes the list to
 * theEquipmentPropRoot, filtered by rank when it serves the enchant or alchemy panel. The cached
 * mode flags decide whether OnSinglePropClicked sends an equip request, opens the detail panel, or
 * hands the weapon back to the enchant or alchemy panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentListPanel : MonoBehaviour {
	
	public EquipmentListPanelEquipmentTypeSelectRootKai theTypeSelectRootKai;
	
	public GameObject singleEquipmentPropTemplate;
	public GameObject singleEquipmentPropNotGotTemplate;
	public GameObject singleEquipmentPropGeneralVersion;
	
	public EquipmentListPanelSingleEquipmentPropRoot theEquipmentPropRoot;
	public UIScrollView theScrollView;
	
	public GameObject singleEquipmentPropRoot;
	
	public GameObject equipmentShiningBtn;
	
	public EquipmentListPanelShinPopUp theEquipmentShinPopUp;
	
	
	
	/// <summary>
	/// When true, clicking an entry asks the server to equip that weapon instead of opening any
	/// panel.
	/// </summary>
	public bool isForChangingEquipment;
	
	
	/// <summary>
	/// Last type shown; Refresh rebuilds with it, and the one-argument ApplyInfo sets it to 0 on
	/// its first call only.
	/// </summary>
	private int recentShowingWeaponType;
	
	
	/// <summary>
	/// A crack item with the count needed for its equipment and the count held; used to sort
	/// crack-only entries.
	/// </summary>
	private class CrackStruct{
		public int crackID;
		public int needCrackNum;
		public double crackNum;
		
		public CrackStruct(int inputCrackID,int inputNeedCrackNum,double inputCracKNum){
			crackID=inputCrackID;
			needCrackNum=inputNeedCrackNum;
			crackNum=inputCracKNum;
		}
	}
	
	/// <summary>
	/// Set by each ApplyInfo; OnSinglePropClicked reads both to decide where a clicked weapon goes.
	/// </summary>
	public bool forEnchantPanelCache=false;
	
	public bool forAlchemyPanelCache=false;
	
	/// <summary>
	/// Goes through the full overload with both modes off, so it also clears any cached enchant or
	/// alchemy mode.
	/// </summary>
	public void ApplyInfo(C_PlayerInfo targetPlayerInfo,int weaponType){
		ApplyInfo(targetPlayerInfo,weaponType,false,false);
	}
	public void ApplyInfo(C_PlayerInfo targetPlayerInfo,int weaponType,bool forEnchantPanel,bool forAlchemyPanel){

		if(equipmentShiningBtn!=null){
			equipmentShiningBtn.SetActive(FunctionVersionManager.Instance.HuiYinAvailable());
		}
		
		// A null player falls back to the game's player info.
		if(targetPlayerInfo==null){
			targetPlayerInfo=GameData.Instance.playerInfo;
		}
		
		recentShowingWeaponType=weaponType;
		
		forEnchantPanelCache=forEnchantPanel;
		
		forAlchemyPanelCache=forAlchemyPanel;
		
		List<CrackStruct> canBeReinuedByItemList=new List<CrackStruct>();
		
		List<C_Weapon> allEquippedList=new List<C_Weapon>();
		List<C_Weapon> allReinuedList=new List<C_Weapon>();
		List<C_Weapon> allNotEquippedList=new List<C_Weapon>();
		
		
		List<C_Weapon> allSorteEquipmentdList=new List<C_Weapon>();
		
		
		List<int> exsitCrackIDList=new List<int>();
		
		List<CrackStruct> locked=new List<CrackStruct>();
		
		
		// Equipped pieces are scanned first, so when pieces share a crack ID the equipped one is
		// kept and retinue or unequipped ones with that ID are skipped.
		for(int i=0;i<targetPlayerInfo.equippedWeaponList.Count;i++){
			if(targetPlayerInfo.equippedWeaponList[i].equipmentType==weaponType||weaponType==0){
				
				EquipmentConfigManger.EquipmentConfig config=EquipmentConfigManger.GetEquipmentConfig(targetPlayerInfo.equippedWeaponList[i].ItemID);
				
				if(!exsitCrackIDList.Contains(config.crackID)){
					exsitCrackIDList.Add(config.crackID);
					allEquippedList.Add(targetPlayerInfo.equippedWeaponList[i]);
				}
			}
		}
		
		// Retinue weapons are always read from the game's player info, not from targetPlayerInfo.
		var retinueList=GameData.Instance.playerInfo.GetAllWeaponOnRetinue();
		
		for(int i=0;i<retinueList.Count;i++){
			if(retinueList[i].equipmentType==weaponType||weaponType==0){
				
				EquipmentConfigManger.EquipmentConfig config=EquipmentConfigManger.GetEquipmentConfig(retinueList[i].ItemID);
				
				if(!exsitCrackIDList.Contains(config.crackID)){
					exsitCrackIDList.Add(config.crackID);
					allReinuedList.Add(retinueList[i]);
				}
			}
		}
		
		for(int i=0;i<targetPlayerInfo.notEquipppedWeaponList.Count;i++){
			if(targetPlayerInfo.notEquipppedWeaponList[i].equipmentType==weaponType||weaponType==0){
				
				EquipmentConfigManger.EquipmentConfig config=EquipmentConfigManger.GetEquipmentConfig(targetPlayerInfo.notEquipppedWeaponList[i].ItemID);
				
				if(!exsitCrackIDList.Contains(config.crackID)){
					exsitCrackIDList.Add(config.crackID);
					allNotEquippedList.Add(targetPlayerInfo.notEquipppedWeaponList[i]);
				}
			}
		}
		
		// Each group is sorted on its own and appended in turn, so equipped pieces come before
		// retinue and retinue before unequipped, whatever their rarity.
		allEquippedList.Sort(CompareCEquipmentByRarity);
		allSorteEquipmentdList.AddRange(allEquippedList);
		
		allReinuedList.Sort(CompareCEquipmentByRarity);
		allSorteEquipmentdList.AddRange(allReinuedList);
		
		allNotEquippedList.Sort(CompareCEquipmentByRarity);
		allSorteEquipmentdList.AddRange(allNotEquippedList);
		
		
		
		// Only item configs of itemType 1 are treated as crack items; those whose ID is already in
		// the crack ID list built above are skipped.
		for(int i=0;i<ItemConfigManager.itemConfigList.Count;i++){
			if(ItemConfigManager.itemConfigList[i].itemType==1){
				
				EquipmentConfigManger.EquipmentConfig config=EquipmentConfigManger.GetEquipmentConfigForTargetCrack(ItemConfigManager.itemConfigList[i].ID);
				
				if(config.itemType==weaponType||weaponType==0){
					
					bool alreadyExists=false;
					
					for(var j=0;j<exsitCrackIDList.Count;j++){
						if(ItemConfigManager.itemConfigList[i].ID==exsitCrackIDList[j]){
							alreadyExists=true;
						}
					}
					
					if(!alreadyExists){
						
						int need=config.needCrackNum;
						
						double haveNum=GameData.Instance.playerInfo.GetItemNum(ItemConfigManager.itemConfigList[i].ID);
						
						// With enough cracks held the entry joins the front group, otherwise the
						// locked group: need 30 with 45 held goes to the front, with 12 held to
						// locked.
						if(haveNum>=need){
							canBeReinuedByItemList.Add(new CrackStruct(ItemConfigManager.itemConfigList[i].ID,need,haveNum));
						}else{
							
							// A crack with zero held is left out entirely unless the handbook bit
							// at the config's realID is set.
							if(haveNum==0 && !GameData.Instance.playerInfo.Handbook.BitArray1.Get(config.realID)){//no this one and not before
								continue;
							}
							
							locked.Add(new CrackStruct(ItemConfigManager.itemConfigList[i].ID,need,haveNum));
						}
						
						
					}
					
					
				}
				
			}
		}
		
		// Both crack groups list the larger held count first, then the lower crack ID.
		canBeReinuedByItemList.Sort(CompareCrackStructByNum);
		locked.Sort(CompareCrackStructByNum);
		
		
		// Final order: crack entries with enough held, then owned equipment, then locked crack
		// entries.
		List<EquipmentListPanelItemPropData> dataList=new List<EquipmentListPanelItemPropData>();
		
		for(int i=0;i<canBeReinuedByItemList.Count;i++){
			EquipmentListPanelItemPropData newData=new EquipmentListPanelItemPropData(canBeReinuedByItemList[i].crackID);
			
			
			dataList.Add(newData);
		}
		
		for(int i=0;i<allSorteEquipmentdList.Count;i++){
			EquipmentListPanelItemPropData newData=new EquipmentListPanelItemPropData(allSorteEquipmentdList[i]);
			
			
			dataList.Add(newData);
		}
		
		for(int i=0;i<locked.Count;i++){
			EquipmentListPanelItemPropData newData=new EquipmentListPanelItemPropData(locked[i].crackID);
			
			
			dataList.Add(newData);
		}
		
		if(!forEnchantPanelCache&&!forAlchemyPanelCache){
			theEquipmentPropRoot.ApplyInfo(dataList);
		}else if(forEnchantPanelCache){
			
			var reallyForEnchantPanel=new List<EquipmentListPanelItemPropData>();
			
			// Keeps only entries carrying a weapon ranked at least the requirement for enchant
			// slot 1, so crack-only entries drop out.
			for(int i=0;i<dataList.Count;i++){
				
				if(dataList[i].targetWeapon!=null){
					if(dataList[i].targetWeapon.rank>=HelperTools.GetRankNeededForTargetEnchantSlot(1)){
						reallyForEnchantPanel.Add(dataList[i]);
					}
				}
				
			}
			
			theEquipmentPropRoot.ApplyInfo(reallyForEnchantPanel);
		}else if(forAlchemyPanelCache){
			
			var reallyForAlchemyPanel=new List<EquipmentListPanelItemPropData>();
			
			for(int i=0;i<dataList.Count;i++){
				
				if(dataList[i].targetWeapon!=null){
					// Keeps weapons of rank 22 or more, the same bound OnSinglePropClicked checks.
					if(dataList[i].targetWeapon.rank>=22){
						reallyForAlchemyPanel.Add(dataList[i]);
					}
				}
				
			}
			
			theEquipmentPropRoot.ApplyInfo(reallyForAlchemyPanel);
		}
		
	}
	
	
	
	/// <summary>
	/// Higher startRaise sorts first, then lower config ID. For example, startRaise 5 against 3
	/// returns -1, putting the 5 first; with equal startRaise, ID 10 sorts before 12.
	/// </summary>
	public static int CompareCEquipmentByRarity(C_Weapon a,C_Weapon b){
		
		EquipmentConfigManger.EquipmentConfig aConfig=EquipmentConfigManger.GetEquipmentConfig(a.ItemID);
		EquipmentConfigManger.EquipmentConfig bConfig=EquipmentConfigManger.GetEquipmentConfig(b.ItemID);
		
		if(aConfig.startRaise<bConfig.startRaise){
			return 1;
		}else if(aConfig.startRaise>bConfig.startRaise){
			return -1;
		}
		if(aConfig.ID<bConfig.ID){
			return -1;
		}else if(aConfig.ID>bConfig.ID){
			return 1;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Larger held count first, ties broken by lower crack ID; 45 held sorts before 12 held.
	/// </summary>
	private static int CompareCrackStructByNum(CrackStruct a,CrackStruct b){
		
		if(a.crackNum<b.crackNum){
			return 1;
		}else if(a.crackNum>b.crackNum){
			return -1;
		}
		if(a.crackID<b.crackID){
			return -1;
		}else if(a.crackID>b.crackID){
			return 1;
		}
		
		return 0;
	}
	
	private bool hasInit=false;
	
	/// <summary>
	/// Resets the shown type to 0 only on the first call, then always calls Init on the type
	/// selector; this overload builds no list itself.
	/// </summary>
	public void ApplyInfo(C_PlayerInfo targetPlayerInfo){
		
		if(!hasInit){
			hasInit=true;
			
			recentShowingWeaponType=0;
			
		}
		
		theTypeSelectRootKai.Init();

	}
	
	public void OnReturnBtnClicked(){
		
		UIMain.Instance.ReturnToLastUIState();
	}
	
	public void OnEquipmentShinBtnClicked(){
		
		// When CheckFunctionUnlocked(57) is false the click does nothing.
		if(HelperTools.CheckFunctionUnlocked(57)){
			theEquipmentShinPopUp.PopUp();
		}
	}
	
	public void OnSinglePropClicked(C_Weapon targetWeapon){
		
		// Equip mode takes precedence over the cached panel modes; the wait panel is shown before
		// the request is sent.
		if(isForChangingEquipment){
			
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_WEAPON_EQUIP(targetWeapon.ItemID);
			
		}else{
			if(!forEnchantPanelCache&&!forAlchemyPanelCache){
				UIMain.Instance.FadeToEquipmentDetailPanel(targetWeapon,true);
			}else if(forEnchantPanelCache){
				// The list is left first, then the enchant panel receives the weapon with slot 1
				// selected.
				UIMain.Instance.ReturnToLastUIState();
				UIMain.Instance.theEnchantPanel.ApplyInfo(targetWeapon);
				UIMain.Instance.theEnchantPanel.SelectSlot(1);
			}else if(forAlchemyPanelCache){
				// Weapons below rank 22 get a self-disappearing message instead of being handed to
				// the alchemy panel.
				if(targetWeapon.rank>=22){
					UIMain.Instance.ReturnToLastUIState();
					UIMain.Instance.theAlchemyPanel.ApplyEquipmentInfo(targetWeapon);
				}else{
					UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.进阶到红色才能炼金));
				}
			}
		}
		
	}
	
	/// <summary>
	/// Rebuilds with the last type, with enchant and alchemy modes off.
	/// </summary>
	public void Refresh(){
		ApplyInfo(GameData.Instance.playerInfo,recentShowingWeaponType);
	}
	
	public Transform GetTransformForEquipmentID(int inputEquipmentID){
		return theEquipmentPropRoot.GetTransformForEquipmentID(inputEquipmentID);
	}
	
	public Transform GetTransformForEquipmentCrackID(int inputEquipmentCrackID){
		return theEquipmentPropRoot.GetTransformForEquipmentCrackID(inputEquipmentCrackID);
	}
}
