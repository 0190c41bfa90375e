/*
 * Drives the raise screen for one weapon. ApplyInfo caches the weapon, gates the raise button on
 * reborn count, shows the current and one-raise-higher previews, shows the raise-stone and crack
 * ingredient costs, and works out how many raises in a row are affordable. Click handlers read the
 * flags and counts ApplyInfo leaves in fields, so ApplyInfo must run before any of them. Raise
 * requests go to the server through NetSender behind a wait panel, and the response handler
 * re-reads the weapon from GameData by ItemID and applies it again.
 */
using UnityEngine;

public class EquipmentRaisePanel : MonoBehaviour 
{
	public GameObject previousEquipmentBtn;
	public GameObject nextEquipmentBtn;

	public EquipmentRaisePanelEquipmentDetail beforeEquipmentDetail;
	public EquipmentRaisePanelEquipmentDetail afterEquipmentDetail;

	public GeneralItem firstIngrediantGeneralItem;
	public UILabel firstIngrediantNumLabel;
	public GeneralItem secondIngrediantGeneralItem;
	public UILabel secondIngrediantNumLabel;

	/// <summary>
	/// Set only by ApplyInfo; every other method reads its ItemID or raise, so it is null until the
	/// first ApplyInfo.
	/// </summary>
	private C_Weapon targetEquipmentCache;

	public UILabel limitOfRebornLabel;

	public GameObject raiseBtn_Normal;
	public GameObject raiseBtn_Gray;
	public GameObject oneBtnRaiseBtn_Normal;
	public GameObject oneBtnRaiseBtn_Gray;
	public UILabel oneBtnTimesLabel;

	/// <summary>
	/// These start as empty items and are replaced only when ApplyInfo finds that ingredient
	/// required, so a hidden ingredient keeps the last item assigned to it.
	/// </summary>
	private C_Item firstIngrediantItemCache = new C_Item();
	private C_Item secondIngrediantItemCache = new C_Item();

	
	private bool raiseStoneIsEnough;
	/// <summary>
	/// Stones needed minus stones held, written only when stones are required; the purchase prompt
	/// and order read it only when raiseStoneIsEnough is false, and in that case it is positive.
	/// </summary>
	private int raiseStoneLackNum;
	private bool crackNumIsEnough;

	/// <summary>
	/// Number of raises in a row affordable now, set by CalculateOneBtnRaiseTimes; it gates the
	/// one-button raise.
	/// </summary>
	private int oneBtnRaiseTimes;


	public void Refresh()
	{
		// Looks the weapon up again by ItemID so the panel shows the state now stored in GameData.
		C_Weapon targetWeapon = GameData.Instance.playerInfo.GetWeapon(targetEquipmentCache.ItemID);
		ApplyInfo(targetWeapon);
	}

	public void ApplyInfo(C_Weapon targetEquipment)
	{
		targetEquipmentCache = targetEquipment;

		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetEquipment.ItemID);

		EquipmentConfigManger.EquipmentRaiseConfig theRaiseConfig = EquipmentConfigManger.GetEquipmentRaiseConfig(targetEquipment.raise);
		// A requirement of 0 hides the label and enables the button; otherwise, e.g. needing 2
		// reborns with 1 done, the label turns red and the gray button shows.
		if(theRaiseConfig.needPlayerRebornTimes > 0)
		{
			limitOfRebornLabel.gameObject.SetActive(true);
			if(GameData.Instance.playerInfo.rebornTimes >= theRaiseConfig.needPlayerRebornTimes)
			{
				limitOfRebornLabel.text = string.Format(LSCManager.GetLS(LSInfo.需要_转), theRaiseConfig.needPlayerRebornTimes);
				raiseBtn_Normal.SetActive(true);
				raiseBtn_Gray.SetActive(false);
			}
			else
			{
				limitOfRebornLabel.text = "[FF0000]" + string.Format(LSCManager.GetLS(LSInfo.需要_转), theRaiseConfig.needPlayerRebornTimes);
				raiseBtn_Normal.SetActive(false);
				raiseBtn_Gray.SetActive(true);
			}
		}
		else
		{
			limitOfRebornLabel.gameObject.SetActive(false);
			raiseBtn_Normal.SetActive(true);
			raiseBtn_Gray.SetActive(false);
		}

