/// <summary>
/// FxHideFlag bits of the activity screens.
/// </summary>
public static class FlagEnum
{
	public const int TimeLimitAwesomeHeroGetItemGlowTimeTime_Flag = 2048;
}
