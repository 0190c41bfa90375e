/*
 * Fills a pop-up with one equipment's details and shows it. ApplyInfo reads the item's config and
 * its computed battle bonus. It writes the name, battle power, owned crack count, type, attribute
 * text, a base-plus-alchemy stat list, set bonuses and enchant slots. It then plays the open
 * animation, resets the scroll view and registers the pop-up with the pop-up manager. Close only
 * starts the close animation; OnCloseAnimationFinished hides the object and deregisters it, so
 * each open is matched by one deregistration once the animation ends.
 */
using UnityEngine;

public class EquipmentInfoPopUp : UIBasePopUpPanel {
	
	public UILabel equipmentNameLabel;
	public UILabel equipmentBattlePowerLabel;
	
	public GeneralEquipment theGeneralEquipment;
	public UILabel equipmentTypeLabel;
	public UILabel aptitudeLabel;
	public UILabel equipmentAttibuteLabel;
	public UILabel setLabel;
	
		
	public UILabel recentCrackNumInfoLabel;
	
	public UILabel recentCrackNumLabel;
	
	public EquipmentInfoPopUpEnchantAttributePropRoot theEnchantPropRoot;
	public UIScrollView theScrollView;
	
	public void ApplyInfo(C_Weapon targetEquipment){
		
		gameObject.SetActive(true);
		
		// The config found by ItemID supplies the name, the crack item ID and the base stat values
		// used below; the bonus supplies battle power and the attribute text.
		EquipmentConfigManger.EquipmentConfig config=EquipmentConfigManger.GetEquipmentConfig(targetEquipment.ItemID);

		BonusBattleInfo bonus=BattleLogic.CalculateSingleEquipmentBonus(targetEquipment);
		
		equipmentNameLabel.text=HelperTools.AssembleEquimentName(targetEquipment.rank,config.name);
		
		equipmentBattlePowerLabel.text=HelperTools.TranslateDoubleToGString(bonus.battlePower);
		
		recentCrackNumInfoLabel.text=LSCManager.GetLS(LSInfo.拥有碎片);
		
		// Shows how many of this equipment's crack items the game's player holds, looked up by the
		// config's crackID.
		recentCrackNumLabel.text=GameData.Instance.playerInfo.GetItemNum(config.crackID).ToString();
		
		theGeneralEquipment.ApplyInfo(targetEquipment);
		
		// Types 1 to 10 each pick one localized label; any other type leaves whatever text the
		// label kept from an earlier call.
		if(targetEquipment.equipmentType==1){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.武器);
		}else if(targetEquipment.equipmentType==2){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.戒指);
		}else if(targetEquipment.equipmentType==3){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.项链);
		}else if(targetEquipment.equipmentType==4){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.手套);
		}else if(targetEquipment.equipmentType==5){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.副手);
		}else if(targetEquipment.equipmentType==6){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.护甲);
		}else if(targetEquipment.equipmentType==7){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.裤子);
		}else if(targetEquipment.equipmentType==8){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.鞋子);
		}else if(targetEquipment.equipmentType==9){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.帽子);
		}else if(targetEquipment.equipmentType==10){
			equipmentTypeLabel.text=LSCManager.GetLS(LSInfo.肩甲);
		}
		
		
		equipmentAttibuteLabel.text=bonus.GetChineseStringForEquipmentInfo();
		
		
		// Builds one line per stat, for seven stats, in NGUI colour markup. A line appears when
		// the base config value or the alchemy value is above zero, and the alchemy part is
		// appended only when positive. For example, base HP 100 with alchemy HP 20 gives the HP
		// label, ": 100", then "+20" in [00FF00] markup. With alchemy 0 only ": 100" is shown, and
		// with base 0 and alchemy 20 the line reads 0 followed by +20.
		string whole;
		
		whole=string.Empty;
		
		if(config.HP>0||targetEquipment.alchemyAttribute.HP>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.生命)+": "+config.HP.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.HP<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.HP.ToString())+"\n";
		}
		if(config.damage>0||targetEquipment.alchemyAttribute.damageATK>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.攻击)+": "+config.damage.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.damageATK<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.damageATK.ToString())+"\n";
		}
		if(config.damageReduction>0||targetEquipment.alchemyAttribute.damageReduction>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.防御)+": "+config.damageReduction.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.damageReduction<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.damageReduction.ToString())+"\n";
		}
		if(config.criticalRate>0||targetEquipment.alchemyAttribute.criticalRate>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.暴击等级)+": "+config.criticalRate.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.criticalRate<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.criticalRate.ToString())+"\n";
		}
		if(config.criticalDamage>0||targetEquipment.alchemyAttribute.criticalDamage>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.暴击伤害)+": "+config.criticalDamage.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.criticalDamage<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.criticalDamage.ToString())+"\n";
		}
		if(config.parryRate>0||targetEquipment.alchemyAttribute.parryRate>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.格挡等级)+": "+config.parryRate.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.parryRate<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.parryRate.ToString())+"\n";
		}
		if(config.parryDamage>0||targetEquipment.alchemyAttribute.parryDamage>0){
			whole+="[ffd995]"+LSCManager.GetLS(LSInfo.格挡减伤)+": "+config.parryDamage.ToString()+"[-]"
				+(targetEquipment.alchemyAttribute.parryDamage<=0?string.Empty:"[00FF00]"+"+"+targetEquipment.alchemyAttribute.parryDamage.ToString())+"\n";
		}
		
		aptitudeLabel.text=whole;
		// The rank config is read here only for the log lines below.
		EquipmentConfigManger.EquipmentRankConfig rankConfig=EquipmentConfigManger.GetEquipmentRankConfig(targetEquipment.rank);
		
		
		
		
		Debug.Log("targetEquipment.rank:"+targetEquipment.rank);
		Debug.Log("config.rarityColorID:"+rankConfig.rarityColorID);
		
		// Joins set entries with a space and newline between them and nothing after the last, so
		// two entries give two lines and an empty list gives an empty label.
		var setName=string.Empty;
		for(var i=0;i<targetEquipment.setInfoList.Count;i++){
			if(i==targetEquipment.setInfoList.Count-1){
				setName+=targetEquipment.setInfoList[i].ToStringWithPercentage();
			}else{
				setName+=targetEquipment.setInfoList[i].ToStringWithPercentage()+" \n";
			}
		}
		
		setLabel.text=setName;
		
		
		theEnchantPropRoot.ApplyInfo(targetEquipment);
		
		PlayPopUpAnimation();
		
		// Runs after every label has its new text, so the scroll view starts from the top of the
		// filled content.
		theScrollView.ResetPosition();
		
		// Registered last; OnCloseAnimationFinished removes the same pop-up type.
		UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.EquipmentInfoPopUp);
	
	}
	
	/// <summary>
	/// Only starts the animation; the panel stays active and registered until
	/// OnCloseAnimationFinished runs.
	/// </summary>
	public void Close(){
		PlayCloseAnimation();
	}

	
	/// <summary>
	/// After the base handling, hides the object and deregisters the pop-up type registered in
	/// ApplyInfo.
	/// </summary>
	public override void OnCloseAnimationFinished(){
		
		base.OnCloseAnimationFinished();
		
		gameObject.SetActive(false);

		UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.EquipmentInfoPopUp);
		
	}
}
