/// <summary>
/// Which battle power a battle-power change message carries.
/// </summary>
public enum BattlePowerType
{
	Normal,
	Arena,
}
