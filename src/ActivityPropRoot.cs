/*
 * Builds the activity list from the enter-activity response. A locally made sign-in entry with
 * main id 101 is always placed first, so index 0 is sign-in and the list is never empty. Each
 * entry gets an initial alert flag, and the first entry is highlighted. The cached response backs
 * the title and description lookups, which search only the server's entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActivityPropRoot:UICustomPropRoot {
	public ActivityPanel theActivityPanel;
	C_EnterActivityResponse enterActivityResponseCache;
	public void ApplyInfo(C_EnterActivityResponse inputInfo){
		enterActivityResponseCache=inputInfo;
		List<C_EnterActivityDetail> realList=new List<C_EnterActivityDetail>();

		C_EnterActivityDetail signInItem=new C_EnterActivityDetail();
		signInItem.mainID=101;
		signInItem.activityIcon="Activity_SignIn";
		signInItem.activityTitle=LSCManager.GetLS(LSInfo.签到);
		signInItem.activityType=101;
		realList.Add(signInItem);

		realList.AddRange(inputInfo.activityDetailList);
        CreateProp(realList.Count);
        // Alert rules by case: 101 uses the sign-in check, 15 never alerts, and types 5 and 6
        // alert until their id is recorded in the exchange or seckill list. Any other entry takes
        // the alert count from its matching bigIDList position; if the id appears twice, the later
        // position wins.
        for (int i =0;i<realList.Count;i++){
			bool showAlert=false;
			if(realList[i].mainID==101){
				showAlert=GameData.Instance.theSasayakiSystem.CanClaimSignInReward();
			}else if(realList[i].mainID==15){
				showAlert=false;
			}else
			if(realList[i].activityType==5){
				showAlert=!GameData.Instance.activityExchangeAlreadyAlertIDList.Contains(realList[i].mainID);
			}else if(realList[i].activityType==6){
				showAlert=!GameData.Instance.activitySecKillAlreadyAlertIDList.Contains(realList[i].mainID);
			}else{
				for(int j=0;j<GameData.Instance.timeLimitActivityStatus.bigIDList.Count;j++){
					if(realList[i].mainID==GameData.Instance.timeLimitActivityStatus.bigIDList[j]){
						showAlert=GameData.Instance.timeLimitActivityStatus.alertNumList[j]>0;
					}
				}
			}
			customPropList[i].GetComponent<ActivityProp>().ApplyInfo(realList[i],showAlert);
        }
        HideHighLight();

        // Index 0 always exists here because the sign-in entry is added before the server entries.
        customPropList[0].GetComponent<ActivityProp>().highLightMark.SetActive(true);
    }

    public void HideHighLight(){
        for (int i =0;i<customPropList.Count;i++){
            customPropList[i].GetComponent<ActivityProp>().highLightMark.SetActive(false);
        }
    }

    public void UpdateAlert(){
        for (int i=0;i<customPropList.Count;i++){
            customPropList[i].GetComponent<ActivityProp>().UpdateAlert();
        }
    }

    /// <summary>
    /// Returns the first matching title, or an empty string. The sign-in entry with id 101 is not
    /// in the cached list, so asking for it yields an empty string.
    /// </summary>
    public string GetActivityTitleByMainID(int inputMainID){
		for(int i=0;i<enterActivityResponseCache.activityDetailList.Count;i++){
			if(enterActivityResponseCache.activityDetailList[i].mainID==inputMainID){
				return enterActivityResponseCache.activityDetailList[i].activityTitle;
			}
		}
		return string.Empty;
	}

	public string GetActivityDescriptionByMainID(int inputMainID){
		for(int i=0;i<enterActivityResponseCache.activityDetailList.Count;i++){
			if(enterActivityResponseCache.activityDetailList[i].mainID==inputMainID){
				return enterActivityResponseCache.activityDetailList[i].activityDescription;
			}
		}
		return string.Empty;
	}
}
