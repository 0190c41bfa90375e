/// <summary>
/// The function version the server announces at login (Handle_FunctionVersion). Functions added in
/// later versions of the game stay closed until the server's version reaches theirs; unlock
/// configs and rebirth rewards carry their own functionVersionNeeded for the same check.
/// </summary>
public class FunctionVersionManager
{
	private static FunctionVersionManager sInstance;

	public static FunctionVersionManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new FunctionVersionManager();
			}
			return sInstance;
		}
	}

	// The version each function came with.
	private const int DeathModeVersion = 1;
	private const int MyMineVersion = 1;
	private const int CliffMountainVersion = 2;
	private const int SkillBattleVersion = 2;
	private const int SurvivorTrialVersion = 2;
	private const int DeityVersion = 3;
	private const int HuiYinVersion = 3;
	private const int MultipleTalentSystemVersion = 3;
	private const int RuleAndRealmVersion = 4;
	private const int WishVersion = 4;
	private const int AlchemyVersion = 5;
	private const int PreachingVersion = 5;

	private int functionVersion;

	public int FunctionVersion
	{
		get { return functionVersion; }
	}

	public void InitFunctionVersionManager(int inputFunctionVersion)
	{
		functionVersion = inputFunctionVersion;
	}

	public bool DeathModeAvailable()
	{
		return functionVersion >= DeathModeVersion;
	}

	public bool MyMineAvailable()
	{
		return functionVersion >= MyMineVersion;
	}

	public bool CliffMountainAvailable()
	{
		return functionVersion >= CliffMountainVersion;
	}

	public bool SkillBattleAvailable()
	{
		return functionVersion >= SkillBattleVersion;
	}

	public bool SurvivorTrialAvailable()
	{
		return functionVersion >= SurvivorTrialVersion;
	}

	public bool DeityAvailable()
	{
		return functionVersion >= DeityVersion;
	}

	public bool HuiYinAvailable()
	{
		return functionVersion >= HuiYinVersion;
	}

	public bool MultipleTalentSystemAvailable()
	{
		return functionVersion >= MultipleTalentSystemVersion;
	}

	public bool RuleAndRealmAvailable()
	{
		return functionVersion >= RuleAndRealmVersion;
	}

	public bool WishAvailable()
	{
		return functionVersion >= WishVersion;
	}

	public bool AlchemyAvailable()
	{
		return functionVersion >= AlchemyVersion;
	}

	public bool PreachingAvailable()
	{
		return functionVersion >= PreachingVersion;
	}

}
