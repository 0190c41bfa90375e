/*
 * Fills the recharge screen: the VIP level, a progress bar toward the next VIP level and the
 * diamonds still needed to reach it. The month card and VIP item list are delegated to
 * RechargeVIPItemRoot.
 */
using GameFramework;
using UnityEngine;

//充值界面 点击钻石加号 
public class RechargePanel : MonoBehaviour {
	
	public RechargeVIPPrivilegePreviewInfo	vipPrivilegeRoot;

	public RechargeVIPItemRoot				theRechargeVIPItemRoot;

	public UILabel							vipLevelUpNeedLabel;

	public UILabel							vipLevel;

	public UISlider							vipExpSlider;

	public UILabel							vipExpProgress;



	public void ApplyInfo () {
		Debug.Log ("VIP Level= " + GameData.Instance.playerInfo.vipLevel + ", Exp= " + GameData.Instance.playerInfo.vipExp);

		//暂时对于体验包写法
		if (GameData.Instance.inAuditionMode)
		{
			// In audition mode the month card is made visible before its info is filled.
			SetMonthCardVisibility(true);
		}
		MonthCardInfo ();

		vipLevel.text = GameData.Instance.playerInfo.vipLevel.ToString ();
	
		int vipLevelUpNeedExp = RechargeConfigManager.GetVipConfig (GameData.Instance.playerInfo.vipLevel + 1).vipExp;
		int currentLevelExp = RechargeConfigManager.GetVipConfig (GameData.Instance.playerInfo.vipLevel).vipExp;
		double currentPlayerExp = GameData.Instance.playerInfo.vipExp;
		// At the top VIP level the bar is full and the label shows that level's threshold twice.
		// Otherwise the bar is player exp over the next threshold, so 150 of 300 gives 0.5.
		if (GameData.Instance.playerInfo.vipLevel == RechargeConfigManager.topVIPLevel) {
			vipExpSlider.value = 1.0f;
			vipExpProgress.text = currentLevelExp.ToString () + "/" + currentLevelExp.ToString ();
		} else {
			vipExpSlider.value = (float)currentPlayerExp / (float)vipLevelUpNeedExp;
			vipExpProgress.text = currentPlayerExp.ToString () + "/" + vipLevelUpNeedExp.ToString ();
		}

		// The last entry in vipConfigDic is treated as the highest level. Below it, the label
		// shows the next threshold minus current exp, for example 300 − 150 = 150 diamonds.
		if (GameData.Instance.playerInfo.vipLevel < RechargeConfigManager.vipConfigDic [RechargeConfigManager.vipConfigDic.Count - 1].vipLevel) {
			vipLevelUpNeedLabel.gameObject.SetActive (true);
			vipLevelUpNeedLabel.text = string.Format (LSCManager.GetLS (LSInfo.升级至VIP_还需要充值_钻石), (GameData.Instance.playerInfo.vipLevel + 1).ToString (), RechargeConfigManager.GetVipConfig (GameData.Instance.playerInfo.vipLevel + 1).vipExp - GameData.Instance.playerInfo.vipExp);
		} else {
			vipLevelUpNeedLabel.gameObject.SetActive (false);
		}

		theRechargeVIPItemRoot.ApplyInfo ();
	}
	/// <summary>
	/// 体验包开关月卡
	/// </summary>
	private void  SetMonthCardVisibility(bool inputVisibility)
	{
		theRechargeVIPItemRoot.SetMonthCardVisibility(inputVisibility);
	}
	private void MonthCardInfo(){
		theRechargeVIPItemRoot.MonthCardInfo();
	}

	/// <summary>
	/// Opens the privilege preview at the player's current VIP level and plays its pop-up
	/// animation.
	/// </summary>
	public void AllPrivilegePreviewClick () {
		vipPrivilegeRoot.gameObject.SetActive (true);
		vipPrivilegeRoot.ApplyInfo (GameData.Instance.playerInfo.vipLevel);
		vipPrivilegeRoot.PlayPopUpAnimation ();
	}

	public void OnReturnBtnClick () {
		UIMain.Instance.ReturnToLastUIState ();
	}
}
