/*
 * Drives the strengthen screen for one weapon. ApplyInfo shows the weapon's level against the
 * player's level, the bonus now and one level higher, and the gold for the next level. It then
 * enables the single and auto buttons from the gold and level limits. The auto count it computes
 * is stored for OnAutoStrengthenBtnClicked; both buttons send the request to the server, and
 * OnStrengthenBtnNetResponse re-reads the weapon and applies it again.
 */
using UnityEngine;

public class EquipmentStrengthen : MonoBehaviour 
{
	public UILabel equipmentNameLabel;
	public UILabel equipmentRankLevelLabel;
	public EquipmentStrengthenPanelDraggableEquipment theDraggableEquipment;
	public UILabel equipmentLevelBeforeChangeNumLabel;
	public EquipmentStarRoot theStarRoot;

	public EquipmentAttributeChangeRoot attributeChangeRoot;
	public UILabel strengthenEquipmenConsumeGoldCountLabel;

	private C_Weapon targetEquipmentCache;
	/// <summary>
	/// Levels the auto button would buy, set by ApplyInfo and sent as the count.
	/// </summary>
	private int fastLevelUPTimesCache;
	public UIButton strengthenButton;
	public UIButton autoStrengthenButton;

	public void ApplyInfo(C_Weapon targetEquipment)
	{
		targetEquipmentCache = targetEquipment;

		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetEquipment.ItemID);
		// Shown as weapon level over player level, since the player's level caps strengthening
		// below.
		equipmentLevelBeforeChangeNumLabel.text = targetEquipment.LV.ToString() + "/" + GameData.Instance.playerInfo.Lv.ToString();

		equipmentNameLabel.text = HelperTools.AssembleEquimentName(targetEquipment.rank, ec.name);
		// Passing an empty name leaves only the rank part of the assembled name.
		equipmentRankLevelLabel.text = HelperTools.AssembleEquimentName(targetEquipment.rank, string.Empty);

		theStarRoot.SetStarNum(targetEquipment.raise);
		BonusBattleInfo currentBonus = BattleLogic.CalculateSingleEquipmentBonus(targetEquipment);

		C_Weapon afterStrengthenData = new C_Weapon();
		afterStrengthenData.Copy(targetEquipment);
		// A copy raised to LV+1 gives the "after" bonus for the attribute comparison.
		afterStrengthenData.LV++;
		BonusBattleInfo afterStrengthenBonus = BattleLogic.CalculateSingleEquipmentBonus(afterStrengthenData);

		theDraggableEquipment.ApplyInfo(targetEquipment);
		attributeChangeRoot.ApplyInfo(currentBonus, afterStrengthenBonus);

	
		double totalCost = EquipmentConfigManger.GetEquipmentLevelGoldCost(targetEquipment.LV);
		strengthenEquipmenConsumeGoldCountLabel.text = HelperTools.TranslateDoubleToGString(totalCost);

		double tempAmount = 0;
		int finalLevel = targetEquipment.LV;
		fastLevelUPTimesCache = 0;
		// Adds the cost of each level up to the player's level while the running total stays
		// within gold. E.g. LV 5, player Lv 8, 100 gold and costs 30, 40, 50: totals 30 and 70
		// fit, 120 does not, so finalLevel is 7 and the count is 2.
		for(int i = targetEquipment.LV; i < GameData.Instance.playerInfo.Lv; i++)
		{
			double cost = EquipmentConfigManger.GetEquipmentLevelGoldCost(i);
			tempAmount += cost;
			if(tempAmount <= GameData.Instance.playerInfo.Gold)
			{
				finalLevel = i + 1;
				fastLevelUPTimesCache = finalLevel - targetEquipment.LV;
			}
			else
			{
				tempAmount -= cost; //减去多算的那一次
				break;
			}
		}
		if(fastLevelUPTimesCache > 0)
		{
			autoStrengthenButton.SetState(UIButtonColor.State.Normal, true);
			// The collider is toggled too, so a disabled button also stops taking clicks.
			autoStrengthenButton.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			autoStrengthenButton.SetState(UIButtonColor.State.Disabled, true);
			autoStrengthenButton.GetComponent<BoxCollider>().enabled = false;
		}

		// A single strengthen needs the next level's gold and LV+1 not above the player's level.
		if(totalCost <= GameData.Instance.playerInfo.Gold && (targetEquipment.LV + 1) <= GameData.Instance.playerInfo.Lv)
		{
			strengthenButton.SetState(UIButtonColor.State.Normal, true);
			strengthenButton.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			strengthenButton.SetState(UIButtonColor.State.Disabled, true);
			strengthenButton.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void OnCloseBtnClicked()
	{
		UIMain.Instance.ReturnToLastUIState();
		UIMain.Instance.theEquipmentDetailPanel.ApplyInfoUsingCache();
	}

	public void OnAutoStrengthenBtnClicked()
	{
		if(fastLevelUPTimesCache > 0)
		{
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_WEAPON_STRENGTHEN(targetEquipmentCache.ItemID, fastLevelUPTimesCache);
		}
		else
		{
			// With nothing affordable, a player level above the weapon's means gold is short;
			// otherwise the weapon has hit the level cap.
			if(GameData.Instance.playerInfo.Lv > targetEquipmentCache.LV)
			{
				UIMain.Instance.PopUpSelfDisappearPopUpPanel("[FF0000]" + LSCManager.GetLS(LSInfo.金币不足_无法强化) + "[-]");
			}
			else
			{
				UIMain.Instance.PopUpSelfDisappearPopUpPanel("[FF0000]" + LSCManager.GetLS(LSInfo.已经强化到最高等级) + "," + LSCManager.GetLS(LSInfo.提升玩家等级以提高上限) + "[-]");
			}

		}
	}

	public void OnStrengthenBtnClicked()
	{
		// Sends without checking again; the disabled state set in ApplyInfo is the only gate.
		GameMain.instance.EnterWaitServerPanel();
		Debug.LogWarning("SEND_WEAPON_STRENGTHEN targetEquipmentCache.ItemID = " + targetEquipmentCache.ItemID);
		NetSender.instance.SEND_WEAPON_STRENGTHEN(targetEquipmentCache.ItemID, 1);
	}

	public void OnStrengthenBtnNetResponse()
	{
		// A null result leaves the panel unchanged and only logs.
		C_Weapon result = GameData.Instance.playerInfo.GetWeapon(targetEquipmentCache.ItemID);
		if(result != null)
		{
			ApplyInfo(result);
		}
		else
		{
			Debug.LogError("OnStrengthenBtnNetResponse called NotFound in Weapons");
		}
	}

	public void OnLeftBtnClicked()
	{
		// Switches to the neighbouring weapon of the same itemType and tells the detail panel,
		// when present, so it tracks the new weapon.
		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetEquipmentCache.ItemID);
		C_Weapon result = HelperTools.GetLeftWeaponOfTargetWeaponType(ec.itemType);
		ApplyInfo(result);
		if(UIMain.Instance.theEquipmentDetailPanel != null)
		{
			UIMain.Instance.theEquipmentDetailPanel.UpdateRecentOperatingEquipmentCache(result);
		}
	}

	public void OnRightBtnClicked()
	{
		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetEquipmentCache.ItemID);
		C_Weapon result = HelperTools.GetRightWeaponOfTargetWeaponType(ec.itemType);
		ApplyInfo(result);
		if(UIMain.Instance.theEquipmentDetailPanel != null)
		{
			UIMain.Instance.theEquipmentDetailPanel.UpdateRecentOperatingEquipmentCache(result);
		}
	}
}
