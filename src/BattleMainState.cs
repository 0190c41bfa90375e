/// <summary>
/// The battle a simulation panel is opened for: its numbers are the panel's battle types (1 the
/// arena, 2 the grand secret place's floors, 3 the mine raids).
/// </summary>
public enum BattleMainState
{
	LevelBattle = 2,
}
