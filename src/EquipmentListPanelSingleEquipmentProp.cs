/*
 * Fills an equipment list tile either for an owned weapon or for a weapon fragment the player is
 * collecting. EquipmentListPanelItemPropData carries one or the other, and the protected ApplyInfo
 * dispatches on whether it holds a weapon. The weapon path shows the "got" root, with name, level,
 * rarity frame and shine, stars, equipped markers and enchant details. The fragment path shows the
 * "not got" root with fragment progress. OnClick acts on the state cached by those paths. It
 * forwards an owned weapon to the list panel that matches the current UI state. For a fragment, it
 * sends a compose request when enough fragments are held, or else opens the item tips.
 */
using UnityEngine;

/// <summary>
/// Each constructor sets one mode: a weapon gets crackID -1, and a fragment gets a null weapon.
/// Readers test targetWeapon != null to choose the mode.
/// </summary>
public class EquipmentListPanelItemPropData : ImprovedUICustomPropData
{
	public C_Weapon targetWeapon;
	public int crackID;
	
	public EquipmentListPanelItemPropData(C_Weapon inputTargetWeapon)
	{
		this.targetWeapon = inputTargetWeapon;
		this.crackID = -1;
	}
	
	public EquipmentListPanelItemPropData(int inputCrackID)
	{
		this.targetWeapon = null;
		this.crackID = inputCrackID;
	}
}

public class EquipmentListPanelSingleEquipmentProp : ImprovedUICustomProp
{
	public UISprite equipmentIconSprite;
	public UISprite equipmentRaritySprite;
	public UILabel ENNumLabel;
	public GameObject ENMark;
	public GameObject isEquippedMark;
	public GameObject isEquippedInSpecialWeaponMark;
	
	public GameObject gotRoot;
	public UILabel equipmentNameLabel_InGotRoot;
	public UILabel equipmentAptitudeLabel_InGotRoot;
	public RetinueAptitudeRoot retinueAptitudeLabel;
	public UILabel equipmentLevelLabel_InGotRoot;
	public EquipmentStarRoot theEquipmentStarRoot;
	public EquipmentDetailEnchantDetailRoot theEnchantRoot;
	
	public GameObject notGotRoot;
	public UILabel equipmentNameLabel_InNotGotRoot;
	public UILabel equipmentAptitudeLabel_InNotGotRoot;
	public UISlider crackSlider;
	public UILabel crackNumLabel;
	
	public EquipmentListPanel theEquipmentListPanel;
	
	/// <summary>
	/// Written by the two ApplyInfo overloads and read by OnClick. A null weapon cache means
	/// fragment mode. crackIsEnough is only updated on the fragment path.
	/// </summary>
	private C_Weapon targetWeaponCache;
	private int targetCrackIDCache;
	private int targetWeaponIDCache;
	private bool crackIsEnough;
	
	public GameObject progressFrontForCrackEnough;
	public GameObject progressFrontForCrackNotEnough;
	
	public SingleAlertMark theSingleAlertMark;
	
	public UISprite apptitudeMark;
	
	public UILabel crackNumGot;
	
	/// <summary>
	/// Created the first time a high-rarity weapon is shown on this tile, then reused and toggled
	/// on later calls.
	/// </summary>
	private GameObject shinningEffect;
	
	/// <summary>
	/// Owned-weapon path. The fragment caches are reset to -1 so OnClick takes the weapon branch.
	/// </summary>
	public void ApplyInfo(C_Weapon targetWeapon)
	{
		this.targetWeaponCache = targetWeapon;
		this.targetCrackIDCache = -1;
		this.targetWeaponIDCache = -1;
		
		this.gotRoot.SetActive(true);
		this.notGotRoot.SetActive(false);
		
		EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);
		this.equipmentNameLabel_InGotRoot.text = HelperTools.AssembleEquimentName(targetWeapon.rank,equipmentConfig.name);
		this.retinueAptitudeLabel.ApplyInfo(targetWeapon,equipmentConfig);
		this.equipmentLevelLabel_InGotRoot.text = "[ffd995]"+LSCManager.GetLS(LSInfo.等级)+"："+targetWeapon.LV.ToString()+"[-]";
		this.equipmentIconSprite.spriteName = equipmentConfig.ID.ToString();
		
		this.equipmentRaritySprite.spriteName = HelperTools.GetEquipmentRaritySpriteName(targetWeapon.rank);
		
		// 装备闪光特效逻辑开始
		
