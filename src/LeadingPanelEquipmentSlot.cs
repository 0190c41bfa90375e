/*
 * Shows one equipment slot in the leading panel for a fixed equipment type. ApplyInfo draws either
 * an empty slot or the equipped weapon. An empty slot gets a green plus when an unequipped weapon
 * of that type exists. An equipped slot shows the weapon's icon, rarity, rank suffix and aptitude,
 * plus a rarity shine. The recorded slot state decides what a click does: with nothing to equip it
 * opens the how-to-get view, otherwise it passes the click to the panel.
 */
using UnityEngine;

public class LeadingPanelEquipmentSlot : MonoBehaviour {
	
	public EquipmentHUD	theLeadingPanel;
	public int equipmentTypeID;
	
	public UISprite equipmentIcon;
	public GameObject greenPlusIcon;
	public UISprite raritySprite;
	public UILabel rankPlusValueLabel;
	public UISprite aptitudeMark;

	public SingleAlertMark theSingleAlertMark;

	public void ApplyInfo(C_Weapon inputInfo)
	{

		if (inputInfo == null)
		{
			raritySprite.gameObject.SetActive(true);
			raritySprite.spriteName = "ItemBack";
			
			// The scan stops at the first unequipped weapon whose type matches this slot.
			bool hasNotEquippedCertainEquipment = false;
			for(int i = 0; i < GameData.Instance.playerInfo.notEquipppedWeaponList.Count; i++)
			{
				if(GameData.Instance.playerInfo.notEquipppedWeaponList[i].equipmentType == equipmentTypeID)
				{
					hasNotEquippedCertainEquipment = true;
					break;
				}
			}

			if(hasNotEquippedCertainEquipment == true)
			{
				greenPlusIcon.SetActive(true);
				recentType = equipmentSlotType.NotEquipped;
			}	
			else
			{
				greenPlusIcon.SetActive(false);
				recentType = equipmentSlotType.NotAny;
			}
			
			equipmentIcon.gameObject.SetActive(true);
			
			// An empty slot still shows the type's placeholder icon from the source config.
			EquipmentSourceConfigManager.EquipmentSourceConfig config = EquipmentSourceConfigManager.GetEquipmentSource(equipmentTypeID);
			equipmentIcon.spriteName = config.equipmentIcon;
			
			theSingleAlertMark.ApplyInfo(false);
			
			rankPlusValueLabel.text = string.Empty;

			if(aptitudeMark != null)
			{
				aptitudeMark.gameObject.SetActive(false);
			}

			if(shinningEffect != null)
			{
				shinningEffect.SetActive(false);
			}
			
		}
		else
		{
			equipmentIcon.gameObject.SetActive(true);
			greenPlusIcon.SetActive(false);
			
			raritySprite.gameObject.SetActive(true);
			
			// 装备数据显示
			equipmentIcon.spriteName = inputInfo.ItemID.ToString();
			equipmentIcon.MakePixelPerfect();
			
			raritySprite.spriteName = HelperTools.GetEquipmentRaritySpriteName(inputInfo);
			
			theSingleAlertMark.ApplyInfo(inputInfo.needToShowWarningMark);
			
			EquipmentConfigManger.EquipmentRankConfig rankConfig = EquipmentConfigManger.GetEquipmentRankConfig(inputInfo.rank);

			rankPlusValueLabel.text = rankConfig.suffix;

			EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(inputInfo.ItemID);
			// Aptitude is rated on the plain sum of seven config stats.
			HelperTools.SetApptitudeMarkSprite(aptitudeMark, (float)(equipmentConfig.HP + equipmentConfig.damage + equipmentConfig.damageReduction 
			                                   + equipmentConfig.criticalRate + equipmentConfig.criticalDamage + equipmentConfig.parryRate + equipmentConfig.parryDamage));

			recentType = equipmentSlotType.Equipped;


			// Only rarity color IDs above 8 get a shine. The shine is instantiated once, and later
			// calls just reactivate and recolor it.
			if(EquipmentConfigManger.GetEquipmentRankConfig(inputInfo.rank).rarityColorID > 8)
			{
				if(shinningEffect == null)
				{
					shinningEffect = (GameObject)Instantiate(GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO);

					shinningEffect.transform.parent = this.transform;
					shinningEffect.transform.localPosition = raritySprite.transform.localPosition;
					shinningEffect.transform.localScale = Vector3.one;

					UISprite sp = shinningEffect.GetComponent<UISprite>();
					UISprite iconSp = raritySprite.GetComponent<UISprite>();

					sp.depth = raritySprite.depth + 1;
					// The shine is sized from the rarity frame, so a 90x120 frame gives a 78x112
					// shine, drawn one depth above the frame.
					sp.width = raritySprite.width * 78 / 90;
					sp.height = raritySprite.height * 112 / 120;

				}
				else
				{
					shinningEffect.SetActive(true);
				}

				HelperTools.SetShinningEffectColor(shinningEffect, EquipmentConfigManger.GetEquipmentRankConfig(inputInfo.rank).rarityColorID);

			}
			else
			{
				if(shinningEffect != null)
				{
					shinningEffect.SetActive(false);
				}
			}
		}
	}
	
	private GameObject shinningEffect;


	private enum equipmentSlotType
	{
		Equipped = 1,
		NotEquipped = 2,
		NotAny = 3
	}
	
	/// <summary>
	/// Every ApplyInfo branch sets this, and OnClick reads it. Before any ApplyInfo it holds 0,
	/// which matches no named value, so a click goes to the panel.
	/// </summary>
	private equipmentSlotType recentType;
	
	public void OnClick()
	{
		
		if(recentType == equipmentSlotType.NotAny)
		{
			UIMain.Instance.ShowHowToGetIt(equipmentTypeID);
		}
		else
		{
			theLeadingPanel.OnEquipmentSlotClicked(equipmentTypeID);
		}
		
	}
}
