/*
 * Shows the outcome of a reborn. RebornResultPanel fills former and after labels from a
 * RebornDisplayInfo and hides the talent-point change when the value did not change. It asks
 * RebornResultFunctionUnlockPropRoot to list features tied to upcoming reborns. Each feature is
 * drawn by a RebornResultFunctionUnlockProp as unlocked or locked, by comparing its required
 * reborn count with the player's. Finally, the player's reborn count selects at most one tutorial
 * to trigger.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameFramework;

//转生提示界面
public class RebornResultFunctionUnlockProp : UICustomProp{

	public UISprite			functionIcon;

	public UILabel			functionNameLabel;
	
	public UILabel			functionDescriptionLabel;

	public UILabel			functionLockedLabel;

	public GameObject 		unlockedMark;
	
	public GameObject 		lockedMark;

	public void ApplyInfo (PlayerEXPConfigManager.RebornUnlockFunctionInfo inputUnlockFunctionInfo) {
		// Counts as unlocked when the player's reborn count is at least the required one, so 3
		// reborns against a requirement of 3 is unlocked.
		bool alreadyUnlocked = GameData.Instance.playerInfo.rebornTimes >= inputUnlockFunctionInfo.rebornTimes;

		functionIcon.spriteName = inputUnlockFunctionInfo.unlockFunctionIcon;
		functionNameLabel.text = inputUnlockFunctionInfo.unlockFunctionName;
		
		functionDescriptionLabel.text = inputUnlockFunctionInfo.unlockFunctionDescription;

		if (alreadyUnlocked)
		{
			functionLockedLabel.gameObject.SetActive(false);
			unlockedMark.SetActive(true);
			lockedMark.SetActive(false);
		}
		else
		{
			functionLockedLabel.gameObject.SetActive(true);
			// The locked label receives the required reborn count as its format argument.
			functionLockedLabel.text = string.Format(LSCManager.GetLS(LSInfo._转后开启), inputUnlockFunctionInfo.rebornTimes);
			unlockedMark.SetActive(false);
			lockedMark.SetActive(true);
		}
	}
}
public class RebornResultFunctionUnlockPropRoot : UICustomPropRoot{
	/// <summary>
	/// 显示转生后功能解锁的提示
	/// </summary>
	/// <param name="inputRebornTime">Input reborn time.</param>
	public void ApplyInfo (int inputRebornTime) {
		// Collects entries from the configs for the given reborn count and the next two, in that
		// order. It keeps only entries whose required function version the current function
		// version has already reached.
		List<PlayerEXPConfigManager.RebornUnlockFunctionInfo> unlockInfoList = new List<PlayerEXPConfigManager.RebornUnlockFunctionInfo> ();
		for (int i = 0; i < 3; ++i) {
			PlayerEXPConfigManager.RebornConfig itemConfig = PlayerEXPConfigManager.GetRebornConfig (inputRebornTime + i);
			for (int j = 0; j < itemConfig.rebornUnlockFunctionInfoList.Count; ++j)
			{
				if (itemConfig.rebornUnlockFunctionInfoList[j].functionVersionNeeded <= FunctionVersionManager.Instance.FunctionVersion)
				{
					unlockInfoList.Add (itemConfig.rebornUnlockFunctionInfoList[j]);
				}
			}

		}

		//临时限制 
		int itemCount = (int)Mathf.Min (unlockInfoList.Count, 3);
		// Shows at most three props. With five gathered entries, only the first three appear,
		// taken from the earliest reborn configs.
		CreateProp (itemCount);

		for (int i = 0; i < customPropList.Count; ++i) {
			// Names follow list order, for example RebornResultFunctionUnlockProp0.
			customPropList[i].name = "RebornResultFunctionUnlockProp" + i.ToString();
		}
		for (int i = 0; i < customPropList.Count; ++i)
		{
			// Prop i shows entry i, so this relies on CreateProp leaving exactly itemCount props
			// in customPropList.
			customPropList[i].GetComponent<RebornResultFunctionUnlockProp> ().ApplyInfo (unlockInfoList [i]);
		}
	}
}

public class RebornResultPanel  : MonoBehaviour {
	
	public UILabel levelCapFormerLabel;

	public UILabel HPFormerLabel;

	public UILabel damageFormerLabel;

	public UILabel talentPtFormerLabel;

	public UILabel levelCapAfterLabel;

	public UILabel HPAfterLabel;

	public UILabel damageAfterLabel;

	public UILabel talentPtAfterLabel;

	public GameObject talentPtChangeRoot;

	public RebornResultFunctionUnlockPropRoot theFunctionUnlockRoot;

	/// <summary>
	/// Level caps are shown as plain integers, and the other values use the shared number
	/// formatting.
	/// </summary>
	public void ApplyInfo (RebornDisplayInfo inputDisplayInfo) {
		levelCapFormerLabel.text = inputDisplayInfo.levelCapFormerValue.ToString ();
		HPFormerLabel.text = HelperTools.TranslateDoubleToGString (inputDisplayInfo.HPFormerValue);
		damageFormerLabel.text = HelperTools.TranslateDoubleToGString (inputDisplayInfo.damageFormerValue);
		talentPtFormerLabel.text = HelperTools.TranslateLongToGString (inputDisplayInfo.talentPtFormerValue);

		levelCapAfterLabel.text = inputDisplayInfo.levelCapAfterValue.ToString ();
		HPAfterLabel.text = HelperTools.TranslateDoubleToGString (inputDisplayInfo.HPAfterValue);
		damageAfterLabel.text = HelperTools.TranslateDoubleToGString (inputDisplayInfo.damageAfterValue);
		talentPtAfterLabel.text = HelperTools.TranslateLongToGString (inputDisplayInfo.talentPtAfterValue);
		
		// The unlock list starts from the player's current reborn count, not from a value carried
		// in inputDisplayInfo.
		theFunctionUnlockRoot.ApplyInfo(GameData.Instance.playerInfo.rebornTimes);
		//当天赋增加为0的时候，隐藏显示，否则显示+X天赋点
		if( inputDisplayInfo.talentPtFormerValue == inputDisplayInfo.talentPtAfterValue)
		{
			talentPtChangeRoot.SetActive(false);
		}else
		{
			talentPtChangeRoot.SetActive(true);
		}
		Debug.LogError ("GameData.Instance.playerInfo.rebornTimes = " + GameData.Instance.playerInfo.rebornTimes);
		// The first reborn advances the running tutorial step. Each later count listed here maps
		// to its own tutorial id, and unlisted counts such as 12, 14 or anything above 60 trigger
		// nothing. The second argument is true for counts up to 22 and false from 30 on.
		if (GameData.Instance.playerInfo.rebornTimes == 1) {
			TutorialManager.Instance.OnTutorialStep();	
		}else if(GameData.Instance.playerInfo.rebornTimes == 2)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.Tutorial_GuidForRebornSuccess ,true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 3)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.Tutorial_GuidForRebornSuccess3 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 4)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn4 , true))
				return ;
		}
		else if(GameData.Instance.playerInfo.rebornTimes == 5)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn5 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 6)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn6 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 7)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn7 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 8)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn8 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 9)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn9 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 10)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn10 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 11)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn11 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 13)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn13 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 15)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn15 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 16)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn16 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 20)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn20 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 22)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn22 , true))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 30)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn30 , false))
				return ;
		}
		else if(GameData.Instance.playerInfo.rebornTimes == 35)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn35 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 38)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn38 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes ==40 )
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn40 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 42)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn42 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 44)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn44 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 46)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn46 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 50)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn50 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 55)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn55 , false))
				return ;
		}else if(GameData.Instance.playerInfo.rebornTimes == 60)
		{
			if( TutorialManager.Instance.CheckTutorial(TutorialFBG.guidForReborn60 , false))
				return ;
		}
	}

	/// <summary>
	/// Closing returns to the UI state that came before this panel.
	/// </summary>
	public void OnCloseBtnClicked () {
		UIMain.Instance.ReturnToLastUIState ();
	}
}
