/// <summary>
/// Pause bits that pop-ups pass straight to BattleManager.Pause/Resume/IsPause.
/// </summary>
public static class BattlePauseReason
{
	public const int FakePause = 2048;

	public const int SendTravelHunt = 4096;
}
