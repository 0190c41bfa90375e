/// <summary>
/// Which skills a cooldown item speeds up when it names no retinue (FastCoolDown: a positive
/// target is a retinue ID, these are zero and below).
/// </summary>
public enum eWingAutoTargetType
{
	Xian = -5,
	Hao = -4,
	Gui = -3,
	All = -2,
	MostTimeLeft = -1,
}
