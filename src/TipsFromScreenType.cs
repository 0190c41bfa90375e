/// <summary>
/// The screen a tips panel was opened from; it decides which buttons the panel shows.
/// </summary>
public enum TipsFromScreenType
{
	PackageScreen,
	RecentGotInBattle,
	Reward,
	EquipmentOrRetinueList,
	RetinueDetail,
	MysteryStoneFromEquipmentDetail,
	MysteryStoneFromMysteryBag,
}
