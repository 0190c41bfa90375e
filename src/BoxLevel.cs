/// <summary>
/// Chest levels of ItemConfig.chestBoxLevel (1 to 3); the rare chest is level 3.
/// </summary>
public static class BoxLevel
{
	public const int Rare = 3;
}
