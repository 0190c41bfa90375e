/*
 * Popup for collecting idle rewards. ApplyInfo fills the reward detail and the item grid from
 * player data. The take buttons claim with multiplier 1, 2 or 3, the larger ones after a VIP check
 * and a cost confirmation. The server's confirmation refreshes the detail, closes the panel and
 * shows the gained items, and finishing the close animation returns the UI to the main state.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnHooKPanel : UIBasePopUpPanel
{
	public OnHookRewardDetail theOnHookRewardDetail;

	public Animation topPointAnimation;

	public OnHookItemPropRoot theOnHookItemPropRoot;


	public VellaVexPropRoot theproproot;
	public void ApplyInfo()
	{
		topPointAnimation.Play();
		theOnHookRewardDetail.ApplyInfo();
		
		theproproot.ApplyInfo(GameData.Instance.playerInfo.hangUpPackageItemList.ToArray());

	}

	public void UpdateInfo()
	{
		theOnHookRewardDetail.UpdateInfo();
	}

	public void UpdateItemNum()
	{
	}

	#region BtnClickEvent

	public void OnTakeAllBtnClicked()
	{
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendHangeUpReceiveReward(1);
		
	}
	
	public void OnTakeAllBtnDoubleRewardClicked()
	{
		// Double rewards need VIP level 8; triple rewards further down need level 10.
		if( GameData.Instance.playerInfo.vipLevel < 8)
		{
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(8);
		}
		else
		{
			
			// Counts whole 10-minute blocks since the last calculation, plus one: 25 minutes gives
			// 1500 s, then 2 blocks, then 3, shown as 3*2 = 6 in the double message. Triple
			// charges 10 per block.
			long localTimeDiff = GameTimeManager.instance.Local_MS - GameData.Instance.playerInfo.hangUpInfo.lastCalculationTime;
			
			localTimeDiff /= 1000;
			
			localTimeDiff /= 600;
			
			localTimeDiff += 1;
			
			
			
			UIMain.Instance.PopUpMessageBox( LSCManager.GetLS( LSInfo.双倍领取),
				                                string.Format(LSCManager.GetLS( LSInfo.您是否要花费_钻石获得双倍挂机奖励), localTimeDiff * 2) ,
			                                TakeAllBtnDoubleRewardImpl);
		}
	}
	
	void TakeAllBtnDoubleRewardImpl()
	{
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendHangeUpReceiveReward(2);
	}
	
	public void OnTakeAllBtnTripleRewardClicked()
	{
		if( GameData.Instance.playerInfo.vipLevel < 10)
		{
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(10);
		}
		else
		{
			
			long localTimeDiff = GameTimeManager.instance.Local_MS - GameData.Instance.playerInfo.hangUpInfo.lastCalculationTime;
			
			localTimeDiff /= 1000;
			
			localTimeDiff /= 600;
			
			localTimeDiff += 1;
			
			UIMain.Instance.PopUpMessageBox( LSCManager.GetLS( LSInfo.三倍领取),
				                                string.Format(LSCManager.GetLS( LSInfo.您是否要花费_钻石获得三倍挂机奖励), localTimeDiff * 10) ,
				                                TakeAllBtnTripleRewardImpl);
			
		}
	}
	
	void TakeAllBtnTripleRewardImpl()
	{
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendHangeUpReceiveReward(3);
	}



	/// <summary>
	/// The detail is refreshed before the close animation starts, so it reflects the post-claim
	/// state.
	/// </summary>
	public void OnTakeAllBtnServerConfirmed( List<C_Item> rewardItemList )
	{
		theOnHookRewardDetail.ApplyInfo();
		
		// 关闭自己
		OnReturnBtnClicked();
		
		UIMain.Instance.PopUpSelfDisappearPopUpPanel( rewardItemList );

	}

	public void OnReturnBtnClicked()
	{
		PlayCloseAnimation();
		
	}

	public override void OnCloseAnimationFinished()
	{
		base.OnCloseAnimationFinished();
		
		UIMain.Instance.FadeToUIState(UIState.MainState);
	}

	#endregion
}
