/*
 * Shows the player's current shine level and the next one. The current level is looked up from the
 * total aptitude and the next one by level plus one, and both bonuses are shown as percentages.
 * Closing plays an animation; once it finishes, the panel is hidden and the tutorial advances.
 */
using UnityEngine;

public class RetinueListPanelShinPopUp : UIBasePopUpPanel {

	public UILabel recentShinLevelLabel;
	public UILabel recentTotalApptitudeLabel;
	public UILabel recentShinLevelTotalApptitudeLabel;
	public UILabel recentEffectLabel;
	
	public UILabel nextShinLevelLabel;
	public UILabel nextShinLevelTotalApptitudeLabel;
	public UILabel nextEffectLabel;
	
	public void PopUp(){
		gameObject.SetActive(true);
		
		PlayPopUpAnimation();
		
		RetinueConfigManger.RetinueShinningConfig recentConfig = RetinueConfigManger.GetRetinueShinConfigByTotalApptitude(GameData.Instance.playerInfo.retinueTotalApptitudeNum);
		RetinueConfigManger.RetinueShinningConfig nextConfig = RetinueConfigManger.GetRetinueShinConfig(recentConfig.shinningLevel + 1);
		
		recentShinLevelLabel.text = recentConfig.shinningLevel.ToString();
		recentTotalApptitudeLabel.text = GameData.Instance.playerInfo.retinueTotalApptitudeNum.ToString();
		recentShinLevelTotalApptitudeLabel.text = recentConfig.totalApptitude.ToString();
		// attributeValueUp is a fraction, so 0.05 becomes 5 before formatting.
		recentEffectLabel.text = "+" + HelperTools.TranslateDoubleToGString(recentConfig.attributeValueUp * 100.0d) + "%";
		
		nextShinLevelLabel.text = nextConfig.shinningLevel.ToString();
		nextShinLevelTotalApptitudeLabel.text = nextConfig.totalApptitude.ToString();
		nextEffectLabel.text = "+" + HelperTools.TranslateDoubleToGString(nextConfig.attributeValueUp * 100.0d) + "%";
		
	}
	
	
	public void OnCloseBtnClicked(){
		PlayCloseAnimation();
	}
	
	
	/// <summary>
	/// Hides the panel only after the close animation ends, then notifies the tutorial manager.
	/// </summary>
	public override void OnCloseAnimationFinished(){
		gameObject.SetActive(false);
		TutorialManager.Instance.OnTutorialStep();
	}
}
