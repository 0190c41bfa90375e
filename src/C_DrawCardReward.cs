using System.Collections.Generic;

/// <summary>
/// One card drawn in the store. type is the item type (6 a whole retinue, 7 a whole
/// equipment); isFragMent is passed on to the card box that shows it.
/// </summary>
public class C_DrawCardReward
{
	public int type;
	public int id;
	public double num;
	public bool isFragMent;

	/// <summary>
	/// The drawn card as an item of its own type and id.
	/// </summary>
	public C_Item GetCItemVersion()
	{
		C_Item item = new C_Item();
		item.type = type;
		item.ItemID = id;
		item.Num = num;
		return item;
	}

	/// <summary>
	/// The item shown in a reward slot: a whole retinue (type 6) or equipment (type 7) is shown
	/// as its fragment item; anything else is shown as it is.
	/// </summary>
	public C_Item GetCItemCrackVersion()
	{
		C_Item item = GetCItemVersion();
		if (type == 6)
		{
			item.ItemID = RetinueConfigManger.GetRetinueConfig(id).relatedCrackNumID;
			item.type = ItemConfigManager.GetItemConfig(item.ItemID).itemType;
		}
		else if (type == 7)
		{
			item.ItemID = EquipmentConfigManger.GetEquipmentConfig(id).crackID;
			item.type = ItemConfigManager.GetItemConfig(item.ItemID).itemType;
		}
		return item;
	}
}
