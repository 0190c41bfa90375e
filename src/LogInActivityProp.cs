/*
 * Holds the UI references for one login reward row: title, reward slots, normal and VIP claim
 * buttons, claimed mark and a VIP-level label; its methods take no action.
 */
using UnityEngine;

public class LogInActivityProp:UICustomProp {
	public UILabel titleLabel;
	public GeneralItem[] rewardItems;
	public GameObject claimRewardBtn;
	public GameObject claimRewardBtnForVIP;
	public GameObject claimedMark;
	public UILabel vipLevelNeededToClaimAnotherRewardLabel;
	public void ApplyInfo(){
		
	}
	public void OnClaimRewardBtnClicked(){
		
	}
	public void OnVIPClaimRewardBtnClicked(){
		
	}
	public void OnServerConfirmed(){
		
	}
}
