/*
 * Passes the exchange list, tab ID, description and time range to the prop root, sets the title,
 * and forwards server success and failure callbacks to the root.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeLimitExchangeActivityPanel : MonoBehaviour
{
	public TimeLimitExchangePropRoot thePropRoot;

	public UILabel titleLabel;

	public void ApplyInfo(List<C_TLActivityExchangeItem> inputExchangeItemList, int inputMainID, string inputTitle, string inputDescription, string startTime, string endTime)
	{
		thePropRoot.ApplyInfo(inputExchangeItemList, inputMainID, inputDescription, startTime, endTime);
		titleLabel.text = inputTitle;
	}

	public void OnServerConfirm()
	{
		thePropRoot.OnServerConfirmed();
	}

	public void OnServerFailedConfirm()
	{
		thePropRoot.OnServerFailedConfirmed();
	}
}
