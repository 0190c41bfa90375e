/// <summary>
/// Pause reasons of the battle scene named after the panel that paused it; the values are
/// BattleManager's pause bits (the diamond buy pop-up pauses with BattleManager.PopUpPause).
/// </summary>
public static class PanelIndex
{
	public const int DiamondBuyPanel = 8;
}