		// The raise increment applies only to the new object, so targetEquipment.raise stays
		// unchanged for the before view.
		C_Weapon afterRaiseDataCopy = new C_Weapon();
		afterRaiseDataCopy.Copy(targetEquipment);
		afterRaiseDataCopy.raise++;

		beforeEquipmentDetail.ApplyInfo(targetEquipment);
		afterEquipmentDetail.ApplyInfo(afterRaiseDataCopy);
		//获得第一要素
		EquipmentConfigManger.EquipmentRaiseConfig erc = EquipmentConfigManger.GetEquipmentRaiseConfig(targetEquipment.raise);

		// erc uses the same key as theRaiseConfig, so both describe the cost of the weapon's
		// current raise level.
		if(erc.raiseStoneNum > 0)
		{					
			C_Item raiseStoneIngrediant = new C_Item();
			raiseStoneIngrediant.ItemID = (int)ItemConst.ID.升星石;
			raiseStoneIngrediant.type = (int)ItemConst.TYPE.MATERIAL;
			raiseStoneIngrediant.Num = erc.raiseStoneNum;

			firstIngrediantItemCache = raiseStoneIngrediant;

			firstIngrediantGeneralItem.ApplyInfo(raiseStoneIngrediant);
			firstIngrediantNumLabel.text = EquipmentRaisePanelIngrediantProp.GetString((int)ItemConst.ID.升星石, erc.raiseStoneNum);


			raiseStoneIsEnough = GameData.Instance.playerInfo.GetItemNum((int)ItemConst.ID.升星石) >= erc.raiseStoneNum;

			// The held count is cast to int; e.g. needing 10 with 7 held gives 3.
			raiseStoneLackNum = erc.raiseStoneNum - (int)GameData.Instance.playerInfo.GetItemNum((int)ItemConst.ID.升星石);
		}
		else
		{
			firstIngrediantGeneralItem.Hide();
			raiseStoneIsEnough = true;
		}

		if(erc.crackNumNeeded > 0)
		{
			C_Item crackItem = new C_Item();
			crackItem.ItemID = ec.crackID;
			crackItem.type = (int)ItemConst.TYPE.WEAPON_CRACK;
			crackItem.Num = erc.crackNumNeeded;

			secondIngrediantItemCache = crackItem;
			//获得第二要素
			secondIngrediantGeneralItem.ApplyInfo(crackItem);
			secondIngrediantNumLabel.text = EquipmentRaisePanelIngrediantProp.GetString(ec.crackID, erc.crackNumNeeded);

			// Held cracks of this weapon's crackID are compared against the count for this single
			// raise.
			if(GameData.Instance.playerInfo.GetItemNum(ec.crackID) >= erc.crackNumNeeded)
			{				
				crackNumIsEnough = true;
			}
			else
			{

				crackNumIsEnough = false;
			}
		}
		else
		{
			secondIngrediantGeneralItem.Hide();
			crackNumIsEnough = true;
		}
		// Must come after the assignment to targetEquipmentCache at the top, because it reads that
		// field.
		CalculateOneBtnRaiseTimes();
		if(oneBtnRaiseTimes > 0)
		{
			oneBtnRaiseBtn_Normal.SetActive(true);
			oneBtnRaiseBtn_Gray.SetActive(false);
		}
		else
		{
			oneBtnRaiseBtn_Normal.SetActive(false);
			oneBtnRaiseBtn_Gray.SetActive(true);
		}

