/// <summary>
/// The item kinds the retinue screens name, numbered as ITEM_TYPE and REWARD_ITEM_TYPE.
/// </summary>
public enum ItemType
{
	CRACK = ITEM_TYPE.RETINUE_CRACK,
	Rune = ITEM_TYPE.RETINUE,
	Retinue = ITEM_TYPE.RETINUEON,
}
