/*
 * One day of the sign-in calendar. ApplyInfo resets every button and mark, then turns on those
 * that fit whether the day is reachable and its gotten state, and fills the reward and VIP bonus
 * slots. Claiming registers the day with the sign-in panel and sends the request. When the panel
 * broadcasts the response, only the row with its pending flag set reloads its day from GameData,
 * redraws itself and shows the rewards.
 */
using UnityEngine;

public class SignInItemProp:UICustomProp {
	public UILabel titleLabel;
    public GeneralItem[] rewardGeneralItems;

	public UISprite[] vipBonusSprites;
	public UILabel[] vipBonusLevelLabels;
	public GameObject claimRewardBtn;
    public GameObject claimRewardBtnAlertAnima;
    public GameObject claimRewardVIPBtn;
    public GameObject claimRewardVIPBtnAlertAnima;
    public GameObject jumpToVIPBtn;
	public GameObject notAchievedBtn;
	public GameObject alreadyGottenMark;
	public GameObject[] gottenMarkArr;
	C_ContSignDetail contSignDetailCache;
	bool waitingForServerConfirmed=false;
	public void ApplyInfo(C_ContSignDetail inputItem,int lastSignDay,int signNum){
		// Every widget is switched off first, so only the branches below decide what is visible.
		claimRewardBtn.SetActive(false);
		claimRewardVIPBtn.SetActive(false);
        jumpToVIPBtn.SetActive(false);
        notAchievedBtn.SetActive(false);
		alreadyGottenMark.SetActive(false);
		SetGottenMark(false);
        claimRewardBtnAlertAnima.SetActive(false);
        claimRewardVIPBtnAlertAnima.SetActive(false);


        contSignDetailCache=inputItem;

		titleLabel.text=string.Format( LSCManager.GetLS(LSInfo.第_天),inputItem.day);
		// Computes a day index from the local clock shifted by Jetlag; today counts as unsigned
		// when that index is past lastSignDay.
		int today=(int)((GameTimeManager.instance.Local_MS+GameTimeManager.Jetlag)/GameTimeManager.One_Day);

		bool todyNotSignedYet=today>lastSignDay;

		// Reachable days include today's pending sign-in: with signNum 3, day 4 is reachable if
		// today is unsigned, but only day 3 if today is already signed.
		bool achievable=(signNum+(todyNotSignedYet?1:0))>=inputItem.day;
		if(achievable){
			// State 2 shows the gotten marks. State 1 on a VIP day offers the VIP claim, or a jump
			// to recharge when the player's level is too low; on a non-VIP day it shows gotten.
			// State 0 can be claimed only while today is unsigned.
			if(inputItem.isGottenState==2){
				alreadyGottenMark.SetActive(true);
				claimRewardBtn.SetActive(false);
				 SetGottenMark(true);
			}else if(inputItem.isGottenState==1){
				if(inputItem.vipLevel>0){
                    if (GameData.Instance.playerInfo.vipLevel>=inputItem.vipLevel){
					    claimRewardVIPBtn.SetActive(true);
                    }else{
                        jumpToVIPBtn.SetActive(true);
                    }
                }else{
					alreadyGottenMark.SetActive(true);
					 claimRewardBtn.SetActive(false);
                     SetGottenMark(true);
                }
			}else if(inputItem.isGottenState==0){
                if (todyNotSignedYet){
                    Debug.LogError("possible");
                    claimRewardBtn.SetActive(true);
					claimRewardBtnAlertAnima.SetActive(true);
				}else{
                    Debug.LogError("Impossible");
                    notAchievedBtn.SetActive(true);
				}
			}
        }else{
			notAchievedBtn.SetActive(true);
		}

		for(int i=0;i<rewardGeneralItems.Length;i++) {
			if(i<inputItem.rewardList.Count) {
				rewardGeneralItems[i].ApplyInfo(inputItem.rewardList[i]);
			} else {
				rewardGeneralItems[i].Hide();
			}
		}
		// All bonus sprites use the same day-wide vipLevel, and the label array is indexed
		// alongside the sprite array.
		for(int i=0;i<vipBonusSprites.Length;i++) {
			if(inputItem.vipLevel>0) {
				vipBonusSprites[i].gameObject.SetActive(true);
				vipBonusLevelLabels[i].gameObject.SetActive(true);
				vipBonusLevelLabels[i].text=string.Format(LSCManager.GetLS(LSInfo.V_双倍),inputItem.vipLevel);
			} else {
				vipBonusSprites[i].gameObject.SetActive(false);
				vipBonusLevelLabels[i].gameObject.SetActive(false);
			}
		}
	}
	public void OnClaimRewardBtnClicked(){
		waitingForServerConfirmed=true;
		GameMain.instance.EnterWaitServerPanel();
		// The day is registered before sending so that SignInPanel knows which entry the response
		// updates.
		UIMain.Instance.theActivityPanel.theSignInPanel.RegisterWaitingConfirmNum(contSignDetailCache.day);
		NetSender.instance.SEND_CONTSIGN_SIGN(contSignDetailCache.day);

        if (contSignDetailCache.day>=2)
        {
            HelperTools.GuideToEvaluate();
        }
	}
	public void OnJumpToVIPBtnClicked(){
		UIMain.Instance.FadeToUIState(UIState.RechargeState);
	}
	public void OnServerConfirmed(){
		if(waitingForServerConfirmed){
			waitingForServerConfirmed=false;
			// Reloads the day from GameData, because SignInPanel writes the response there before
			// it broadcasts.
			for(int i=0;i<GameData.Instance.playerInfo.ContSign.contSignDetailList.Count;i++){
				if(GameData.Instance.playerInfo.ContSign.contSignDetailList[i].day==contSignDetailCache.day){
					contSignDetailCache=GameData.Instance.playerInfo.ContSign.contSignDetailList[i];
				}
			}
            ApplyInfo(contSignDetailCache,GameData.Instance.playerInfo.ContSign.lastSignDay,GameData.Instance.playerInfo.ContSign.signNum);

			UIMain.Instance.PopUpSelfDisappearPopUpPanel(contSignDetailCache.rewardList);
		}
	}
	void SetGottenMark(bool isShow) {
		for(int i=0;i<gottenMarkArr.Length;i++) {
			gottenMarkArr[i].SetActive(isShow);
		}
	}
}
