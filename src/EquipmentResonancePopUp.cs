/*
 * Shows the equipment resonance pop-up. ApplyInfo activates and animates it, then resets every
 * slot row to placeholder text whose click shows a message box. For each of the ten equipment
 * types it finds the highest rank among equipped and retinue weapons, and each slot with a rank
 * gets its rank name and a click that opens that slot on the leading panel. It then writes
 * requirement and effect text for the player's current resonance level and the next one. Closing
 * hides the object once the close animation ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipmentResonancePopUp : UIBasePopUpPanel {

	public UILabel recentResonanceLevelLabel;
	public UILabel recentResonanceEffectRequirementLabel;
	public UILabel recentResonanceEffectLabel;
	public UILabel nextResonanceEffectRequirementLabel;
	public UILabel nextResonanceEffectLabel;
	
	public EquipmentOrReinueSOrRSlotProp[] propArray;
	
	public void ApplyInfo(){
		
		gameObject.SetActive(true);
		
		PlayPopUpAnimation();
		
		for(int i=0;i<propArray.Length;i++){
			
			propArray[i].theInfoLabel.text=HelperTools.TranslateEquipmentTypeToString(i+1);
			propArray[i].theValueLabel.text="[646464]"+LSCManager.GetLS(LSInfo.未装备);
			propArray[i].RegisterOnClickAction(PopUpTauntMessage,0);
		}
		
		
		C_PlayerInfo playerInfo=GameData.Instance.playerInfo;
		
		List<int> rankList=new List<int>();
		
		// Ten entries, one per equipment type 1 to 10 at index type minus 1; a type outside that
		// range throws on the index.
		for(var i=0;i<10;i++){
			rankList.Add(0);
		}
		
		List<C_Weapon> tempAllEqList=new List<C_Weapon>();
		tempAllEqList.AddRange(playerInfo.equippedWeaponList);
		tempAllEqList.AddRange(playerInfo.GetAllWeaponOnRetinue());
		
		for(int i=0;i<tempAllEqList.Count;i++){
			// Keeps the highest rank per type: two type-3 weapons of rank 5 and 8 leave
			// rankList[2] at 8.
			if(tempAllEqList[i].rank>rankList[tempAllEqList[i].equipmentType-1]){
				rankList[tempAllEqList[i].equipmentType-1]=tempAllEqList[i].rank;
			}
		}
		
		for(int i=0;i<rankList.Count;i++){
			
			// propArray is indexed by the same position, so a slot row must exist for every type
			// with a rank above 0.
			if(rankList[i]>0){
				propArray[i].theValueLabel.text=HelperTools.TranslateRankIDToAwesomeName(rankList[i]);
				propArray[i].RegisterOnClickAction(UIMain.Instance.theLeadingPanel.OnEquipmentSlotClicked,i+1);
			}
		}
		
		
		StarMarkAndResonanceConfigManager.EquipmentResonanceConfig recentConfig=StarMarkAndResonanceConfigManager.GetEquipmentResonanceConfig(playerInfo.equipmentResonanceLevel);
		recentResonanceEffectRequirementLabel.text=string.Format(LSCManager.GetLS(LSInfo._件装备达到_)
				,recentConfig.equipmentNumNeeded
				,HelperTools.TranslateRankIDToAwesomeName(recentConfig.rankNeeded));
		
		recentResonanceEffectLabel.text=AssembleEffectString(recentConfig);
		
		// The next level is looked up as the current level plus one.
		StarMarkAndResonanceConfigManager.EquipmentResonanceConfig nextConfig=StarMarkAndResonanceConfigManager.GetEquipmentResonanceConfig(playerInfo.equipmentResonanceLevel+1);
		nextResonanceEffectRequirementLabel.text=string.Format(LSCManager.GetLS(LSInfo._件装备达到_)
				,nextConfig.equipmentNumNeeded
				,HelperTools.TranslateRankIDToAwesomeName(nextConfig.rankNeeded));
		
		nextResonanceEffectLabel.text=AssembleEffectString(nextConfig);
		
		recentResonanceLevelLabel.text=(playerInfo.equipmentResonanceLevel).ToString();
	}
	
	/// <summary>
	/// Fills the localized format with level, rankNeeded and 1 plus the percentage; an
	/// attributePercentageUp of 0.2 is passed as 1.2.
	/// </summary>
	string AssembleEffectString(StarMarkAndResonanceConfigManager.EquipmentResonanceConfig targetResonanceConfig){
		
		Debug.LogError("resonanceLevel = "+targetResonanceConfig.resonanceLevel);
		return 
			string.Format(LSCManager.GetLS(LSInfo.Lv_装备全属性x_)
						  ,targetResonanceConfig.resonanceLevel
						  ,targetResonanceConfig.rankNeeded
						  ,HelperTools.TranslateDoubleToGString(1+targetResonanceConfig.attributePercentageUp));
	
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
