/*
 * Shows one accumulated-login reward tier: the day target, the progress, the reward icons and a
 * button state chosen from claimed status and progress. A click sends a claim request only when
 * progress has reached the target, and it sets a pending flag. The root broadcasts every
 * confirmation to all rows, so only the row holding that flag switches to its claimed look.
 */
using UnityEngine;

public class AccumulatedLogInItemProp:UICustomProp {
	public UILabel progressLabel;
	public UILabel loginDayCountLabel;
    public GeneralItem[] rewardGeneralItems;	public GameObject claimRewardBtn;
	public GameObject notAchievedBtn;
	public GameObject[] claimedMarks;
	C_TLActivityLoginItem itemCache;
	int mainIDCache;
	bool waitingForServerConfirmed=false;
	public void ApplyInfo(C_TLActivityLoginItem inputItem,int inputMainID){
		itemCache=inputItem;
		mainIDCache=inputMainID;
		loginDayCountLabel.text=string.Format(LSCManager.GetLS(LSInfo.累计登录_天),inputItem.maxNum.ToString());
		progressLabel.text=inputItem.currentNum.ToString()+"/"+inputItem.maxNum.ToString();
		// Reward slots are filled in order; unused slots are hidden, and rewards beyond the number
		// of slots are not shown.
		for(int i=0;i<rewardGeneralItems.Length;i++){
			if(i<inputItem.reward.Count){
				rewardGeneralItems[i].ApplyInfo(inputItem.reward[i].GetCItemVersion());
			}else{
				rewardGeneralItems[i].Hide();
			}
		}
		if(inputItem.rewardGotten){
			claimRewardBtn.SetActive(false);
			notAchievedBtn.SetActive(false);
			for(int i=0;i<claimedMarks.Length;i++){
				claimedMarks[i].SetActive(true);
			}
		}else{
			// Example: at 3/5 the not-achieved button is shown, while at 5/5 or above the claim
			// button appears.
			if(inputItem.currentNum<inputItem.maxNum){
				claimRewardBtn.SetActive(false);
				notAchievedBtn.SetActive(true);
				for(int i=0;i<claimedMarks.Length;i++){
					claimedMarks[i].SetActive(false);
				}
			}else{
				claimRewardBtn.SetActive(true);
				notAchievedBtn.SetActive(false);
				for(int i=0;i<claimedMarks.Length;i++){
					claimedMarks[i].SetActive(false);
				}
			}
		}
	}

	public void OnClaimRewardBtnClicked(){
		if(itemCache.currentNum>=itemCache.maxNum){
			waitingForServerConfirmed=true;
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_ACTIVITY_TLALOGIN_GET_REWARD(mainIDCache,itemCache.id);
		}else{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.不满足条件),LSCManager.GetLS(LSInfo.所以不能领));
		}
	}

	public void OnServerConfirmed(){
		if(waitingForServerConfirmed){
			waitingForServerConfirmed=false;
			claimRewardBtn.SetActive(false);
			for(int i=0;i<claimedMarks.Length;i++){
				claimedMarks[i].SetActive(true);
			}
		}
	}
}
