/*
 * Shows a limited-time draw activity: score, rank, single and ten-draw prices, the free-draw
 * cooldown and one featured retinue. ApplyInfo stores the server response in infoCache and its
 * tabID in mainIDCache. The click handlers read both to check diamonds and send a draw request
 * with count 0 (free), 1 or 10, so ApplyInfo must run before any handler. OnDrawServerConfirmed
 * copies the changed fields of a draw result into the cache, renders it again through ApplyInfo
 * and opens the reward root.
 */
using System;
using UnityEngine;

public class TimeLimitAwesomeHeroActivity : MonoBehaviour
{
	public UILabel titleLabel;

	public GameObject descriptionRoot;

	public TimeLimitLotteryActivityDescriptionRoot theDescriptionRoot;

	public TimeLimitAHActivityRankingPropRoot thePropRoot;

	public UILabel activityTimeLabel;

	public UILabel recentPointLabel;

	public UILabel recentRankLabel;

	public UILabel retinueNameLabel;

	public UISprite retinueApptitudeLabel;

	public UITexture retinueTexture;

	public UISprite retinueBorder;

	public UISprite retinueType;

	public EntourageStarRoot retinueStar;

	public UILabel specailDrawBtnLabel;

	public GameObject normalCostRoot;

	public UILabel normalCostLabelinNormalCostRoot;

	public GameObject discountCostRoot;

	public UILabel normalCostLabelInDiscountCostRoot;

	public UILabel discountCostLabel;

	public GameObject freeDrawBtn;

	public GameObject singleDrawBtmn;

	public GameObject singleDrawCostRoot;

	public UILabel formerTenCostLabel;

	public UILabel tenCostLabel;

	public UILabel nextRewardGradeLabel;

	public SelfUpdateTimeLabel nextFreeDrawTimeLabel;

	public bool canFreeDraw;

	public TimeLimitAwesomeHeroDrawCardRewardRoot theDrawCardRewardRoot;

	/// <summary>
	/// Tab ID from the last response; every draw request sends it as its first argument.
	/// </summary>
	private int mainIDCache;

	/// <summary>
	/// Last response shown; OnDrawServerConfirmed overwrites its fields, and the handlers and the
	/// description root read it.
	/// </summary>
	private C_ActivityRetinueResponse infoCache;

	public void ApplyInfo(C_ActivityRetinueResponse response, string inputTitle, string inputDescription)
	{
		titleLabel.text = inputTitle;
		ApplyInfo(response);
	}

