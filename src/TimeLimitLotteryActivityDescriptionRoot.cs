using UnityEngine;

/// <summary>
/// Rules page of the time-limited hero draw: the event's description and time, the featured
/// reward and the current and next discount grades.
/// </summary>
public class TimeLimitLotteryActivityDescriptionRoot : MonoBehaviour
{
	public UILabel descriptionLabel;

	public UILabel currentRateLabel;

	public UILabel nextRateLabel;

	public GeneralItem rareItem;

	public void ApplyInfo(C_ActivityRetinueResponse inputInfo)
	{
		string description = UIMain.Instance.theActivityPanel.theActivityPropRoot.GetActivityDescriptionByMainID(inputInfo.tabID);
		// Empty start and end strings mean the event has no time limit.
		if (inputInfo.startTime != string.Empty && inputInfo.endTime != string.Empty)
		{
			descriptionLabel.text = description + "\n" + string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_), inputInfo.startTime, inputInfo.endTime);
		}
		else
		{
			descriptionLabel.text = description + "\n" + LSCManager.GetLS(LSInfo.活动时间_永久);
		}
		currentRateLabel.text = inputInfo.currentRateDescription;
		nextRateLabel.text = string.Format(LSCManager.GetLS(LSInfo.还需_积分即可享受_), inputInfo.nextScoreNeeded, inputInfo.nextRateDescription);
		rareItem.ApplyInfo(inputInfo.rareItem);
	}
}
