using System.Collections.Generic;

/// <summary>
/// Scrolling list of exchange offers, with the event's time added after the description.
/// </summary>
public class TimeLimitExchangePropRoot : UICustomPropRoot
{
	public UIScrollView theScrollView;

	public UILabel theDescriptionLabel;

	public void ApplyInfo(List<C_TLActivityExchangeItem> inputExchangeItemList, int inputMainID, string inputDescription, string startTime, string endTime)
	{
		theScrollView.ResetPosition();
		CreateProp(inputExchangeItemList.Count);
		for (int i = 0; i < inputExchangeItemList.Count; i++)
		{
			customPropList[i].GetComponent<TimeLimitExchangeItemProp>().ApplyInfo(inputExchangeItemList[i], inputMainID);
		}
		// Empty start and end strings mean the event has no time limit.
		if (startTime != string.Empty && endTime != string.Empty)
		{
			theDescriptionLabel.text = inputDescription + "\n" + string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_), startTime, endTime);
		}
		else
		{
			theDescriptionLabel.text = inputDescription + "\n" + LSCManager.GetLS(LSInfo.活动时间_永久);
		}
		// Opening the exchange list counts as having seen it, which clears its badge.
		if (!GameData.Instance.activityExchangeAlreadyAlertIDList.Contains(inputMainID))
		{
			GameData.Instance.activityExchangeAlreadyAlertIDList.Add(inputMainID);
		}
	}

	/// <summary>
	/// Only the row waiting for the reply reacts.
	/// </summary>
	public void OnServerConfirmed()
	{
		for (int i = 0; i < customPropList.Count; i++)
		{
			customPropList[i].GetComponent<TimeLimitExchangeItemProp>().OnServerConfirmed();
		}
	}

	public void OnServerFailedConfirmed()
	{
		for (int i = 0; i < customPropList.Count; i++)
		{
			customPropList[i].GetComponent<TimeLimitExchangeItemProp>().OnServerFailedConfirmed();
		}
	}
}
