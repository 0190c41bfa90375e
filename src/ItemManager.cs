/// <summary>
/// Item kinds the retinue list names, numbered as ITEM_TYPE.
/// </summary>
public class ItemManager
{
	public enum ItemType
	{
		RetinueCrack = ITEM_TYPE.RETINUE_CRACK,
	}
}