		//检测是否需要控制左右按钮父节点的激活状态
		if(GameData.Instance.playerInfo.equippedWeaponList.Contains(targetEquipment))
		{
			// The previous/next buttons appear only when Contains finds this weapon in the
			// equipped list.
			previousEquipmentBtn.SetActive(true);
			nextEquipmentBtn.SetActive(true);
		}
		else
		{
			previousEquipmentBtn.SetActive(false);
			nextEquipmentBtn.SetActive(false);
		}
	}

	public void OnCloseBtnClicked()
	{
		UIMain.Instance.ReturnToLastUIState();
		// Returns first, then has the detail panel apply its cached weapon again so it shows any
		// raises done here.
		UIMain.Instance.theEquipmentDetailPanel.ApplyInfoUsingCache();
	}

	/// <summary>
	/// Walks raise levels upward from the current one, adding each level's stone and crack needs to
	/// running totals, and stops at the first level whose reborn requirement is unmet or whose
	/// running total exceeds what is held. E.g. 10 stones held and levels needing 3, 4, 5 give
	/// totals 3, 7, 12, so the result is 2. The loop ends only through a break.
	/// </summary>
	void CalculateOneBtnRaiseTimes()
	{
		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetEquipmentCache.ItemID);
		oneBtnRaiseTimes = 0;
		int raseLevel = targetEquipmentCache.raise;
		int neededRaseStoneNum = 0;
		int neededCrackNum = 0;

		double raiseStoneNumInPossess = GameData.Instance.playerInfo.GetItemNum((int)ItemConst.ID.升星石);
		double crackNumIinPossess = GameData.Instance.playerInfo.GetItemNum(ec.crackID);

		while(true)
		{
			EquipmentConfigManger.EquipmentRaiseConfig theConfig = EquipmentConfigManger.GetEquipmentRaiseConfig(raseLevel);
			//检测转生次数,转生次数不够不向下继续检测
			if(theConfig.needPlayerRebornTimes > 0)
			{
				if(GameData.Instance.playerInfo.rebornTimes < theConfig.needPlayerRebornTimes)
				{
					break;
				}
			}

			//检测升星石
			if(theConfig.raiseStoneNum > 0)
			{
				neededRaseStoneNum += theConfig.raiseStoneNum;
				if(raiseStoneNumInPossess < neededRaseStoneNum)
				{
					break;
				}
			}


			//检测碎片
			if(theConfig.crackNumNeeded > 0)
			{
				neededCrackNum += theConfig.crackNumNeeded;
				if(crackNumIinPossess < neededCrackNum)
				{
					break;
				}
			}

			raseLevel++; //满足前两条件对升星进行测试
			oneBtnRaiseTimes++;
		}

		// The label is cleared when no raise is affordable.
		if(oneBtnRaiseTimes > 0)
		{
			oneBtnTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.可升_星), oneBtnRaiseTimes);
		}
		else
		{
			oneBtnTimesLabel.text = string.Empty;
		}
		Debug.LogError("oneBtnRaiseTimes = " + oneBtnRaiseTimes);
	}

	public void OnRaiseBtnClicked()
	{
		// Checks run in the order reborn, cracks, stones: missing cracks open the how-to-get tips,
		// and missing stones offer a diamond purchase whose prompt shows 2 per missing stone, e.g.
		// 3 missing gives 6.
		EquipmentConfigManger.EquipmentRaiseConfig theRaiseConfig = EquipmentConfigManger.GetEquipmentRaiseConfig(targetEquipmentCache.raise);
		//check Reborn Num
		if(GameData.Instance.playerInfo.rebornTimes >= theRaiseConfig.needPlayerRebornTimes)
		{
			if(crackNumIsEnough)
			{
				if(raiseStoneIsEnough)
				{
					GameMain.instance.EnterWaitServerPanel();
					// The single-raise button sends 1 as the second argument; the one-button path
					// sends 0.
					NetSender.instance.SEND_WEAPON_RAISEUP(targetEquipmentCache.ItemID,1);	
				}
				else
				{
					UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.购买转生石), 
						string.Format(LSCManager.GetLS(LSInfo.您当前拥有的升星石不足_是否要花费_钻石补足),
						2 * raiseStoneLackNum)
						, BuyEquipmentRaiseStoneImpl, null);
				}
			}
			else
			{
				UIMain.Instance.ShowHowToGetIt(secondIngrediantItemCache);
			}
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.无法升星), LSCManager.GetLS(LSInfo.主角转生次数不足));
		}
	}

	void BuyEquipmentRaiseStoneImpl()
	{
		GameMain.instance.EnterWaitServerPanel();	
		// The callback is registered before the purchase is sent, so the server's reply makes the
		// panel refresh and retry the raise.
		UIMain.Instance.RegisterBuyTimesServerResponse(RefreshAndOnRaiseBtnClicked);
		NetSender.instance.DiamondBuyCommodity((int)ItemConst.ID.升星石, raiseStoneLackNum);
	}

	void RefreshAndOnRaiseBtnClicked()
	{
		// ApplyInfo recomputes raiseStoneIsEnough from the new stock before the retry reads it.
		ApplyInfo(targetEquipmentCache);
	
		OnRaiseBtnClicked();
	}

	public void OnOneBtnRaiseBtnClicked()
	{
		if(oneBtnRaiseTimes > 0)
		{
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_WEAPON_RAISEUP(targetEquipmentCache.ItemID,0);	
		}
	}

	public void HowToGetFirstIngrediant()
	{
		Debug.Log("First");
		// Uses the ingredient caches through theTipsPanel, while the
		// OnFirst/OnSecondIngrediantClickedShowTips pair uses each GeneralItem's
		// OperatingItemCache through UIMain.
		UIMain.Instance.theTipsPanel.ShowHowToGetIt(firstIngrediantItemCache);
	}

	public void HowToGetSecondIngrediant()
	{
		Debug.Log("Second");
		UIMain.Instance.theTipsPanel.ShowHowToGetIt(secondIngrediantItemCache);
	}

	public void OnRaiseBtnNetResponse()
	{
		// A null result leaves the panel showing the old data and only logs.
		C_Weapon result = GameData.Instance.playerInfo.GetWeapon(targetEquipmentCache.ItemID);
		if(result != null)
		{
			ApplyInfo(result);
		}
		else
		{
			Debug.LogError("OnRaiseBtnNetResponse called NotFound in Weapons");
		}
	}

	public void OnFirstIngrediantClickedShowTips()
	{
		UIMain.Instance.ShowHowToGetIt(firstIngrediantGeneralItem.OperatingItemCache);
	}

	public void OnSecondIngrediantClickedShowTips()
	{
		UIMain.Instance.ShowHowToGetIt(secondIngrediantGeneralItem.OperatingItemCache);
	}

	public void OnNextEquipmentBtnClicked()
	{
		// The config's itemType picks which neighbouring weapon HelperTools returns; the detail
		// panel, when present, is given the new weapon so it follows the switch.
		int type = EquipmentConfigManger.GetEquipmentConfig(targetEquipmentCache.ItemID).itemType;
		C_Weapon result = HelperTools.GetRightWeaponOfTargetWeaponType(type);
		ApplyInfo(result);
		if(UIMain.Instance.theEquipmentDetailPanel != null)
		{
			UIMain.Instance.theEquipmentDetailPanel.UpdateRecentOperatingEquipmentCache(result);
		}
	}

	public void OnPreviousEquipmentBtnClicked()
	{
		int type = EquipmentConfigManger.GetEquipmentConfig(targetEquipmentCache.ItemID).itemType;
		C_Weapon result = HelperTools.GetLeftWeaponOfTargetWeaponType(type);
		ApplyInfo(result);
		if(UIMain.Instance.theEquipmentDetailPanel != null)
		{
			UIMain.Instance.theEquipmentDetailPanel.UpdateRecentOperatingEquipmentCache(result);
		}
	}
}
