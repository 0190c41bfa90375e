/// <summary>
/// Item ids and kinds the equipment raise screen uses: the raise stone (item 50001, a plain
/// material) and the equipment fragments, numbered as ITEM_TYPE.
/// </summary>
public class ItemConst
{
	public enum ID
	{
		升星石 = 50001,
	}

	public enum TYPE
	{
		WEAPON_CRACK = ITEM_TYPE.EQUIPMENT_CRACK,
		MATERIAL = ITEM_TYPE.General,
	}
}
