/// <summary>
/// Function IDs of the unlock table that the main screen checks by name.
/// </summary>
public class FunctionConfigManager
{
	public static class FunctionEnum
	{
		public const int Arena = 6;
		public const int OnHook = 10;
		public const int Reborn = 25;
	}
}
