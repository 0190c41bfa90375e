/*
 * One row of a cumulative-spend reward list. ApplyInfo shows progress and rewards and picks one of
 * three button states. OnClaimRewardBtnClicked sends a claim request and marks this row as
 * waiting. OnServerConfirmed reaches every row, but only the waiting row switches to claimed.
 */
using UnityEngine;

public class TimeLimitConsumeItemProp : UICustomProp
{
	public UILabel progressLabel;

	public UILabel consumeLabel;

	public GeneralItem[] rewardGeneralItems;

	private C_TLActivitySpendItem itemCache;

	public GameObject claimRewardBtn;

	public GameObject notAchievedBtn;

	public GameObject[] claimedMarks;

	private int mainIDCache;

	private bool waitingForServerConfirmed;

	public void ApplyInfo(C_TLActivitySpendItem inputItem, int inputMainID)
	{
		itemCache = inputItem;
		mainIDCache = inputMainID;
		consumeLabel.text = string.Format(LSCManager.GetLS(LSInfo.累计消费_钻石), inputItem.maxNum);
		progressLabel.text = inputItem.currentNum + "/" + inputItem.maxNum;
		for (int i = 0; i < rewardGeneralItems.Length; i++)
		{
			// Reward slots beyond the reward count are hidden.
			if (i < inputItem.reward.Count)
			{
				rewardGeneralItems[i].ApplyInfo(inputItem.reward[i].GetCItemVersion());
			}
			else
			{
				rewardGeneralItems[i].Hide();
			}
		}
		// Claimed wins over progress; otherwise 300/500 shows not reached and 500/500 or more
		// shows claimable.
		if (inputItem.rewardGotten)
		{
			claimRewardBtn.SetActive(false);
			notAchievedBtn.SetActive(false);
			for (int j = 0; j < claimedMarks.Length; j++)
			{
				claimedMarks[j].SetActive(true);
			}
		}
		else if (inputItem.currentNum < inputItem.maxNum)
		{
			claimRewardBtn.SetActive(false);
			notAchievedBtn.SetActive(true);
			for (int k = 0; k < claimedMarks.Length; k++)
			{
				claimedMarks[k].SetActive(false);
			}
		}
		else
		{
			claimRewardBtn.SetActive(true);
			notAchievedBtn.SetActive(false);
			for (int l = 0; l < claimedMarks.Length; l++)
			{
				claimedMarks[l].SetActive(false);
			}
		}
	}

	public void OnClaimRewardBtnClicked()
	{
		if (itemCache.currentNum >= itemCache.maxNum)
		{
			waitingForServerConfirmed = true;
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_ACTIVITY_SPEND_GET_REWARD(mainIDCache, itemCache.id);
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.不满足条件), LSCManager.GetLS(LSInfo.所以不能领));
		}
	}

	/// <summary>
	/// The flag keeps other rows unchanged; itemCache.rewardGotten is not updated here.
	/// </summary>
	public void OnServerConfirmed()
	{
		if (waitingForServerConfirmed)
		{
			waitingForServerConfirmed = false;
			claimRewardBtn.SetActive(false);
			for (int i = 0; i < claimedMarks.Length; i++)
			{
				claimedMarks[i].SetActive(true);
			}
		}
	}
}
