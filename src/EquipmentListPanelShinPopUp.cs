/*
 * Popup comparing the player's current shinning level, derived from total equipment aptitude, with
 * the next level's aptitude requirement and effect.
 */
using UnityEngine;

public class EquipmentListPanelShinPopUp : UIBasePopUpPanel
{
	public UILabel recentShinLevelLabel;
	public UILabel recentTotalApptitudeLabel;
	public UILabel recentShinLevelTotalApptitudeLabel;
	public UILabel recentEffectLabel;
	
	public UILabel nextShinLevelLabel;
	public UILabel nextShinLevelTotalApptitudeLabel;
	public UILabel nextEffectLabel;
	
	/// <summary>
	/// The current config is found from the player's total aptitude, and the next one by that level
	/// + 1. Effects are shown as percentages, so an attributeValueUp of 0.15 displays as "+"
	/// followed by HelperTools' text for 15, then "%".
	/// </summary>
	public void PopUp()
	{
		this.gameObject.SetActive(true);
		this.PlayPopUpAnimation();
		
		EquipmentConfigManger.EquipmentShinningConfig recentConfig = 
			EquipmentConfigManger.GetEquipmentShinningConfigByTotalApptitude(GameData.Instance.playerInfo.equipmentTotalApptitudeNum);
		EquipmentConfigManger.EquipmentShinningConfig nextConfig = 
			EquipmentConfigManger.GetEquipmentShinningConfig(recentConfig.equipmentShinningLevel + 1);
		
		this.recentShinLevelLabel.text = recentConfig.equipmentShinningLevel.ToString();
		this.recentTotalApptitudeLabel.text = GameData.Instance.playerInfo.equipmentTotalApptitudeNum.ToString();
		this.recentShinLevelTotalApptitudeLabel.text = recentConfig.totalApptitude.ToString();
		this.recentEffectLabel.text = "+"+HelperTools.TranslateDoubleToGString(recentConfig.attributeValueUp*100)+"%";
		
		this.nextShinLevelLabel.text = nextConfig.equipmentShinningLevel.ToString();
		this.nextShinLevelTotalApptitudeLabel.text = nextConfig.totalApptitude.ToString();
		this.nextEffectLabel.text = "+"+HelperTools.TranslateDoubleToGString(nextConfig.attributeValueUp*100)+"%";
	}
	
	/// <summary>
	/// Closing only starts the animation. The object is deactivated in OnCloseAnimationFinished,
	/// once that animation reports completion.
	/// </summary>
	public void OnCloseBtnClicked()
	{
		this.PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished()
	{
		this.gameObject.SetActive(false);
	}
}
