/// <summary>
/// Item ids the gamble stone screens count; like the soul stone (23), the ore's item id is its
/// REWARD_ITEM_TYPE number.
/// </summary>
public enum SpecialItemID
{
	HonorlessStoneOre = REWARD_ITEM_TYPE.MysteryStoneOre,
}
