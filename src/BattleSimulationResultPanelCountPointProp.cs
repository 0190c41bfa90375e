/*
 * Displays one scoring entry as a card that the prop root flies in. ApplyInfo shows either the
 * player portrait or the retinue icon with its rarity mark, and writes a localized label with the
 * name and its points. It also offsets the animated part 400 units toward the card's own side. The
 * other methods are animation hooks that forward to the owning
 * BattleSimulationResultPanelCountPointPropRoot, passing along the cached entry so the panel can
 * add its points.
 */
using UnityEngine;

public class BattleSimulationResultPanelCountPointProp : UICustomProp {
	
	public GameObject animationRoot;
	
	public GameObject showPlayerRoot;
	public UISprite playerIcon;
	
	public GameObject showRetinueRoot;
	public UISprite retinueIcon;
	public UISprite retinueRarityMark;
	
	public UILabel showingContentLabel;
	
	public bool isLeft = false;
	
	/// <summary>
	/// Kept so that OnTriggerPointRefresh can hand the entry back to the root when the animation
	/// reaches that point.
	/// </summary>
	private BattleSimulationCountPointStruct countPointStructCache;
	
	public void ApplyInfo(BattleSimulationCountPointStruct inputInfo) {
		countPointStructCache = inputInfo;
		
		if (inputInfo.isPlayer) {
			showPlayerRoot.SetActive(true);
			showRetinueRoot.SetActive(false);
			
			
			playerIcon.spriteName = inputInfo.playerPortraitName;
			// The 3 and 1 shown in the label match the points the panel adds in its
			// OnTriggerPointRefresh.
			showingContentLabel.text = string.Format(LSCManager.GetLS(LSInfo._0_存活__1_分), inputInfo.playerName, 3);
		} else {
			showPlayerRoot.SetActive(false);
			showRetinueRoot.SetActive(true);
			
			retinueIcon.spriteName = inputInfo.retinueSpriteName;
			retinueRarityMark.spriteName = inputInfo.retinueRarityMarkName;
			showingContentLabel.text = string.Format(LSCManager.GetLS(LSInfo._0_存活__1_分), inputInfo.retinueName, 1);
		}
		
		// isLeft must be set before this call, as the prop root does, because it decides between
		// -400 and +400 on x.
		if (isLeft) {
			animationRoot.transform.localPosition = new Vector3(-400f, 0, 0);
		} else {
			animationRoot.transform.localPosition = new Vector3(400f, 0, 0);
		}
	}
	
	public void OnTriggerPointRefresh() {
		thePropRoot.GetComponent<BattleSimulationResultPanelCountPointPropRoot>().OnTriggerPointRefresh(countPointStructCache);
 	}
	
	public void OnFlyingAnimationPlayNext() {
		thePropRoot.GetComponent<BattleSimulationResultPanelCountPointPropRoot>().OnSinglePropAnimationPlayNext();
	}
	
	public void OnFlyingAnimationFinished() {
		thePropRoot.GetComponent<BattleSimulationResultPanelCountPointPropRoot>().OnSinglePropAnimationFinished();
	}
}
