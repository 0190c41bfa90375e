/*
 * Shows the soul-fixing screen from the player's fixSoulInfo. It covers the level, shard count
 * against the next cost, the current and next bonus, the special reward text and the light-path
 * status. ApplyInfo(bool) rebuilds all of it and caches whether the shards are enough. The
 * server-response overload refreshes with isInit false, so the newly lit point bursts. Pressing
 * light sends the request when the cached check passed; otherwise it hides the path effects behind
 * a message box whose callbacks restore them.
 */
using UnityEngine;

public class FixSoulPanel : MonoBehaviour {
	
	//----------------------------------------------------------------------------
	// Main Information Part
	
	public UILabel fixSoulAtrributeLabel;
	public UILabel fixSoulAtrributePercentageLabel;
	public UILabel fixSoulLvLabel;
	public UILabel lightSoulAtrributeLabel;
	public UILabel consumeLightPathLabel;
	
	public FixSoulLightPathStatus theFixSoulLightPathStatus;
	
	
	/// <summary>
	/// Only ApplyInfo sets this, so it reflects the shard count at the last refresh.
	/// </summary>
	private bool isEnough;
	
	//----------------------------------------------------------------------------
	// Information Part
	public FixSoullInfoPopUp specialRewardPopUp;
	public UILabel			specialRewardDescriptionLabel;
	
	public GameObject lightPatnBtnGo;//点亮断光之路按钮的游戏物体
	
	public void ApplyInfo(C_FixSoulResponse result)
	{
		Debug.Log ("返回的 补魂等级:"+result.soulLevel+",点:"+result.soulPt+",ID:"+result.soulID);
		// The response is only logged; the refresh reads GameData, so the player data must already
		// be updated when this runs.
		ApplyInfo (false);
	}
	
	public void ApplyInfo(bool isInit)
	{
		isEnough = false;
		CloseSpecialInfoPop ();//关闭详情
		
		Debug.Log ("记录显示的 补魂等级 :"+GameData.Instance.playerInfo.fixSoulInfo.soulLevel+
		           ": 点 :"+GameData.Instance.playerInfo.fixSoulInfo.soulPoint+" :ID :"+GameData.Instance.playerInfo.fixSoulInfo.soulID);
		
		FixSoulConfigManager.FixSoulConfig config = FixSoulConfigManager.GetFixSoulConfig(GameData.Instance.playerInfo.fixSoulInfo.soulID);

		fixSoulLvLabel.text = "[ffd995]" + LSCManager.GetLS (LSInfo.补魂) + "\nLV[-]" + GameData.Instance.playerInfo.fixSoulInfo.soulLevel.ToString ();
		
		// For example, 40 shards against a cost of 50 shows "40/50", leaves isEnough false and
		// hides the light button.
		if (GameData.Instance.playerInfo.soulPt >= config.consumeCrack) {
			isEnough = true;//材料充足
		}
		
		consumeLightPathLabel.text = GameData.Instance.playerInfo.soulPt.ToString () + "/" + config.consumeCrack.ToString();
		
		lightPatnBtnGo.SetActive ((GameData.Instance.playerInfo.soulPt >= config.consumeCrack));
		
		BonusBattleInfo thisBenefit;
		
		//----------------------------------------------------------------------------
		// 当前光环
		thisBenefit = FixSoulConfigManager.GetBonusBattleInfo(GameData.Instance.playerInfo.fixSoulInfo.soulID - 1);
		
		fixSoulAtrributeLabel.text = thisBenefit.GetChineseString();
		fixSoulAtrributePercentageLabel.text = thisBenefit.GetPercentageUpChineseString();
		
		
		// At soulPoint 6, the next-bonus label becomes a prompt to enter the next level.
		if (GameData.Instance.playerInfo.fixSoulInfo.soulPoint == 6) {
			lightSoulAtrributeLabel.text = "[ffd995]"+LSCManager.GetLS(LSInfo.点击进入下一级)+"[-]";
		}else {
			lightSoulAtrributeLabel.text = FixSoulConfigManager.GetFixSoulAttributeByID(GameData.Instance.playerInfo.fixSoulInfo.soulID);
		}
         
		//----------------------------------------------------------------------------
		// Information

		specialRewardDescriptionLabel.text = FixSoulConfigManager.GetFixSoulSpecialReward(GameData.Instance.playerInfo.fixSoulInfo.soulID);
		
		//----------------------------------------------------------------------------
		
		if (GameData.Instance.playerInfo.fixSoulInfo.soulPoint >= 0) {
			theFixSoulLightPathStatus.ApplyInfo(GameData.Instance.playerInfo.fixSoulInfo.soulPoint,isInit);
		}
	}
	
	
	public void OnLightSoulClick()//点亮按钮的点击事件
	{
		if (isEnough) {
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SendFixSoul();
		} else {
			// Effects are hidden while the box is open. Both callbacks restore them, and only the
			// confirm callback also moves to level select.
			theFixSoulLightPathStatus.HideFx();
			UIMain.Instance.PopUpMessageBox(
				LSCManager.GetLS(LSInfo.材料不足),//材料不足
				LSCManager.GetLS(LSInfo.您的灵魂碎片不足_首次击败关底BOSS可获得灵魂碎片_是否前往关卡挑战),
				LSCManager.GetLS(LSInfo.前往关卡),//前往关卡
				LSCManager.GetLS(LSInfo.返回),//返回
				ShowFxAdnFadeToSelectLevelPanel,
				ShowFx
				);
			
		}
		
	}
	
	private void ShowFxAdnFadeToSelectLevelPanel()
	{
		theFixSoulLightPathStatus.RestoreFx();
		UIMain.Instance.FadeToLevelSelectState();
	}
	private void ShowFx()
	{
		theFixSoulLightPathStatus.RestoreFx();
	}
	
	public void SpecialRewardInfoPopClick()
	{
		// The effects come back when the popup's close animation finishes.
		specialRewardPopUp.PopUp();//弹出传说族详情
		theFixSoulLightPathStatus.HideFx();
	}
	
	public void CloseSpecialInfoPop()
	{
		specialRewardPopUp.Close();//默认 关闭传说族详情
	}
	
	public void OnReturnBtnClick()
	{
		UIMain.Instance.ReturnToLastUIState();
	}
}
