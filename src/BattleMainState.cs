/// <summary>
/// The battle a simulation panel is opened for.
/// </summary>
public enum BattleMainState
{
	LevelBattle,
}
