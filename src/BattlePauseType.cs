/// <summary>
/// Pause bits given to BattleManager.Pause as ints, above the bits BattleManager itself names.
/// </summary>
public enum BattlePauseType
{
	LoadingScene = 1024,
}
