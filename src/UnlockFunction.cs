/// <summary>
/// Function unlock ids (FunctionUnlockConfig.ID) that screens check with
/// HelperTools.CheckFunctionUnlocked.
/// </summary>
public enum UnlockFunction
{
	Enchant = 20,
	Guild = 21,
	HonorlessStone = 22,
	HonorlessStoneRefine = 23,
	WishWraith = 24,
}
