/// <summary>
/// A retinue's hero type (RetinueConfig.heroType; 0 is "all" in the retinue list's filter).
/// </summary>
public enum ePlayerJobTitle
{
	Xian = 1,
	Hao = 2,
	Gui = 3,
}