	private void ApplyInfo(C_ActivityRetinueResponse response)
	{
		infoCache = response;
		mainIDCache = response.tabID;
		recentPointLabel.text = response.score.ToString();
		recentRankLabel.text = response.rank.ToString();
		// Swaps the text keyed 无折扣 inside the rate description for the text keyed 抽一次 before
		// putting it on the special-draw button.
		specailDrawBtnLabel.text = response.currentRateDescription.Replace(LSCManager.GetLS(LSInfo.无折扣), LSCManager.GetLS(LSInfo.抽一次));
		nextRewardGradeLabel.text = string.Format(LSCManager.GetLS(LSInfo.还需_积分即可享受_), response.nextScoreNeeded, response.nextRateDescription);
		// Only a rate strictly between 0 and 1 counts as a discount; the struck price is the paid
		// price divided by the rate and truncated, e.g. 90 / 0.9 gives 100. A rate of 0, 1 or more
		// shows the plain price.
		if (response.currentRate > 0.0 && response.currentRate < 1.0)
		{
			normalCostRoot.SetActive(false);
			discountCostRoot.SetActive(true);
			normalCostLabelInDiscountCostRoot.text = ((int)(response.singleDrawDiamondCost / response.currentRate)).ToString();
			discountCostLabel.text = response.singleDrawDiamondCost.ToString();
		}
		else
		{
			normalCostRoot.SetActive(true);
			normalCostLabelinNormalCostRoot.text = response.singleDrawDiamondCost.ToString();
			discountCostRoot.SetActive(false);
		}
		// The former ten-draw price is truncated to int before the multiply, e.g. 85 / 0.9 = 94.4
		// becomes 94, then 940. A rate of 0 means no discount, so the paid price is used as is.
		formerTenCostLabel.text = ((int)(response.currentRate > 0.0 ? response.singleDrawDiamondCost / response.currentRate : response.singleDrawDiamondCost) * 10).ToString();
		// The ten-draw price comes straight from the server and is not derived from the rate.
		tenCostLabel.text = response.nextTenDrawDiamondCost.ToString();
		// freeDrawTimes holds the time of the last free draw (OnDrawServerConfirmed fills it from
		// lastFreeDrawTime). The free draw opens once Local_MS reaches that time plus
		// coolDownDrawTime, e.g. 1,000,000 + 600,000 opens at 1,600,000. A value of 0 or less
		// opens it at once.
		if (response.freeDrawTimes <= 0 || GameTimeManager.instance.Local_MS >= response.freeDrawTimes + response.coolDownDrawTime)
		{
			nextFreeDrawTimeLabel.Stop();
			nextFreeDrawTimeLabel.GetComponent<UILabel>().text = LSCManager.GetLS(LSInfo.可以免费抽取);
			canFreeDraw = true;
			freeDrawBtn.SetActive(true);
			singleDrawBtmn.SetActive(false);
			singleDrawCostRoot.SetActive(false);
		}
		else
		{
			// Counts down to the moment the free draw reopens; until then only the paid
			// single-draw button and its cost are shown.
			nextFreeDrawTimeLabel.Init(response.freeDrawTimes + response.coolDownDrawTime, SelfUpdateTimeLabel.TimeFormatType.ChineseBasicVersion);
			canFreeDraw = false;
			freeDrawBtn.SetActive(false);
			singleDrawBtmn.SetActive(true);
			singleDrawCostRoot.SetActive(true);
		}
		RetinueConfigManger.RetinueConfig retinueConfig;
		// Type 2 is looked up through GetRetinueConfigForTargetCrack and type 7 through
		// GetRetinueConfig. Both fill the same widgets. Any other type only logs an error and
		// leaves the previous portrait in place.
		if (response.rareItem.type == 2)
		{
			retinueConfig = RetinueConfigManger.GetRetinueConfigForTargetCrack(response.rareItem.ItemID);
			HelperTools.SetRetinueTextures(retinueConfig.relatedPrefabName, retinueTexture);
			retinueBorder.spriteName = retinueConfig.startRaise.ToString();
			retinueType.spriteName = retinueConfig.smallHeroType.ToString();
			retinueStar.SetStarNum(retinueConfig.startRaise);
			retinueNameLabel.text = retinueConfig.name;
			retinueApptitudeLabel.spriteName = HelperTools.GetRetinueScore(retinueConfig.startRaise);
			retinueApptitudeLabel.MakePixelPerfect();
		}
		else if (response.rareItem.type == 7)
		{
			RetinueConfigManger.RetinueConfig retinueConfig2 = RetinueConfigManger.GetRetinueConfig(response.rareItem.ItemID);
			HelperTools.SetRetinueTextures(retinueConfig2.relatedPrefabName, retinueTexture);
			retinueBorder.spriteName = retinueConfig2.startRaise.ToString();
			retinueType.spriteName = retinueConfig2.smallHeroType.ToString();
			retinueStar.SetStarNum(retinueConfig2.startRaise);
			retinueNameLabel.text = retinueConfig2.name;
			retinueApptitudeLabel.spriteName = HelperTools.GetRetinueScore(retinueConfig2.startRaise);
			retinueApptitudeLabel.MakePixelPerfect();
		}
		else
		{
			Debug.LogError("EpicFail response.rareItem.type = " + response.rareItem.type);
		}
		// A range is shown only when both times are non-empty; if either is empty, the text keyed
		// 永久 is shown instead.
		if (response.startTime != string.Empty && response.endTime != string.Empty)
		{
			activityTimeLabel.text = response.startTime + "\n-\n" + response.endTime;
		}
		else
		{
			activityTimeLabel.text = LSCManager.GetLS(LSInfo.永久);
		}
	}

	/// <summary>
	/// Fills the description from the cached response, so ApplyInfo must have run first.
	/// </summary>
	public void OnDescriptionBtnClicked()
	{
		descriptionRoot.SetActive(true);
		theDescriptionRoot.ApplyInfo(infoCache);
	}

	public void OnCloseDescriptionBtnClicked()
	{
		descriptionRoot.SetActive(false);
	}

