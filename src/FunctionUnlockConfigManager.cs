/// <summary>
/// Names for the function IDs of the unlock table. Both enums hold the function IDs themselves.
/// </summary>
public class FunctionUnlockConfigManager
{
	/// <summary>
	/// Functions whose unlock the main screen reads through GetFunctionConfigBySign.
	/// </summary>
	public enum FunctionUnlockSign
	{
		Guild = 5,
		Arena = 6,
		SecretPlace = 7,
		Ladder = 8,
		Goblin = 9,
		OnHook = 10,
		VigorTrial = 40,
		WantedBoss = 42,
		Wish = 43,
		SecretShop = 58,
		DailyTask = 3,
	}

	/// <summary>
	/// Functions whose unlock the alert marks check.
	/// </summary>
	public enum FunctionUnlockType
	{
		DailyTask = 3,
		SecretPlace = 7,
		NewMine = 11,
		TalentGenerate = 24,
		BlackMarket = 26,
		NewFixSoul = 28,
		RuleAndRealm = 49,
	}

	/// <summary>
	/// The unlock table row of the signed function.
	/// </summary>
	public static UnlockConfigManager.UnlockConfig GetFunctionConfigBySign(FunctionUnlockSign sign)
	{
		return UnlockConfigManager.GetUnlockConfig((int)sign);
	}
}
