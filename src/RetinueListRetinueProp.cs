/*
 * A single row in the retinue list, in one of two forms: an owned retinue (ApplyInfo with a
 * C_Retinue) or a crack item toward an unowned one (ApplyInfo with a crack ID). Each form shows
 * its own root object, fills its own widgets and records inTheFormOfExistingRetinue. OnClick uses
 * that flag to route the tap back to the panel: owned rows go to OnRetinuePropClicked, crack rows
 * with enough pieces go to the compose prompt, and short crack rows open an item tip.
 */
using UnityEngine;
using System.Collections.Generic;

public class RetinueListRetinueProp : MonoBehaviour {
	
	public RetinueListPanel theRetinueListPanel;
	
	public UISprite retinueIcon;
	public UISprite retinueRarityMark;
	public UILabel retinueNameLabel;

	public UILabel retinueAptitudeLabel;
	public RetinueAptitudeRoot retinueAptitudeRoot;

	public UILabel retinueLevelLabel;
	public UILabel ENNumLabel;
	public GameObject enMark;
	
	public GameObject existingRetinueRoot;
	
	public EntourageStarRoot theStarRoot;
	
	public GameObject inFormationMark;
	public GameObject isSpecialRetinueInOtherRetinueMark;
	
	
	
	
	
	public EntourageDetailGemSlot[] runeSlotList;
	
	public GameObject notExistingRetinueRoot;
	public UISlider progressSlider;
	public UILabel crackNumLabel;
	public UILabel crackNumGot;
	
	public GameObject progressFrontForCrackEnough;
	public GameObject progressFrontForCrackNotEnough;
	
	public SingleAlertMark theSingleAlertMark;
	
	public UISprite apptitudeMark;
	public UILabel retinueAptitudeLabelOnNotExistingRoot;

	/// <summary>
	/// Set only by the owned form in this class. The panel's lookups and tutorial clicks test it
	/// for null to tell the forms apart.
	/// </summary>
	public C_Retinue  relatedRetinueCache;
	/// <summary>
	/// Set only by the crack form; the panel's crack lookup matches on it.
	/// </summary>
	public int crackItemIDCache;
	
	private int targetRetinueIDCache;
	
	private bool crackIsEnough;
	private bool inTheFormOfExistingRetinue;

	public GameObject notHaveTitleGO;