	/// <summary>
	/// A free draw needs both canFreeDraw and at least one rebirth; otherwise a message box is
	/// shown and no request is sent.
	/// </summary>
	public void OnFreeDrawBtnClicked()
	{
		if (canFreeDraw)
		{
			if (GameData.Instance.playerInfo.rebornTimes >= 1)
			{
				GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.SEND_DRAW_ACTIVITY_RETINUE(mainIDCache, 0);
			}
			else
			{
				UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.转生1次后才可免费抽奖));
			}
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.免费抽冷却中));
		}
	}

	/// <summary>
	/// The shortfall is passed to the popup, e.g. a cost of 90 with 30 diamonds held passes 60.
	/// </summary>
	public void OnSpecialDrawBtnClicked()
	{
		if (GameData.Instance.playerInfo.Diamond >= (double)infoCache.singleDrawDiamondCost)
		{
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_DRAW_ACTIVITY_RETINUE(mainIDCache, 1);
		}
		else
		{
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(infoCache.singleDrawDiamondCost - GameData.Instance.playerInfo.Diamond);
		}
	}

	/// <summary>
	/// Same check as the single draw, against the ten-draw price and with count 10.
	/// </summary>
	public void OnTenDrawBtnClicked()
	{
		if (GameData.Instance.playerInfo.Diamond >= (double)infoCache.nextTenDrawDiamondCost)
		{
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_DRAW_ACTIVITY_RETINUE(mainIDCache, 10);
		}
		else
		{
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(infoCache.nextTenDrawDiamondCost - GameData.Instance.playerInfo.Diamond);
		}
	}

	/// <summary>
	/// Only the rate, score, rank, cost and free-draw fields are updated; tabID, rareItem, the
	/// times and coolDownDrawTime keep their values from the last full response.
	/// </summary>
	public void OnDrawServerConfirmed(C_DrawActivityRetinueResponse response)
	{
		infoCache.rank = response.rank;
		infoCache.score = response.score;
		infoCache.freeDrawTimes = response.lastFreeDrawTime;
		infoCache.currentRate = response.currentRate;
		infoCache.currentRateDescription = response.currentRateDescription;
		infoCache.nextRate = response.nextRate;
		infoCache.nextRateDescription = response.nextRateDescription;
		infoCache.nextScoreNeeded = response.nextScoreNeeded;
		infoCache.singleDrawDiamondCost = response.singleDrawDiamondCost;
		infoCache.nextTenDrawDiamondCost = response.nextTenDrawDiamondCost;
		ApplyInfo(infoCache);
		theDrawCardRewardRoot.gameObject.SetActive(true);
		theDrawCardRewardRoot.ApplyInfo(response, mainIDCache);
		UIMain.Instance.theFxHideFlagManager.Hide(FlagEnum.TimeLimitAwesomeHeroGetItemGlowTimeTime_Flag);
	}

	/// <summary>
	/// For type 2, the preview gets a temporary type 7 item built from the config's ID with count
	/// 1. Other types preview the rare item itself.
	/// </summary>
	public void OnRetinueRenderingTextureClicked()
	{
		if (infoCache.rareItem.type == 2)
		{
			RetinueConfigManger.RetinueConfig retinueConfigForTargetCrack = RetinueConfigManger.GetRetinueConfigForTargetCrack(infoCache.rareItem.ItemID);
			C_Item tempItem = new C_Item
			{
				type = 7,
				ItemID = retinueConfigForTargetCrack.ID,
				Num = 1.0
			};
			UIMain.Instance.PopUpgetEntireCardBoxForPreview(tempItem);
		}
		else
		{
			UIMain.Instance.PopUpgetEntireCardBoxForPreview(infoCache.rareItem);
		}
	}

	/// <summary>
	/// Reads rankInfoCache from the activity panel, which must be filled before this is called.
	/// </summary>
	public void OnRankInfoServerConfirmed()
	{
		thePropRoot.ApplyInfo(UIMain.Instance.theActivityPanel.rankInfoCache);
	}

	/// <summary>
	/// Redraws only the featured retinue from the cache, with the same type 2 / type 7 branches as
	/// ApplyInfo; other types are skipped with no log.
	/// </summary>
	public void CreateCharacterModelFromCache()
	{
		if (infoCache.rareItem.type == 2)
		{
			RetinueConfigManger.RetinueConfig retinueConfigForTargetCrack = RetinueConfigManger.GetRetinueConfigForTargetCrack(infoCache.rareItem.ItemID);
			HelperTools.SetRetinueTextures(retinueConfigForTargetCrack.relatedPrefabName, retinueTexture);
			retinueBorder.spriteName = retinueConfigForTargetCrack.startRaise.ToString();
			retinueType.spriteName = retinueConfigForTargetCrack.smallHeroType.ToString();
			retinueStar.SetStarNum(retinueConfigForTargetCrack.startRaise);
			retinueNameLabel.text = retinueConfigForTargetCrack.name;
			retinueApptitudeLabel.spriteName = HelperTools.GetRetinueScore(retinueConfigForTargetCrack.startRaise);
			retinueApptitudeLabel.MakePixelPerfect();
		}
		else if (infoCache.rareItem.type == 7)
		{
			RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(infoCache.rareItem.ItemID);
			HelperTools.SetRetinueTextures(retinueConfig.relatedPrefabName, retinueTexture);
			retinueBorder.spriteName = retinueConfig.startRaise.ToString();
			retinueType.spriteName = retinueConfig.smallHeroType.ToString();
			retinueStar.SetStarNum(retinueConfig.startRaise);
			retinueNameLabel.text = retinueConfig.name;
			retinueApptitudeLabel.spriteName = HelperTools.GetRetinueScore(retinueConfig.startRaise);
			retinueApptitudeLabel.MakePixelPerfect();
		}
	}
}
