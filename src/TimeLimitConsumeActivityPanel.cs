/*
 * Passes a spend-activity list, tab ID and description to its prop root, sets the title, and
 * forwards server confirmation to the root.
 */
using System.Collections.Generic;
using UnityEngine;

public class TimeLimitConsumeActivityPanel : MonoBehaviour
{
	public TimeLimitConsumePropRoot thePropRoot;

	public UILabel titleLabel;

	public void ApplyInfo(List<C_TLActivitySpendItem> inputConsumeItemList, int inputMainID, string inputTitle, string inputDescription)
	{
		thePropRoot.ApplyInfo(inputConsumeItemList, inputMainID, inputDescription);
		titleLabel.text = inputTitle;
	}

	public void OnServerConfirm()
	{
		thePropRoot.OnServerConfirmed();
	}
}
