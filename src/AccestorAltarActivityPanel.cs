/*
 * Runs the daily altar activity panel. ApplyInfo picks the altar item whose time window contains
 * the local clock and shows one of three states: closed, claimable or already claimed. A click on
 * claim sends a pray request only in the claimable state. OnServerConfirm then shows the rewards
 * and switches the panel to the claimed state. OnServerConfirm relies on the item that ApplyInfo
 * selected.
 */
using UnityEngine;

public class AccestorAltarActivityPanel : MonoBehaviour {
	public C_TLActivityAltarInfo infoCache;
    public UILabel theDescriptionLabel;

    public GameObject claimRewardBtn;
    public GameObject claimedMark;
    public GameObject notInTimeMark;
    C_TLActivityAltarItem recentOperatingItem;
    /// <summary>
    /// Checks each item's begin and end times against the local clock, with both ends inclusive; if
    /// several windows match, the last one in the list is kept.
    /// </summary>
    public void ApplyInfo(C_TLActivityAltarInfo response){
		infoCache=response;
		theDescriptionLabel.text=LSCManager.GetLS(LSInfo.献祭描述);

        // Cleared first so that an item chosen in an earlier call cannot survive when no window is
        // open now.
        recentOperatingItem = null;
        Debug.LogError("response.itemList.count = " + response.itemList.Count);
		for(int i=0;i<response.itemList.Count;i++){
            Debug.LogError("beginTime = " + response.itemList[i].beginTime);
            Debug.LogError("response.itemList[i].endTime = " + response.itemList[i].endTime);
            Debug.LogError("GameTimeManager.instance.Local_MS = " + GameTimeManager.instance.Local_MS);
            if (response.itemList[i].beginTime<=GameTimeManager.instance.Local_MS&&GameTimeManager.instance.Local_MS<= response.itemList[i].endTime){
                recentOperatingItem = response.itemList[i];
            }
        }
        // Exactly one of the three widgets is shown: the not-in-time mark when no window is open,
        // the claim button when the window is open and unclaimed, and the claimed mark otherwise.
        if (recentOperatingItem==null){
            claimRewardBtn.SetActive(false);
            claimedMark.SetActive(false);
            notInTimeMark.SetActive(true);
        }else if (recentOperatingItem.rewardGotten==false){
            claimRewardBtn.SetActive(true);
            claimedMark.SetActive(false);
            notInTimeMark.SetActive(false);
        }else{
            claimRewardBtn.SetActive(false);
            claimedMark.SetActive(true);
            notInTimeMark.SetActive(false);
        }
		
	}
    /// <summary>
    /// Uses the same three states as ApplyInfo; only the open and unclaimed case contacts the
    /// server, and the wait panel is shown before the request is sent.
    /// </summary>
    public void OnClaimRewardBtnClicked() {
        if (recentOperatingItem == null) {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.祭坛已关闭), LSCManager.GetLS(LSInfo.祭坛已关闭_开始时间为每日12_00__14_00和18_00__20_00));
        } else if (recentOperatingItem.rewardGotten == false) {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_ACTIVITY_ALTAR_PRAY(recentOperatingItem.id);
        } else {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel("[FF0000]"+LSCManager.GetLS(LSInfo.不可重复献祭));
        }
    }
	public void OnServerConfirm(C_TLActivityAltarPrayResponse response){
        Debug.LogError("result " + response.result);
        Debug.LogError("bossBattleTime "+response.bossBattleTimes);
        Debug.LogError("getDiamond "+response.getDiamond);
        Debug.LogError("rewardGotten " + response.rewardGotten);
        // Each nonzero reward adds one localized phrase; when both rewards are present the two
        // phrases are joined with no separator.
        string rewardInfoString = string.Empty;
        if (response.bossBattleTimes>0){
            rewardInfoString += LSCManager.GetLS(LSInfo.获得)+" " + response.bossBattleTimes.ToString()+" "+ LSCManager.GetLS(LSInfo.体力);
        }
        if (response.getDiamond > 0)
        {
            rewardInfoString += LSCManager.GetLS(LSInfo.获得) + " " + response.getDiamond.ToString() + " " + LSCManager.GetLS(LSInfo.钻石);
        }
        UIMain.Instance.PopUpSelfDisappearPopUpPanel(rewardInfoString);

        // recentOperatingItem is the same object held in infoCache's item list, so this flag
        // change also shows in the cached info.
        recentOperatingItem.rewardGotten = true;
        claimRewardBtn.SetActive(false);
        claimedMark.SetActive(true);
        notInTimeMark.SetActive(false);
	}

}
