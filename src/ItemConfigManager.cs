using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the item table, with the gift contents and access texts joined in by item ID.
/// Init must run once before any lookup.
/// </summary>
public class ItemConfigManager : ProtoBase
{
	public static List<ItemConfig> itemConfigList = new List<ItemConfig>();
	public static Dictionary<int, ItemConfig> itemConfigDic = new Dictionary<int, ItemConfig>();

	/// <summary>
	/// Item types as the itemType column holds them; Rune is the base the rune item IDs count
	/// from (a slot's rune is this plus the retinue's and the rank's slot values, as on the
	/// retinue detail screen).
	/// </summary>
	public enum ItemType
	{
		Crack = 1,
		RetinueCrack = 2,
		Rune = 59000,
		WEAPON = 6,
		BATTLECARD = 7,
		FBKey = 20,
	}

	public class ItemConfig
	{
		public int ID;
		public string atlas;
		public string icon;
		public string name;
		public string description;
		public int rarity;
		public int chestBoxLevel;
		public double gemValue;
		public string gemAttributeBonus;
		public BonusBattleInfo itemBonusBattleInfo;
		public int itemType;
		public int contentNum;
		public string giftContentString;
		public string accessString;

		/// <summary>
		/// Copies one table row. gemAttributeBonus in "type:value;type:value" form also fills
		/// itemBonusBattleInfo; other forms (as "0:50" stamina rows) leave it empty on failure.
		/// </summary>
		public ItemConfig(m.ItemConfig s)
		{
			ID = s.ID;
			atlas = s.Atlas;
			icon = s.Icon;
			name = s.Name;
			description = s.Description;
			rarity = s.Rarity;
			chestBoxLevel = s.ChestBoxLevel;
			gemValue = s.GemValue;
			gemAttributeBonus = s.GemAttributeBonus == null ? string.Empty : s.GemAttributeBonus;
			itemType = s.ItemType;
			contentNum = 0;
			giftContentString = string.Empty;
			accessString = string.Empty;

			itemBonusBattleInfo = new BonusBattleInfo();
			if (gemAttributeBonus != string.Empty)
			{
				try
				{
					itemBonusBattleInfo.AssembleFromString(gemAttributeBonus);
				}
				catch
				{
					itemBonusBattleInfo = new BonusBattleInfo();
				}
			}
		}

		/// <summary>
		/// The miss value: ID -1 and empty texts.
		/// </summary>
		public ItemConfig()
		{
			ID = -1;
			atlas = string.Empty;
			icon = string.Empty;
			name = string.Empty;
			description = string.Empty;
			gemAttributeBonus = string.Empty;
			giftContentString = string.Empty;
			accessString = string.Empty;
			itemBonusBattleInfo = new BonusBattleInfo();
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.ItemConfig> tmpItemConfigs = LoadPoto<m.ItemConfig>("ItemConfig");
		List<GiftConfig> tmpGiftConfigs = LoadPoto<GiftConfig>("GiftConfig");
		List<AccessConfig> tmpAccessConfigs = LoadPoto<AccessConfig>("AccessConfig");

		ReceiveNewData(tmpItemConfigs.ToArray(), tmpGiftConfigs.ToArray(), tmpAccessConfigs.ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing a row of the same ID where the list already has one, then joins
	/// gift contents and access texts into the items of their ID. Any argument may be null.
	/// </summary>
	public static void ReceiveNewData(m.ItemConfig[] itemConfigs, GiftConfig[] giftConfigs, AccessConfig[] accessConfigs)
	{
		if (itemConfigs != null)
		{
			for (int i = 0; i < itemConfigs.Length; i++)
			{
				ItemConfig tmpConfig = new ItemConfig(itemConfigs[i]);

				ItemConfig oldConfig;
				if (itemConfigDic.TryGetValue(tmpConfig.ID, out oldConfig))
				{
					// A replaced item keeps the gift and access data joined earlier.
					tmpConfig.contentNum = oldConfig.contentNum;
					tmpConfig.giftContentString = oldConfig.giftContentString;
					tmpConfig.accessString = oldConfig.accessString;
					itemConfigList[itemConfigList.IndexOf(oldConfig)] = tmpConfig;
				}
				else
				{
					itemConfigList.Add(tmpConfig);
				}
				itemConfigDic[tmpConfig.ID] = tmpConfig;
			}
		}

		if (giftConfigs != null)
		{
			for (int i = 0; i < giftConfigs.Length; i++)
			{
				ItemConfig tmpConfig;
				if (itemConfigDic.TryGetValue(giftConfigs[i].ID, out tmpConfig))
				{
					tmpConfig.contentNum = giftConfigs[i].ContentNum;
					tmpConfig.giftContentString = giftConfigs[i].GiftContentString == null ? string.Empty : giftConfigs[i].GiftContentString;
				}
			}
		}

		if (accessConfigs != null)
		{
			for (int i = 0; i < accessConfigs.Length; i++)
			{
				ItemConfig tmpConfig;
				if (itemConfigDic.TryGetValue(accessConfigs[i].ID, out tmpConfig))
				{
					tmpConfig.accessString = accessConfigs[i].AccessString == null ? string.Empty : accessConfigs[i].AccessString;
				}
			}
		}
	}

	/// <summary>
	/// Unknown IDs log an error and give a config with ID -1.
	/// </summary>
	public static ItemConfig GetItemConfig(int ID)
	{
		ItemConfig tmpConfig;
		if (itemConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetItemConfig failed ID = " + ID);
		return new ItemConfig();
	}
}
