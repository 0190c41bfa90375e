/*
 * Shows the equipment star mark pop-up. Each of the ten equipment types takes the highest raise
 * value among equipped and retinue weapons. Slots with a value show "x" and the value with a star,
 * and open that slot on the leading panel when clicked; others keep placeholder text and a message
 * box. The per-type maxima are summed into the total star count, which picks the current star mark
 * config, and the next config is fetched by its level plus one.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentStarMarkPopUp : UIBasePopUpPanel {
	
	public UILabel totalStarNumLabel;
	
	public UILabel recentStarMarkRequirementLabel;
	public UILabel recentStarMarkEffectLabel;
	
	public UILabel nextStarMarkRequirementLabel;
	public UILabel nextStarMarkEffectLabel;
	
	public EquipmentOrReinueSOrRSlotProp[] propArray;
	
	
	public void ApplyInfo(){
		
		
		
		gameObject.SetActive(true);
		
		PlayPopUpAnimation();
		
		for(int i=0;i<propArray.Length;i++){
			
			propArray[i].theInfoLabel.text=HelperTools.TranslateEquipmentTypeToString(i+1);
			propArray[i].theValueLabel.text="[646464]"+LSCManager.GetLS(LSInfo.未获得);
			propArray[i].RegisterOnClickAction(PopUpTauntMessage,0);
			propArray[i].SetStarVisibility(false);
		}
		
		
		
		List<int> rankList=new List<int>();
		
		for(var i=0;i<10;i++){
			rankList.Add(0);
		}
		
		C_PlayerInfo playerInfo=GameData.Instance.playerInfo;
		
		List<C_Weapon> tempAllEqList=new List<C_Weapon>();
		tempAllEqList.AddRange(playerInfo.equippedWeaponList);
		tempAllEqList.AddRange(playerInfo.GetAllWeaponOnRetinue());
		
		for(int i=0;i<tempAllEqList.Count;i++){
			// Keeps the highest raise per type, indexed by type minus 1, so types must lie between
			// 1 and 10.
			if(tempAllEqList[i].raise>rankList[tempAllEqList[i].equipmentType-1]){
				rankList[tempAllEqList[i].equipmentType-1]=tempAllEqList[i].raise;
			}
		}
		
		// The total adds one maximum per type, not every weapon: raises 2 and 4 on type 1 plus 3
		// on type 2 give 4 + 3 = 7.
		int totalStarNum=0;
		for(int i=0;i<rankList.Count;i++){
			
			totalStarNum+=rankList[i];
			
			if(rankList[i]>0){
				propArray[i].theValueLabel.text="x"+rankList[i].ToString();
				propArray[i].RegisterOnClickAction(UIMain.Instance.theLeadingPanel.OnEquipmentSlotClicked,i+1);
				propArray[i].SetStarVisibility(true);
			}
		}
		
		
		StarMarkAndResonanceConfigManager.EquipmentStarMarkConfig recentConfig=StarMarkAndResonanceConfigManager.GetEquipmentStarConfigWithTotalStarNum(totalStarNum);
		recentStarMarkEffectLabel.text=AssembleEffectString(recentConfig);
		recentStarMarkRequirementLabel.text=string.Format(LSCManager.GetLS(LSInfo.装备总星数达到_),recentConfig.totalStarNeeded);
		
		// Unlike the current config, the next one is found by level, not by star total.
		StarMarkAndResonanceConfigManager.EquipmentStarMarkConfig nextConfig=StarMarkAndResonanceConfigManager.GetEquipmentStarConfig(recentConfig.starMarkLevel+1);
		nextStarMarkEffectLabel.text=AssembleEffectString(nextConfig);
		nextStarMarkRequirementLabel.text=string.Format(LSCManager.GetLS(LSInfo.装备总星数达到_),nextConfig.totalStarNeeded);
		
		totalStarNumLabel.text=totalStarNum.ToString();
	}
	
	/// <summary>
	/// Fills the same format as the resonance text, with totalStarNeeded in the second slot; an
	/// attributePercentageUp of 0.1 is passed as 1.1.
	/// </summary>
	string AssembleEffectString(StarMarkAndResonanceConfigManager.EquipmentStarMarkConfig targetStarMarkConfig){
		
		Debug.LogError("starMarkLevel = "+targetStarMarkConfig.starMarkLevel);
		return 
			string.Format(LSCManager.GetLS(LSInfo.Lv_装备全属性x_)
						  ,targetStarMarkConfig.starMarkLevel
						  ,targetStarMarkConfig.totalStarNeeded
						  ,HelperTools.TranslateDoubleToGString(1+targetStarMarkConfig.attributePercentageUp));
	
	}
	
	public void OnCloseBtnClicked(){
		PlayCloseAnimation();
	}

	public override void OnCloseAnimationFinished(){
		
		base.OnCloseAnimationFinished();
		
		gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// The int argument is ignored; it only matches the Action&lt;int&gt; slot callback.
	/// </summary>
	void PopUpTauntMessage(int forgetIt){
		UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.这个位置没有装备),LSCManager.GetLS(LSInfo.快去装备吧));
	}
}
