/*
 * Lays out reward slots for a list of items. It also shows a detail popup for one item, choosing
 * equipment, retinue or item config by the item's type.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleResultPanelRewardItemRoot : UICustomPropRoot
{
	public GameObject hoverItemDetailPanel;

	public GeneralItem targetGeneralItem;

	public UILabel itemNameLabel;

	public UILabel itemDescriptionLabel;

	public UILabel recentNumLabel;

	public void ApplyInfo(List<C_Item> inputItemList)
	{
		Debug.LogError("inputItemList.Count = " + inputItemList.Count.ToString());
		// Slots are matched to items by index, so each active slot must have an item at the same
		// index.
		CreateProp(inputItemList.Count);
		for (int i = 0; i < customPropList.Count; i++)
		{
			if (customPropList[i].activeSelf)
			{
				customPropList[i].GetComponent<BattleResultPanelRewardItemProp>().ApplyInfo(inputItemList[i]);
			}
		}
	}

	public void ShowItemDetailPanel(C_Item targetItem)
	{
		hoverItemDetailPanel.gameObject.SetActive(true);
		targetGeneralItem.ApplyInfo(targetItem);
		// Type 6 reads equipment config and type 7 reads retinue config; neither shows an owned
		// count. All other types read item config and show how many the player holds.
		if (targetItem.type == 6)
		{
			EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetItem.ItemID);
			itemNameLabel.text = equipmentConfig.name;
			itemDescriptionLabel.text = LSCManager.GetLS(LSInfo.资质) + ":" + equipmentConfig.aptitude;
			recentNumLabel.text = string.Empty;
		}
		else if (targetItem.type == 7)
		{
			RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetItem.ItemID);
			itemNameLabel.text = retinueConfig.name;
			itemDescriptionLabel.text = LSCManager.GetLS(LSInfo.资质) + ":" + retinueConfig.aptitude;
			recentNumLabel.text = string.Empty;
		}
		else
		{
			ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(targetItem.ItemID);
			itemNameLabel.text = itemConfig.name;
			itemDescriptionLabel.text = itemConfig.description;
			recentNumLabel.text = string.Format(LSCManager.GetLS(LSInfo.现有_0_), GameData.Instance.playerInfo.GetItemNum(itemConfig.ID).ToString());
		}
	}

	public void HideItemDetailPanel()
	{
		hoverItemDetailPanel.gameObject.SetActive(false);
	}
}
