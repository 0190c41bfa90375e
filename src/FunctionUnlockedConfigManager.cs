/// <summary>
/// Function IDs of the unlock table for the mining screens.
/// </summary>
public class FunctionUnlockedConfigManager
{
	public static class FunctionType
	{
		public const int backYardMine = 12;
		public const int cliffMountain = 13;
	}
}
