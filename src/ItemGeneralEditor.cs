/// <summary>
/// Item kinds the get-item effect names, numbered as ITEM_TYPE.
/// </summary>
public class ItemGeneralEditor
{
	public enum ItemType
	{
		Equip = ITEM_TYPE.WEAPONON,
		Retinue = ITEM_TYPE.RETINUEON,
	}
}
