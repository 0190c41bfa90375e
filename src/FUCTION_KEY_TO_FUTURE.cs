/// <summary>
/// Function unlock ids of functions added in later versions; the retinue shine comes after the
/// equipment shine (57).
/// </summary>
public enum FUCTION_KEY_TO_FUTURE
{
	RETINUE_HUI_YIN = 59,
}
