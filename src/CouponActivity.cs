/*
 * Coupon redemption form: it clears the input when opened and sends the entered code to the
 * server. On confirmation it shows the rewarded items and clears the input again.
 */
using UnityEngine;

public class CouponActivity : MonoBehaviour {
	public UIInput couponCodeInput;

	/// <summary>
	/// Holds the time of the last sent request; starting at -1 lets the first request through once
	/// the clock passes 4999 ms.
	/// </summary>
	long lastCouponMS=-1;
	public void ApplyInfo(){
		couponCodeInput.value=string.Empty;
	}

	public void OnCloseBtnClicked(){
		UIMain.Instance.ReturnToLastUIState();
	}

	public void OnClaimRewardBtnClicked(){
		// Allows one request per 5000 ms. Codes shorter than 8 characters are rejected locally and
		// do not start the throttle.
		if(GameTimeManager.instance.Local_MS>lastCouponMS+5000){
			if(couponCodeInput.value.Length>=8){
				GameMain.instance.EnterWaitServerPanel();
				lastCouponMS=GameTimeManager.instance.Local_MS;
				NetSender.instance.SEND_COUPON_GET_REWARD(couponCodeInput.value);
			}else{
				UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.错误),LSCManager.GetLS(LSInfo.兑换码错误));
			}
		}else{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.错误),LSCManager.GetLS(LSInfo.服务器繁忙_请稍后再兑换));
		}
	}
	public void OnServerConfirmed(C_CouponReward reward){
        UIMain.Instance.PopUpGetItemPanel(reward.Reward);
		couponCodeInput.value=string.Empty;
	}
}
