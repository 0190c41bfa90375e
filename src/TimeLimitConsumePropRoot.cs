/*
 * Sorts spend items, builds one prop per item, and adds the activity time, taken from the first
 * sorted item, under the description.
 */
using System.Collections.Generic;

public class TimeLimitConsumePropRoot : UICustomPropRoot
{
	public UIScrollView theScrollView;

	public UILabel theDescriptionLabel;

	public void ApplyInfo(List<C_TLActivitySpendItem> inputConsumeItemList, int inputMainID, string inputDescription)
	{
		theScrollView.ResetPosition();
		// Sorts the caller's list in place.
		inputConsumeItemList.Sort(CompareTLActivityConsume);
		CreateProp(inputConsumeItemList.Count);
		for (int i = 0; i < inputConsumeItemList.Count; i++)
		{
			customPropList[i].GetComponent<TimeLimitConsumeItemProp>().ApplyInfo(inputConsumeItemList[i], inputMainID);
		}
		// An empty list builds no props and leaves the description text unchanged.
		if (inputConsumeItemList.Count <= 0)
		{
			return;
		}
		C_TLActivitySpendItem firstItem = inputConsumeItemList[0];
		string startTime = firstItem.startTime;
		string endTime = firstItem.endTime;
		if (startTime != string.Empty && endTime != string.Empty)
		{
			theDescriptionLabel.text = inputDescription + "\n" + string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_), startTime, endTime);
		}
		else
		{
			theDescriptionLabel.text = inputDescription + "\n" + LSCManager.GetLS(LSInfo.活动时间_永久);
		}
	}

	public void OnServerConfirmed()
	{
		for (int i = 0; i < customPropList.Count; i++)
		{
			customPropList[i].GetComponent<TimeLimitConsumeItemProp>().OnServerConfirmed();
		}
	}

	/// <summary>
	/// Unclaimed items come before claimed ones, then ascending id, e.g. claimed 1, unclaimed 3 and
	/// unclaimed 2 sort as 2, 3, 1.
	/// </summary>
	private static int CompareTLActivityConsume(C_TLActivitySpendItem a, C_TLActivitySpendItem b)
	{
		if (!a.rewardGotten && b.rewardGotten)
		{
			return -1;
		}
		if (a.rewardGotten && !b.rewardGotten)
		{
			return 1;
		}
		return a.id.CompareTo(b.id);
	}
}
