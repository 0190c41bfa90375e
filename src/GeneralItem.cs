/*
 * Fills a reusable item icon from a C_Item, C_RewardItem, C_Weapon or C_Retinue. Each ApplyInfo
 * caches a C_Item for what is shown and activates the object. It then sets the atlas, sprite,
 * rarity frame, name, count, crack mark and EN mark. Equipped weapons and retinues go through
 * ShowWeapon and ShowRetinue instead of the item table. OnClick later hands the cached item to the
 * tips screen of whichever scene is loaded. The name, count, crack and EN fields may be left
 * unassigned, because their setters check for null.
 */
using UnityEngine;

/// <summary>
/// The item icon every list and reward screen uses: the icon, the rarity frame, the count and the
/// name of one item, a crack mark for fragments, and the decompose (EN) mark of equipment. A
/// click opens the item's tips unless skipOnClick is set.
/// </summary>
public class GeneralItem : MonoBehaviour
{
	public UISprite iconSprite;
	public UISprite raritySprite;
	public UILabel generalItemNumLabel;
	public UILabel nameLabel;
	public UISprite crackSprite;

	public GameObject equipmentENMark;
	public GameObject retinueENMark;
	public UILabel ENnumLabel;

	public GameObject wholeRetinueEffect;

	public bool skipOnClick;

	/// <summary>
	/// The item that OnClick passes to the tips screen; until some ApplyInfo has run it is null,
	/// and a click does nothing.
	/// </summary>
	private C_Item operatingItemCache;
	public C_Item OperatingItemCache { get { return operatingItemCache; } }

	public void ApplyInfo(C_Item inputItem)
	{
		operatingItemCache = inputItem;
		gameObject.SetActive(true);

		// Equipped weapons and retinues skip the item table and take their picture, frame and name
		// from their own configs, but the given count is still shown.
		if (inputItem.type == (int)ITEM_TYPE.WEAPONON)
		{
			ShowWeapon(new C_Weapon(inputItem.ItemID));
			SetNum(inputItem.Num);
			return;
		}
		if (inputItem.type == (int)ITEM_TYPE.RETINUEON)
		{
			ShowRetinue(new C_Retinue(inputItem.ItemID));
			SetNum(inputItem.Num);
			return;
		}

		ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(inputItem.ItemID);

		SetAtlas(inputItem.type);
		iconSprite.spriteName = itemConfig.icon;
		raritySprite.spriteName = "ItemBack_" + HelperTools.GetRarityName(itemConfig.rarity);
		SetName(itemConfig.name);
		SetNum(inputItem.Num);

		bool isEquipmentCrack = inputItem.type == (int)ITEM_TYPE.EQUIPMENT_CRACK;
		bool isRetinueCrack = inputItem.type == (int)ITEM_TYPE.RETINUE_CRACK;
		// Both kinds of fragment get the crack mark, but only an equipment fragment looks up the
		// EN number of the equipment it builds.
		SetCrackMark(isEquipmentCrack || isRetinueCrack);

		if (isEquipmentCrack)
		{
			SetENMark(EquipmentConfigManger.GetEquipmentConfigForTargetCrack(inputItem.ItemID).ENnum);
		}
		else
		{
			SetENMark(0);
		}
	}

	public void ApplyInfo(C_RewardItem inputRewardItem)
	{
		ApplyInfo(inputRewardItem.GetCItemVersion());
	}

	/// <summary>
	/// The cached item says one piece so tips treat it as a single weapon, while SetNum(0) leaves
	/// the count label blank on the icon.
	/// </summary>
	public void ApplyInfo(C_Weapon inputWeapon)
	{
		C_Item item = new C_Item();
		item.ItemID = inputWeapon.ItemID;
		item.type = (int)ITEM_TYPE.WEAPONON;
		item.Num = 1;
		operatingItemCache = item;
		gameObject.SetActive(true);

		ShowWeapon(inputWeapon);
		SetNum(0);
	}

