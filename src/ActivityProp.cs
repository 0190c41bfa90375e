/*
 * One entry in the activity list: it shows a title and icon and remembers the activity type and
 * main id. On click it clears every highlight, highlights itself and tells the activity panel
 * which activity was chosen.
 */
using UnityEngine;

public class ActivityProp:UICustomProp {
	public UILabel activityNameLabel;
	public ActivityPanel.ActivityType relatedActivityType;
	int relatedMainID;
	public UISprite activityIconSprite;
	public GameObject highLightMark;

	public SingleAlertMark theAlertMark;


	public void ApplyInfo(C_EnterActivityDetail inputEnterActivityDetail,bool showAlert){
		activityNameLabel.gameObject.SetActive(true);
		activityNameLabel.text=inputEnterActivityDetail.activityTitle;
		activityIconSprite.spriteName=inputEnterActivityDetail.activityIcon;
		relatedActivityType=(ActivityPanel.ActivityType)inputEnterActivityDetail.activityType;
		relatedMainID=inputEnterActivityDetail.mainID;
		theAlertMark.ApplyInfo(showAlert);
	}

	/// <summary>
	/// Recomputes the alert badge from shared game data. Main id 101 uses the sign-in check.
	/// Exchange and seckill types show the badge until their id is in the matching already-alerted
	/// list. Other activities use the alert count at the id's position in bigIDList, and the badge
	/// is hidden when the id is absent.
	/// </summary>
	public void UpdateAlert(){
		if(relatedMainID==101){
			theAlertMark.ApplyInfo(GameData.Instance.theSasayakiSystem.CanClaimSignInReward());
		}else if(relatedActivityType==ActivityPanel.ActivityType.TimeLimitExchangeActivity){
			theAlertMark.ApplyInfo(!GameData.Instance.activityExchangeAlreadyAlertIDList.Contains(relatedMainID));
		}else if(relatedActivityType==ActivityPanel.ActivityType.TimeLimitSecKillActivity){
			theAlertMark.ApplyInfo(!GameData.Instance.activitySecKillAlreadyAlertIDList.Contains(relatedMainID));
		}else{
			bool alreadyAlert=false;
			for(int i=0;i<GameData.Instance.timeLimitActivityStatus.bigIDList.Count;i++){
				if(GameData.Instance.timeLimitActivityStatus.bigIDList[i]==relatedMainID){
					alreadyAlert=true;
					theAlertMark.ApplyInfo(GameData.Instance.timeLimitActivityStatus.alertNumList[i]>0);
				}
			}
			if(!alreadyAlert){
                theAlertMark.ApplyInfo(false);
            }
        }
    }


    /// <summary>
    /// Clearing all highlights before setting this one keeps a single entry highlighted.
    /// </summary>
    public void OnBtnClicked()
    {
        thePropRoot.GetComponent<ActivityPropRoot>().HideHighLight();
        highLightMark.SetActive(true);
        thePropRoot.GetComponent<ActivityPropRoot>().theActivityPanel.OnActivityPropClicked(relatedActivityType,relatedMainID);
    }
}