		if(EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank).rarityColorID > 8)
		{
			if(this.shinningEffect == null)
			{
				// The effect is cloned from a prototype held on GameMain. It is parented beside
				// the rarity frame at the same local position, so it overlays the frame.
				this.shinningEffect = (GameObject)MonoBehaviour.Instantiate(GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO);
				this.shinningEffect.transform.parent = this.equipmentRaritySprite.transform.parent;
				this.shinningEffect.transform.localPosition = this.equipmentRaritySprite.transform.localPosition;
				this.shinningEffect.transform.localScale = Vector3.one;
				
				UISprite currentSprite = this.shinningEffect.GetComponent<UISprite>();
				UISprite equipmentRaritySprite = this.equipmentRaritySprite.GetComponent<UISprite>();
				// One depth above the frame so it draws on top. The size is scaled with integer
				// math, multiplying before dividing: a 90×120 frame gives a 78×112 effect.
				currentSprite.depth = equipmentRaritySprite.depth + 1;
				currentSprite.width = equipmentRaritySprite.width * 78/90;
				currentSprite.height = equipmentRaritySprite.height * 112/120;
			}
			else
			{
				this.shinningEffect.SetActive(true);
			}

			
			// The colour is set on every call, not only at creation, because a reused tile may
			// show a weapon of a different rank.
			HelperTools.SetShinningEffectColor(this.shinningEffect,EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank).rarityColorID);

		}
		else
		{
			// Ranks with a colour ID of 8 or less hide any effect left over from an earlier weapon
			// shown on this tile.
			if(this.shinningEffect != null)
			{
				this.shinningEffect.SetActive(false);
			}
		}
		
		// The EN mark and count appear only when ENnum is positive. Otherwise the label is
		// cleared.
		if(equipmentConfig.ENnum > 0)
		{
			this.ENNumLabel.text = equipmentConfig.ENnum.ToString();
			this.ENMark.SetActive(true);
		}
		else
		{
			this.ENNumLabel.text = string.Empty;
			this.ENMark.SetActive(false);
		}
		this.theEquipmentStarRoot.SetStarNum(targetWeapon.raise);
		this.isEquippedMark.SetActive(targetWeapon.Equipped);
		
		// Set when any retinue's specialWeaponID matches this weapon's ItemID. The loop keeps
		// going after a match, which leaves the result unchanged.
		bool isEquippedInSpecialWeapon = false;
		for(int i=0;i<GameData.Instance.playerInfo.retinueList.Count;i++)
		{
			if(GameData.Instance.playerInfo.retinueList[i].specialWeaponID == targetWeapon.ItemID)
			{
				isEquippedInSpecialWeapon = true;
			}
		}
		
		this.isEquippedInSpecialWeaponMark.SetActive(isEquippedInSpecialWeapon);
		
		// theSingleAlertMark, apptitudeMark and crackNumGot are null-checked and may be left
		// unassigned. An owned weapon never shows the alert.
		if(this.theSingleAlertMark != null)
		{
			this.theSingleAlertMark.Hide();
		}
		
		if(this.apptitudeMark != null)
		{
			// The aptitude grade is taken from the sum of seven base stats in the config. dps and
			// hpps are not included.
			HelperTools.SetApptitudeMarkSprite(this.apptitudeMark,
				equipmentConfig.HP + equipmentConfig.damage + equipmentConfig.damageReduction + equipmentConfig.criticalRate +
				equipmentConfig.criticalDamage + equipmentConfig.parryRate + equipmentConfig.parryDamage);
		}
		
		this.theEnchantRoot.ApplyInfo(targetWeapon);
		
		if(this.crackNumGot != null)
		{
			// Shows how many of this weapon's fragments are held, even though the weapon itself is
			// owned.
			this.crackNumGot.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.GetItemNum(equipmentConfig.crackID));
		}
	}
	
	/// <summary>
	/// Fragment path. The config is found from the fragment ID, and its equipment ID is cached for
	/// the compose request sent by OnClick.
	/// </summary>
	public void ApplyInfo(int crackID)
	{
		this.gotRoot.SetActive(false);
		this.notGotRoot.SetActive(true);
		
		EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfigForTargetCrack(crackID);
		this.targetWeaponCache = null;
		this.targetCrackIDCache = crackID;
		this.targetWeaponIDCache = equipmentConfig.ID;
		
		this.equipmentNameLabel_InNotGotRoot.text = equipmentConfig.name;
		this.equipmentAptitudeLabel_InNotGotRoot.text = "[ffd995]"+LSCManager.GetLS(LSInfo.资质)+"："+equipmentConfig.aptitude.ToString()+"[-]";
		this.equipmentIconSprite.spriteName = equipmentConfig.ID.ToString();
		
		// Fragment tiles always use the rarity-1 frame. This path only hides the shine
		// effect.
		this.equipmentRaritySprite.spriteName = HelperTools.GetEquipmentRaritySpriteName(1);
		if(this.shinningEffect != null)
		{
			this.shinningEffect.SetActive(false);
		}
		
		
		if(equipmentConfig.ENnum > 0)
		{
			this.ENNumLabel.text = equipmentConfig.ENnum.ToString();
			this.ENMark.SetActive(true);
		}
		else
		{
			this.ENNumLabel.text = string.Empty;
			this.ENMark.SetActive(false);
		}
		
		double haveNum = GameData.Instance.playerInfo.GetItemNum(crackID);
		// The fill is held divided by needed. For example, 15 of 30 gives 0.5 and the label
		// "15/30". Holding more than needed gives a value above 1.
		this.crackSlider.value = (float)(haveNum/equipmentConfig.needCrackNum);
		this.crackNumLabel.text = haveNum.ToString()+"/"+equipmentConfig.needCrackNum.ToString();
		
		// Enough means held ≥ needed. This one flag picks the progress bar front, shows or hides
		// the alert mark, and decides what OnClick does.
		this.crackIsEnough = haveNum >= equipmentConfig.needCrackNum;
		
		this.progressFrontForCrackEnough.SetActive(this.crackIsEnough);
		this.progressFrontForCrackNotEnough.SetActive(!this.crackIsEnough);
		
		if(this.theSingleAlertMark != null)
		{
			if(this.crackIsEnough)
			{
				this.theSingleAlertMark.Show();
			}
			else
			{
				this.theSingleAlertMark.Hide();
			}
		}
		
		if(this.apptitudeMark != null)
		{
			HelperTools.SetApptitudeMarkSprite(this.apptitudeMark,
				equipmentConfig.HP + equipmentConfig.damage + equipmentConfig.damageReduction + equipmentConfig.criticalRate +
				equipmentConfig.criticalDamage + equipmentConfig.parryRate + equipmentConfig.parryDamage);
		}
		// Fragments are never equipped. Clearing both markers stops a reused tile from keeping
		// them from an earlier weapon.
		this.isEquippedMark.SetActive(false);
		this.isEquippedInSpecialWeaponMark.SetActive(false);
	}
	
	/// <summary>
	/// Empty, so calling it has no effect.
	/// </summary>
	public void SetNotHaveTitleAvailability(bool inputAvailability)
	{
	}
	
	public void OnClick()
	{
		if(this.targetWeaponCache != null)
		{
			// The three equipment list states route to the main equipment list panel. Any other UI
			// state goes to the panel used for changing equipment.
			if(UIMain.Instance.RecentUISTate == UIState.EquipmentListState || UIMain.Instance.RecentUISTate == UIState.EquipmentListStateForEnchantPanel
				|| UIMain.Instance.RecentUISTate == UIState.EquipmentListStateForAlchemyPanel)
			{
				UIMain.Instance.theEquipmentListPanel.OnSinglePropClicked(this.targetWeaponCache);
			}
			else
			{
				UIMain.Instance.theEquipmentListPanelForChangingEquipment.OnSinglePropClicked(this.targetWeaponCache);
			}
		}
		else
		{
			if(this.crackIsEnough)
			{
				// The wait panel is entered before sending, and the compose request uses the
				// equipment ID cached by the fragment path.
				GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.Send_WeaponCompose(this.targetWeaponIDCache);
			}
			else
			{
				C_Item _c = new C_Item();
				_c.type = 1;  // 碎片都是道具
				_c.ItemID = this.targetCrackIDCache;
				// Num 0 with the fragment's item ID, so the tips describe the fragment item
				// itself.
				_c.Num = 0;
				UIMain.Instance.ShowTips(_c,TipsFromScreenType.EquipmentOrRetinueList);
				
			}
		}
	}
	
	/// <summary>
	/// Called by the base class for the tile's RelatedPropData. The cast requires that data to be
	/// an EquipmentListPanelItemPropData.
	/// </summary>
	protected override void ApplyInfo ()
	{
		EquipmentListPanelItemPropData thePropData = (EquipmentListPanelItemPropData)this.RelatedPropData;
		
		if(thePropData.targetWeapon != null)
		{
			this.ApplyInfo(thePropData.targetWeapon);
		}
		else
		{
			this.ApplyInfo(thePropData.crackID);
		}
	}
	

}
