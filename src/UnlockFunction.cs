/// <summary>
/// Function unlock ids (UnlockConfig.ID) that screens check with HelperTools.CheckFunctionUnlocked;
/// the same ids as FunctionUnlockConfigManager.FunctionUnlockSign (Guild 5, Wish 43).
/// </summary>
public enum UnlockFunction
{
	Guild = 5,
	Enchant = 44,
	HonorlessStone = 31,
	HonorlessStoneRefine = 32,
	WishWraith = 43,
}
