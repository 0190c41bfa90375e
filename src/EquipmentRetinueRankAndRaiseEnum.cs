/// <summary>
/// What the rank/raise result panel (RankRaisePanel.ApplyInfo) shows: 1 a raise (star) up, 2 a
/// rank up, of equipment or a retinue.
/// </summary>
public static class EquipmentRetinueRankAndRaiseEnum
{
	public const int Raise = 1;
	public const int Rank = 2;
}