	public void ApplyInfo(C_Retinue inputRetinue)
	{
		C_Item item = new C_Item();
		item.ItemID = inputRetinue.ItemID;
		item.type = (int)ITEM_TYPE.RETINUEON;
		item.Num = 1;
		operatingItemCache = item;
		gameObject.SetActive(true);

		ShowRetinue(inputRetinue);
		SetNum(0);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	private void ShowWeapon(C_Weapon weapon)
	{
		EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(weapon.ItemID);

		SetAtlas((int)ITEM_TYPE.WEAPONON);
		iconSprite.spriteName = config.ID.ToString();
		raritySprite.spriteName = HelperTools.GetEquipmentRaritySpriteName(weapon.rank);
		SetName(config.name);
		SetCrackMark(false);
		SetENMark(config.ENnum);
	}

	private void ShowRetinue(C_Retinue retinue)
	{
		RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinue.ItemID);
		RetinueConfigManger.RetinueRankConfig rankConfig = RetinueConfigManger.GetRetinueRankConfig(retinue.rank);

		SetAtlas((int)ITEM_TYPE.RETINUEON);
		iconSprite.spriteName = config.portrait;
		raritySprite.spriteName = "ItemBack_" + HelperTools.GetRarityName(rankConfig.rarityColorID);
		SetName(config.name);
		SetCrackMark(false);
		SetENMark(0);
	}

	/// <summary>
	/// Equipment, retinues, gems and runes each have their own atlas in the main scene's
	/// GeneralItemAtlasManager; fragments show their whole item's picture.
	/// </summary>
	private void SetAtlas(int itemType)
	{
		// Without the main screen's atlas manager the icon keeps whatever atlas it last had, and
		// the sprite name is looked up there.
		if (UIMain.Instance == null || UIMain.Instance.theAtlasManager == null)
		{
			return;
		}
		GeneralItemAtlasManager atlasManager = UIMain.Instance.theAtlasManager;

		UIAtlas atlas;
		// A fragment shares the atlas of its whole item, so the same icon name resolves to the
		// same picture.
		if (itemType == (int)ITEM_TYPE.WEAPONON || itemType == (int)ITEM_TYPE.EQUIPMENT_CRACK)
		{
			atlas = atlasManager.equipmentIconAtlas;
		}
		else if (itemType == (int)ITEM_TYPE.RETINUEON || itemType == (int)ITEM_TYPE.RETINUE_CRACK)
		{
			atlas = atlasManager.retinueIconAtlas;
		}
		else if (itemType == (int)ITEM_TYPE.EQUIPMENT)
		{
			atlas = atlasManager.gemAtlas;
		}
		else if (itemType == (int)ITEM_TYPE.RETINUE)
		{
			atlas = atlasManager.gemAtlas2;
		}
		else
		{
			atlas = atlasManager.itemIconAtlas;
		}

		if (atlas != null)
		{
			iconSprite.atlas = atlas;
		}
	}

	private void SetName(string name)
	{
		if (nameLabel != null)
		{
			nameLabel.text = name;
		}
	}

	/// <summary>
	/// A count of one or less shows nothing.
	/// </summary>
	private void SetNum(double num)
	{
		if (generalItemNumLabel != null)
		{
			// Any count of 1 or less, including the 0 passed for weapons and retinues, clears the
			// label instead of showing a number.
			generalItemNumLabel.text = num > 1 ? HelperTools.TranslateDoubleToGString(num) : string.Empty;
		}
	}

	private void SetCrackMark(bool isCrack)
	{
		if (crackSprite != null)
		{
			crackSprite.gameObject.SetActive(isCrack);
		}
	}

	/// <summary>
	/// Equipment that decomposes into EN shows the equipment mark with its EN number; retinues
	/// have no EN number, so their mark stays off.
	/// </summary>
	private void SetENMark(int enNum)
	{
		if (equipmentENMark != null)
		{
			equipmentENMark.SetActive(enNum > 0);
		}
		if (retinueENMark != null)
		{
			// The retinue mark is switched off on every call, whatever the item.
			retinueENMark.SetActive(false);
		}
		if (ENnumLabel != null)
		{
			ENnumLabel.text = enNum > 0 ? enNum.ToString() : string.Empty;
		}
	}

	void OnClick()
	{
		if (skipOnClick || operatingItemCache == null)
		{
			return;
		}

		// Tips open only in the main or the stage scene; in any other scene a click is ignored.
		if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
		{
			UIMain.Instance.ShowTips(operatingItemCache, TipsFromScreenType.Reward);
		}
		else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
		{
			BattleManager.Instance.ShowTips(operatingItemCache, TipsFromScreenType.Reward);
		}
	}
}
