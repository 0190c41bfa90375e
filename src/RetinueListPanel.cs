/*
 * Builds a scrollable list of owned-retinue rows and crack rows, and rebuilds it when the data,
 * the filter tab or a compose result changes. Each of the three ApplyInfo entry points picks a
 * mode by setting the two slot caches. ApplyInfoImple then destroys the old rows, clones the
 * template for each new row and places each clone by hand at a running Y offset. Rows call back
 * into OnRetinuePropClicked or OnRetinuePropClickedForRetinueCompose, which act on the mode: open
 * details, swap a battle-simulation slot or send a server request. retinueListCache keeps the last
 * input list so tab switches can rebuild without new data.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RetinueListPanel : MonoBehaviour {

	public GameObject inputBreaker;
	public UIScrollView theScrollView;
	public Transform itemPropParent;
	public UIGrid theUIGrid;
	public GameObject itemPropTemplate;

	public GameObject retinueShiningBtn;

	public RetinueListPanelShinPopUp theRetinueShinePopUp;
	
	/// <summary>
	/// Pairs a crack item ID with the player's count of it. The count is read once at construction
	/// and truncated to int, and it drives the descending sort of crack rows.
	/// </summary>
	private class CrackStruct{
		public int crackID;
		public int crackNum;
		
		public CrackStruct(int inputID){
			crackID = inputID;
			crackNum = (int)GameData.Instance.playerInfo.GetItemNum(inputID);
		}
	}
	
	
	private int _recentSelectingTabIndex;
	public int RecentSelectingTabIndex{
		get{
			return _recentSelectingTabIndex;
		}
		set{
			_recentSelectingTabIndex = value;
		}
	}

	public GameObject[] selectMarks;
	
	/// <summary>
	/// Filter type of the last build, where 0 lets every heroType through. It is kept between opens
	/// so that the browse-mode ApplyInfo restores the last tab.
	/// </summary>
	private int recentFilterCache = 0;
	
	/// <summary>
	/// A value of -1 means the slot mode is off. Each ApplyInfo variant sets at most one of these
	/// two to a real slot, and both at -1 means browse mode.
	/// </summary>
	private int targetRetinueSlotNumCache = 0;
	private int targetFormationRetinueSlotNumCache = 0;
	
	private List<C_Retinue> retinueListCache = new List<C_Retinue>();

	
	/// <summary>
	/// Formation-change mode: picking a row chooses a retinue for a battle-simulation slot. It
	/// always starts on tab 0 with the scroll reset and turns inputBreaker on.
	/// </summary>
	public void ApplyInfoForChangingFormation(List<C_Retinue> inputRetinueList, int targetFormationRetinueSlotNum){

		inputBreaker.SetActive(true);

		ForceInitTabBtn();
		retinueListCache.Clear();
		
		retinueListCache.AddRange(inputRetinueList);
		
		targetRetinueSlotNumCache = -1;
		targetFormationRetinueSlotNumCache = targetFormationRetinueSlotNum;
		
		ApplyInfoImple(inputRetinueList, 0, false);
	}
	
	/// <summary>
	/// Slot mode: picking a row sends a request to put the retinue into battle slot
	/// targetRetinueSlotNum. It also starts on tab 0 with the scroll reset.
	/// </summary>
	public void ApplyInfo(List<C_Retinue> inputRetinueList, int targetRetinueSlotNum){

		inputBreaker.SetActive(true);

		ForceInitTabBtn();
		retinueListCache.Clear();
		
		retinueListCache.AddRange(inputRetinueList);
		
		targetRetinueSlotNumCache = targetRetinueSlotNum;
		targetFormationRetinueSlotNumCache = -1;
		
		ApplyInfoImple(inputRetinueList, 0, false);
	}




	/// <summary>
	/// Browse mode: inputBreaker is off, the tab marks are set only on the first call, and the last
	/// filter is reused, so reopening the panel keeps the previous tab.
	/// </summary>
	public void ApplyInfo(List<C_Retinue> inputRetinueList){

		inputBreaker.SetActive(false);

		InitTabBtn();
		retinueListCache.Clear();

		retinueListCache.AddRange(inputRetinueList);
		
		targetRetinueSlotNumCache = -1;
		targetFormationRetinueSlotNumCache = -1;
		
		ApplyInfoImple(inputRetinueList, recentFilterCache, false);
	}





	/// <summary>
	/// InitTabBtn selects tab 0 only once per panel lifetime. ForceInitTabBtn does so on every call
	/// and also resets the scroll position.
	/// </summary>
	private bool everInit = false;
	private void InitTabBtn(){
		if(everInit == false){
			everInit = true;
			for(int i = 0; i < selectMarks.Length; ++i){
				selectMarks[i].SetActive(i == 0);
			}
		}
	}

	private void ForceInitTabBtn(){
		for(int i = 0; i < selectMarks.Length; ++i){
			selectMarks[i].SetActive(i == 0);
		}
		theScrollView.ResetPosition();
	}
	
	
	/// <summary>
	/// Rebuilds every row in this screen order: crack rows with enough pieces to compose, then
	/// owned retinues, then crack rows still short, with the first short row carrying the title.
	/// filterType is compared with RetinueConfig.heroType, and 0 lets all through. A null list
	/// means retinueListCache is reused.
	/// </summary>
	public void ApplyInfoImple(List<C_Retinue> inputRetinueList, int filterType, bool resetScrollView){
		
		if(retinueShiningBtn != null){
			retinueShiningBtn.SetActive(FunctionVersionManager.Instance.HuiYinAvailable());
		}

		List<C_Retinue> tmpRetinueList = new List<C_Retinue>();
		if(inputRetinueList == null){
			tmpRetinueList.AddRange(retinueListCache);
		}else{
			tmpRetinueList.AddRange(inputRetinueList);
		}

		GameData.Instance.playerInfo.PreProccessRetinueList();

		recentFilterCache = filterType;
		
		Clear();

		// The template is active while it is cloned so that the clones start active. It is hidden
		// again at the end.
		itemPropTemplate.SetActive(true);
		
		// Crack IDs of owned retinues that pass the filter. These cracks get no crack row.
		List<int> includesRetinueCrackIDList = new List<int>();
		// Crack IDs already handled, so a crack listed twice in the item config is processed only
		// once.
		List<int> excludesRetinueCrackIDList = new List<int>();
		
		List<CrackStruct> enoghCrackList = new List<CrackStruct>();
		List<CrackStruct> notEnoghCrackList = new List<CrackStruct>();
		
		// Sorts in place by formation or special status, then startRaise, then ID; see
		// CompareRetinueByRarity.
		tmpRetinueList.Sort(CompareRetinueByRarity);
		
		for(int i = 0; i < tmpRetinueList.Count; ++i){
			RetinueConfigManger.RetinueConfig tmpConfig = RetinueConfigManger.GetRetinueConfig(tmpRetinueList[i].ItemID);
			if(tmpConfig.heroType == filterType || filterType == 0){
				includesRetinueCrackIDList.Add(tmpConfig.relatedCrackNumID);
			}
		}
		
		for(int i = 0; i < ItemConfigManager.itemConfigList.Count; ++i){
			if(ItemConfigManager.itemConfigList[i].itemType == (int)ItemManager.ItemType.RetinueCrack && 
			   !excludesRetinueCrackIDList.Contains(ItemConfigManager.itemConfigList[i].ID) && 
			   !includesRetinueCrackIDList.Contains(ItemConfigManager.itemConfigList[i].ID)){
				excludesRetinueCrackIDList.Add(ItemConfigManager.itemConfigList[i].ID);
				int crackID = ItemConfigManager.itemConfigList[i].ID;
										
				RetinueConfigManger.RetinueConfig tmpConfig = RetinueConfigManger.GetRetinueConfigForTargetCrack(crackID);
				int request = tmpConfig.needCrackNum;
				double haveNum = GameData.Instance.playerInfo.GetItemNum(crackID);
				
				
				
				// A crack with zero pieces whose retinue's handbook bit is false is left out
				// entirely. Any other crack that is short goes to the second list.
				if(haveNum >= request){
					enoghCrackList.Add(new CrackStruct(crackID));
				}else{
					if(haveNum == 0 && GameData.Instance.playerInfo.Handbook.BitArray2.Get(tmpConfig.realID) == false){
						Debug.LogFormat("retinue {0} not in the handbook!", tmpConfig.realID);
						continue;
					}else{
						notEnoghCrackList.Add(new CrackStruct(crackID));
					}
				}
			}
		}
		
		
						
		// Both lists put the most pieces first and break ties by ascending crack ID.
		enoghCrackList.Sort(CompareCrackStructByNum);
						
		notEnoghCrackList.Sort(CompareCrackStructByNum);
		
		// Running Y position; each row moves it down by one grid cell height. With cellHeight 120,
		// rows land at 0, -120, -240 and so on.
		int posFactor = 0;
		
		
		
		for(int i = 0; i < enoghCrackList.Count; ++i){
			
		
			RetinueConfigManger.RetinueConfig tmpConfig = RetinueConfigManger.GetRetinueConfigForTargetCrack(enoghCrackList[i].crackID);
			// The crack lists are built without the filter, so the filter is applied here for each
			// row.
			if(tmpConfig.heroType == filterType || filterType == 0){
			
				
				
				GameObject newGO = Instantiate(itemPropTemplate) as GameObject;
				newGO.transform.parent = itemPropParent.transform;
				newGO.transform.localPosition = new Vector3(0,0,0);
				newGO.transform.localScale = new Vector3(1,1,1);
				newGO.transform.localRotation = Quaternion.identity;
				newGO.name = itemPropTemplate.name + i.ToString();
				
				RetinueListRetinueProp newProp = newGO.GetComponent<RetinueListRetinueProp>();

				newProp.notHaveTitleGO.SetActive(false);
				
				newGO.transform.localPosition = new Vector3(0, posFactor, 0);
				posFactor -= (int)theUIGrid.cellHeight;
				
				
				
				newProp.ApplyInfo(enoghCrackList[i].crackID);

				recentRetinuePropList.Add(newProp);
			}		
		}
		
		
		
		for(int i = 0; i < tmpRetinueList.Count; ++i){
			
			RetinueConfigManger.RetinueConfig tmpConfig = RetinueConfigManger.GetRetinueConfig(tmpRetinueList[i].ItemID);
			if(tmpConfig.heroType == filterType || filterType == 0){
			
				GameObject newGO = Instantiate(itemPropTemplate) as GameObject;
				newGO.transform.parent = itemPropParent.transform;
				newGO.transform.localPosition = new Vector3(0,0,0);
				newGO.transform.localScale = new Vector3(1,1,1);
				newGO.transform.localRotation = Quaternion.identity;
				newGO.name = itemPropTemplate.name + "RetinueVersion" + i.ToString();
				
				RetinueListRetinueProp newProp = newGO.GetComponent<RetinueListRetinueProp>();
				
				newProp.ApplyInfo(tmpRetinueList[i]);
				
				newGO.transform.localPosition = new Vector3(0, posFactor, 0);
				posFactor -= (int)theUIGrid.cellHeight;

				newProp.notHaveTitleGO.SetActive(false);

				recentRetinuePropList.Add(newProp);
			}		
		}
		
		int titleCount = 0;
		
		
		for(int i = 0; i < notEnoghCrackList.Count; ++i){
			
			RetinueConfigManger.RetinueConfig tmpConfig = RetinueConfigManger.GetRetinueConfigForTargetCrack(notEnoghCrackList[i].crackID);
			if(tmpConfig.heroType == filterType || filterType == 0){
			
				GameObject newGO = Instantiate(itemPropTemplate) as GameObject;
				newGO.transform.parent = itemPropParent.transform;
				newGO.transform.localPosition = new Vector3(0,0,0);
				newGO.transform.localScale = new Vector3(1,1,1);
				newGO.transform.localRotation = Quaternion.identity;
				newGO.name = itemPropTemplate.name + i.ToString();
				
				RetinueListRetinueProp newProp = newGO.GetComponent<RetinueListRetinueProp>();
				
				
				// Only the first short-crack row shows the title, and 100 extra units are skipped
				// above it. Example: after three rows at cellHeight 120, posFactor is -360, so the
				// title row lands at -460 and the next row at -580.
				if(titleCount == 0){
					newProp.notHaveTitleGO.SetActive(true);
					posFactor -= 100;
				}else{
					newProp.notHaveTitleGO.SetActive(false);
				}
				
				
				newGO.transform.localPosition = new Vector3(0, posFactor, 0);
				posFactor -= (int)theUIGrid.cellHeight;
				++titleCount;
				
				
				newProp.ApplyInfo(notEnoghCrackList[i].crackID);
				recentRetinuePropList.Add(newProp);
			}
		}
		
		

		
		itemPropTemplate.SetActive(false);
		// Asks the grid to reposition its children. When resetScrollView is true, the scroll is
		// also reset through onReposition.
		theUIGrid.repositionNow = true;
		
		if(resetScrollView){
			theUIGrid.onReposition = ResetScrollView;
		}

	}
	
	
	void RestrictWithinBounds(){
		theScrollView.RestrictWithinBounds(false);
	}
	
	


	
	void ResetScrollView(){
		theScrollView.ResetPosition();
	}
	
	
	/// <summary>
	/// Sort order for owned retinues. A retinue in a formation ranks 2, one that is special in
	/// another retinue ranks 1 (this overrides 2), and any other ranks 0; higher rank comes first.
	/// Ties go to the higher startRaise, then the lower config ID. Example: a in a formation (2)
	/// against a special b (1) returns -1, so a comes first.
	/// </summary>
	public static int CompareRetinueByRarity(C_Retinue a, C_Retinue b){
		
		int posA = 0;
		if(a.relatedFormationID >= 0){
			posA = 2;
		}
		if(a.isSpecialRetinueInOtherRetinue){
			posA = 1;
		}
		
		int posB = 0;
		if(b.relatedFormationID >= 0){
			posB = 2;
		}
		if(b.isSpecialRetinueInOtherRetinue){
			posB = 1;
		}
		
		if(posA < posB){
			return 1;
		}
		
		if(posA > posB){
			return -1;
		}
		
		RetinueConfigManger.RetinueConfig configA = RetinueConfigManger.GetRetinueConfig(a.ItemID);
		RetinueConfigManger.RetinueConfig configB = RetinueConfigManger.GetRetinueConfig(b.ItemID);
		
		if(configA.startRaise < configB.startRaise){
			return 1;
		}
		if(configA.startRaise > configB.startRaise){
			return -1;
		}
		if(configA.ID < configB.ID){
			return -1;
		}
		if(configA.ID > configB.ID){
			return 1;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Sorts by descending crackNum, then ascending crackID. It returns 0 only for equal pairs.
	/// </summary>
	private static int CompareCrackStructByNum(CrackStruct a, CrackStruct b){
		if(a.crackNum < b.crackNum){
			return 1;
		}
		if(a.crackNum > b.crackNum){
			return -1;
		}
		if(a.crackID < b.crackID){
			return -1;
		}
		if(a.crackID > b.crackID){
			return 1;
		}
		return 0;
	}
	
	
	
	/// <summary>
	/// Rows built by the last ApplyInfoImple, in screen order. The scroll helpers use these indices
	/// as row positions.
	/// </summary>
	private List<RetinueListRetinueProp> recentRetinuePropList = new List<RetinueListRetinueProp>();

	
	/// <summary>
	/// Destroys every row made by the last build. The template is not in this list, so it survives.
	/// </summary>
	void Clear(){
		for(int i = 0; i < recentRetinuePropList.Count; ++i){
			Destroy(recentRetinuePropList[i].gameObject);
		}
		recentRetinuePropList.Clear();
	}
	
	
	
	
	
	/// <summary>
	/// All three branches return to the previous UI state. Slot mode also makes the retinue detail
	/// panel reapply its last enter type.
	/// </summary>
	public void OnReturnBtnClicked(){
		
		if(targetRetinueSlotNumCache >= 0){
				UIMain.Instance.ReturnToLastUIState();
				UIMain.Instance.theRetinueDetailPanel.ApplyLastEnterType();
		}else if(targetFormationRetinueSlotNumCache >= 0){
			UIMain.Instance.ReturnToLastUIState();
		}else{
			UIMain.Instance.ReturnToLastUIState();
		}
		
	}
	
	
	
	
	
	
	public void OnRetinueShineBtnClicked(){
    if(HelperTools.CheckFunctionUnlocked((int)FUCTION_KEY_TO_FUTURE.RETINUE_HUI_YIN) == false){
      return;
    }
		theRetinueShinePopUp.PopUp();
	}
	
	
	
	
	
	
	public void OnTabBtn1Clicked(){
		OnTabBtnClicked(0);
	}
	
	public void OnTabBtn2Clicked(){
		OnTabBtnClicked(1);
	}
	
	public void OnTabBtn3Clicked(){
		OnTabBtnClicked(2);
	}
	
	public void OnTabBtn4Clicked(){
		OnTabBtnClicked(3);
	}
	
	
	/// <summary>
	/// Rebuilds from the cached list only when the tab changes. The tab index is used directly as
	/// the filter type, so the first tab (index 0) shows all.
	/// </summary>
	public void OnTabBtnClicked(int tabBtnIndex){
		if(recentFilterCache != tabBtnIndex){
			
			for(int i = 0; i < selectMarks.Length; ++i){
				selectMarks[i].SetActive(i == tabBtnIndex);
			}
			
			ApplyInfoImple(retinueListCache, tabBtnIndex, true);
		}
	}
	
	
	/// <summary>
	/// Acts on the mode set by ApplyInfo. Browse mode opens the detail panel. Formation mode, which
	/// is checked before slot mode, returns and swaps the slot's retinue. Slot mode shows the wait
	/// panel and sends the request.
	/// </summary>
	public void OnRetinuePropClicked(C_Retinue relatedRetinue){
		if(targetRetinueSlotNumCache < 0 && targetFormationRetinueSlotNumCache < 0){
				UIMain.Instance.FadeToRetinueDetailPanelNoTop(relatedRetinue);
			}else if(targetFormationRetinueSlotNumCache >= 0){
				UIMain.Instance.ReturnToLastUIState();
				UIMain.Instance.theBattleSimulationPanel.ChangeRetinue(targetFormationRetinueSlotNumCache, relatedRetinue.ItemID);
			}else if(targetRetinueSlotNumCache >= 0){
				Debug.LogError("Send_RetinueInBattle formationID = " + targetRetinueSlotNumCache + " retinueID = " + relatedRetinue.ItemID);
				GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.Send_RetinueInBattle(targetRetinueSlotNumCache, relatedRetinue.ItemID);
			}
	}
	
	
	private int targetRetinueIDCache = 0;
	
	/// <summary>
	/// Keeps the target ID for the confirmation callback. The compose request is sent only if the
	/// player confirms the message box.
	/// </summary>
	public void OnRetinuePropClickedForRetinueCompose(int crackID, int targetRetinueID){
		
		targetRetinueIDCache = targetRetinueID;
		
		RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(targetRetinueID);
		
		UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.合成随从), 
		                                string.Format(LSCManager.GetLS(LSInfo.您是否要消耗_个碎片合成_), config.prefix + config.name, config.needCrackNum), 
		                                                          RetinueComposeImple);
	}
	
	private void RetinueComposeImple(){
		GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.Send_RetinueCompose(targetRetinueIDCache);
	}
	
	/// <summary>
	/// Reloads the cache from the player's current retinue list and rebuilds with the current
	/// filter, so the tab is kept.
	/// </summary>
	public void RefreshScreen(C_RetinueComposeResponse result){
		retinueListCache.Clear();
		retinueListCache.AddRange(GameData.Instance.playerInfo.retinueList);
		ApplyInfoImple(GameData.Instance.playerInfo.retinueList, recentFilterCache, false);
	}
	
	/// <summary>
	/// Finds the row for the crack ID and, if it is not the first row, scrolls it into view after a
	/// delay. With no match it returns the first row's transform.
	/// </summary>
	public Transform GetTransformForRetinueCrackID(int inputRetinueCrackID){
		int i = 0;
		for(; i < recentRetinuePropList.Count; ++i){
		
			if(recentRetinuePropList[i].GetComponent<RetinueListRetinueProp>().crackItemIDCache == inputRetinueCrackID){
				if(i > 0){
					StartCoroutine(DelayedSpringUp(i));
				}
				return recentRetinuePropList[i].transform;
				
			}
		}
		return recentRetinuePropList[0].transform;
	}
	
	/// <summary>
	/// Works like the crack lookup but matches owned-retinue rows by ItemID. Crack rows have no
	/// related retinue and are skipped.
	/// </summary>
	public Transform GetTransformForRetinueID(int inputRetinueID){
		int i = 0;
		for(; i < recentRetinuePropList.Count; ++i){
			RetinueListRetinueProp tmp = recentRetinuePropList[i].GetComponent<RetinueListRetinueProp>();
			if(tmp.relatedRetinueCache != null && tmp.relatedRetinueCache.ItemID == inputRetinueID){
				if(i > 0){
					StartCoroutine(DelayedSpringUp(i));
				}
				return recentRetinuePropList[i].transform;
			}
		}
		return recentRetinuePropList[0].transform;
	}
	
	/// <summary>
	/// After 0.1 s, moves the scroll view by the row index times the first row's collider height,
	/// minus 100, then clamps the view to its bounds. Example: row 3 with a height of 120 moves by
	/// 260.
	/// </summary>
	private System.Collections.IEnumerator DelayedSpringUp(int num){
		yield return new WaitForSeconds(0.1f);
		
		theScrollView.MoveRelative(new Vector3(0, (num * recentRetinuePropList[0].GetComponent<BoxCollider>().size.y) - 100, 0));

			theScrollView.RestrictWithinBounds(true);
	}
	
	
	/// <summary>
	/// Clicks every owned-retinue row whose ItemID is 2.
	/// </summary>
	public void Tutorial38_SimulateClickOnRetinueID2(){
		for(int i = 0; i < recentRetinuePropList.Count; ++i){
			RetinueListRetinueProp tmp = recentRetinuePropList[i].GetComponent<RetinueListRetinueProp>();
			if(tmp.relatedRetinueCache != null && tmp.relatedRetinueCache.ItemID == 2){
				tmp.OnClick();
			}
		}
	}
	
	public void Tutorial66_SimulateClickOnRetinueID3(){
		for(int i = 0; i < recentRetinuePropList.Count; ++i){
			RetinueListRetinueProp tmp = recentRetinuePropList[i].GetComponent<RetinueListRetinueProp>();
			if(tmp.relatedRetinueCache != null && tmp.relatedRetinueCache.ItemID == 3){
				tmp.OnClick();
			}
		}
	}
}