	/// <summary>
	/// Rarity glow created the first time it is needed and toggled after that, so a row holds at
	/// most one.
	/// </summary>
	GameObject shinningEffect;

	
	public void ApplyInfo(C_Retinue inputInfo){
		inTheFormOfExistingRetinue = true;
		relatedRetinueCache = inputInfo;
		
		existingRetinueRoot.SetActive(true);
		notExistingRetinueRoot.SetActive(false);
		
		
		
		RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(inputInfo.ItemID);
		
		retinueIcon.spriteName = config.portrait;
		
		RetinueConfigManger.RetinueRankConfig rankConfig = RetinueConfigManger.GetRetinueRankConfig(inputInfo.rank);
		retinueRarityMark.gameObject.SetActive(true);
		
			retinueRarityMark.spriteName = "ItemBack_" + HelperTools.GetRarityName(rankConfig.rarityColorID);
			
			// Rarity colour IDs above 8 get the glow, drawn one depth above the rarity frame and
			// at the frame's size.
			if(RetinueConfigManger.GetRetinueRankConfig(inputInfo.rank).rarityColorID > 8){
				if(shinningEffect == null){
					shinningEffect = GameObject.Instantiate(GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO) as GameObject;
					shinningEffect.transform.parent = retinueRarityMark.transform.parent;
					shinningEffect.transform.localPosition = retinueRarityMark.transform.localPosition;
					shinningEffect.transform.localScale = Vector3.one;
					
					UISprite newUISprite = shinningEffect.GetComponent<UISprite>();
					UISprite recentUISprite = retinueRarityMark.GetComponent<UISprite>();
					newUISprite.depth = recentUISprite.depth + 1;
					newUISprite.width = recentUISprite.width;
					newUISprite.height = recentUISprite.height;
				}else{
					shinningEffect.SetActive(true);
				}
				HelperTools.SetShinningEffectColor(shinningEffect, RetinueConfigManger.GetRetinueRankConfig(inputInfo.rank).rarityColorID);
			}else{
				if(shinningEffect != null){
					shinningEffect.SetActive(false);
				}
			}
		
		
		retinueNameLabel.text = HelperTools.AssembleRetinueName(inputInfo.rank, config.prefix + config.name);
		
		
		retinueAptitudeRoot.ApplyInfo(inputInfo, config);
		
		if(retinueLevelLabel != null){
			retinueLevelLabel.text = "[ffd995]" + LSCManager.GetLS(LSInfo.等级) + "：" + inputInfo.LV + "[-]";
		}
		
		if(config.ENnum > 0){
			ENNumLabel.text = config.ENnum.ToString();
			enMark.SetActive(true);
		}else{
			ENNumLabel.text = string.Empty;
			enMark.SetActive(false);
		}
		

		
		theStarRoot.SetStarNum(inputInfo.raise);
		
		
		
		// Each rune slot reads the entry at the same index, so runeInSlotList must have at least
		// runeSlotList.Length entries.
		for(int i = 0; i < runeSlotList.Length; ++i){
			runeSlotList[i].ApplyInfo(inputInfo.runeInSlotList[i],-1,false);
		}
		
		bool isFormationRetinue = false;
		// In the two retinue list states the mark follows relatedFormationID. Elsewhere it shows
		// when the battle simulation's left side is showing this retinue's ItemID.
		if(UIMain.Instance.RecentUISTate == UIState.RetinueListStateForChangingRetinue || UIMain.Instance.RecentUISTate == UIState.RetinueListState){
			inFormationMark.SetActive(inputInfo.relatedFormationID >= 0);
		}else{
			
			List<int> showingRetinueList = UIMain.Instance.theBattleSimulationPanel.leftSide.GetRecetnShowingRetinueList();
			for(int i = 0; i < showingRetinueList.Count; ++i){
				if(showingRetinueList[i] == inputInfo.ItemID){
					isFormationRetinue = true;
				}
			}
			inFormationMark.SetActive(isFormationRetinue);
		}
		

		if(isSpecialRetinueInOtherRetinueMark != null){
			isSpecialRetinueInOtherRetinueMark.SetActive(inputInfo.isSpecialRetinueInOtherRetinue);
		}
		
		if(theSingleAlertMark != null){
			theSingleAlertMark.Hide();
		}
		
		
		
		if(apptitudeMark != null){
			apptitudeMark.gameObject.SetActive(true);
			// The mark's sprite is chosen from the sum of the three multipliers.
			HelperTools.SetApptitudeMarkSprite(apptitudeMark, config.hpMultiplier + 
			                                    config.dpsMultiplier +
			                                    config.hpsMultiplier);
		}else{
			Debug.LogError("apptitudeMark == null");
		}
		
		
		if(crackNumGot != null){
			crackNumGot.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.GetItemNum(config.relatedCrackNumID));
		}
	}
	
	
	
	public void ApplyInfo(int crackItemID){
		inTheFormOfExistingRetinue = false;
		
		crackItemIDCache = crackItemID;
		
		existingRetinueRoot.SetActive(false);
		notExistingRetinueRoot.SetActive(true);
		
		
		
		RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfigForTargetCrack(crackItemID);
		
		if(retinueAptitudeLabelOnNotExistingRoot != null){
			retinueAptitudeLabelOnNotExistingRoot.text = "[ffd995]" + LSCManager.GetLS(LSInfo.资质) + "：" + config.aptitude + "[-]";
		}
		
		if(config.ENnum > 0){
			ENNumLabel.text = config.ENnum.ToString();
			enMark.SetActive(true);
		}else{
			ENNumLabel.text = string.Empty;
			enMark.SetActive(false);
		}
			
		
		targetRetinueIDCache = config.ID;
		retinueIcon.spriteName = config.portrait;
		
		
		retinueRarityMark.gameObject.SetActive(true);
			// Crack rows always use rarity 1 for the frame and name, and they hide any glow left
			// over from an owned form.
			retinueRarityMark.spriteName = "ItemBack_" + HelperTools.GetRarityName(1);
		if(shinningEffect != null){
			shinningEffect.SetActive(false);
		}
		
		
		retinueNameLabel.text = HelperTools.AssembleRetinueName(1, config.prefix + config.name);
		
		
		double currentNum = GameData.Instance.playerInfo.GetItemNum(crackItemID);
		int targetNum = config.needCrackNum;
		
		crackNumLabel.text = currentNum.ToString() + "/" + targetNum.ToString();
		// Progress fraction; 30 pieces out of 50 gives 0.6.
		progressSlider.value = (float)currentNum / (float)targetNum;
		
		inFormationMark.SetActive(false);
		
		if(isSpecialRetinueInOtherRetinueMark != null){
			isSpecialRetinueInOtherRetinueMark.SetActive(false);
		}
		
		// This flag also picks the bar front, the alert mark and what OnClick does.
		crackIsEnough = (currentNum >= targetNum);
		
		progressFrontForCrackEnough.SetActive(crackIsEnough);
		progressFrontForCrackNotEnough.SetActive(!crackIsEnough);
		
		
		if(theSingleAlertMark != null){
			if(crackIsEnough){
				theSingleAlertMark.Show();
			}else{
				theSingleAlertMark.Hide();
			}
		}

		if(apptitudeMark != null){
			apptitudeMark.gameObject.SetActive(false);
		}

	}
	
	
	
	
	/// <summary>
	/// Short crack rows open a tip for the crack item with a count of 0.
	/// </summary>
	public void OnClick(){
		
		if(inTheFormOfExistingRetinue){
			theRetinueListPanel.OnRetinuePropClicked(relatedRetinueCache);
		}else{
			if(crackIsEnough){
				theRetinueListPanel.OnRetinuePropClickedForRetinueCompose(crackItemIDCache, targetRetinueIDCache);
			}else{
				C_Item tmpItem = new C_Item();
				tmpItem.type = (int)ItemManager.ItemType.RetinueCrack;
				tmpItem.ItemID = crackItemIDCache;

				tmpItem.Num = 0.0d;

				UIMain.Instance.ShowTips(tmpItem, TipsFromScreenType.EquipmentOrRetinueList);
			}
		}
	}
}
