/// <summary>
/// Function unlock ids by their in-game names; the moon diary is the rebirth function (25, as
/// FunctionConfigManager.FunctionEnum.Reborn).
/// </summary>
public enum FUNCTION
{
	BUDDHIST_MOON_DIARY = 25,
}
