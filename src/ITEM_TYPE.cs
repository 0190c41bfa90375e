/// <summary>
/// Item kinds, as C_Item.type and ItemConfig.itemType hold them; the numbers are those of
/// REWARD_ITEM_TYPE. WEAPONON and RETINUEON are a whole weapon or retinue, EQUIPMENT and RETINUE
/// what is inserted into them (gems, runes). GOLD to MANA are the currencies and stay in one run;
/// kinds above TimeStone have no use of their own in the tips panel.
/// </summary>
public enum ITEM_TYPE
{
	EQUIPMENT_CRACK = 1,
	RETINUE_CRACK = 2,
	EQUIPMENT = 3,
	RETINUE = 4,
	General = 5,
	WEAPONON = 6,
	RETINUEON = 7,
	GOLD = 8,
	DIAMOND = 9,
	ENERGY = 10,
	TOKEN = 11,
	TOKEN_DAMAGE_CONTEST = 12,
	MANA = 14,
	GiftBag = 18,
	GiftBagWithChoice = 19,
	Recovery = 16,
	BUFF = 17,
	MysteryStoneType = 21,
	TimeStone = 22,
}
