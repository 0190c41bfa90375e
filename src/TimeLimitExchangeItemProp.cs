using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One exchange offer: the items it costs (each showing owned against needed), what it gives and
/// how many exchanges are left.
/// </summary>
public class TimeLimitExchangeItemProp : UICustomProp
{
	public GeneralItemPropRoot costItemPropRoot;

	public GeneralItem[] rewardGeneralItems = new GeneralItem[0];

	public UILabel restTimesLabel;

	public GameObject exchangeBtn;

	public GameObject soldOutMark;

	private C_TLActivityExchangeItem itemCache;

	private int mainIDCache;

	private bool waitingForServerConfirmed;

	public void ApplyInfo(C_TLActivityExchangeItem inputItem, int inputMainID)
	{
		itemCache = inputItem;
		mainIDCache = inputMainID;
		List<C_Item> costList = new List<C_Item>();
		for (int i = 0; i < inputItem.needItemList.Count; i++)
		{
			costList.Add(inputItem.needItemList[i].GetCItemVersion());
		}
		costItemPropRoot.ApplyInfo(costList);
		for (int i = 0; i < rewardGeneralItems.Length; i++)
		{
			if (i < inputItem.reward.Count)
			{
				rewardGeneralItems[i].ApplyInfo(inputItem.reward[i].GetCItemVersion());
			}
			else
			{
				rewardGeneralItems[i].Hide();
			}
		}
		ApplyRestTimes();
	}

	void ApplyRestTimes()
	{
		int restTimes = itemCache.maxNum - itemCache.currentNum;
		restTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.可购买_次), restTimes);
		exchangeBtn.SetActive(restTimes > 0);
		soldOutMark.SetActive(restTimes <= 0);
	}

	public void OnExchangeBtnClicked()
	{
		if (itemCache.currentNum >= itemCache.maxNum)
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.兑换次数已用完));
			return;
		}
		waitingForServerConfirmed = true;
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SEND_ACTIVITY_EXCHANGE_EXCHANGE(mainIDCache, itemCache.id);
	}

	/// <summary>
	/// The exchange went through: one more use is counted and the owned counts are redrawn.
	/// </summary>
	public void OnServerConfirmed()
	{
		if (waitingForServerConfirmed)
		{
			waitingForServerConfirmed = false;
			itemCache.currentNum++;
			ApplyInfo(itemCache, mainIDCache);
		}
	}

	public void OnServerFailedConfirmed()
	{
		waitingForServerConfirmed = false;
	}
}
