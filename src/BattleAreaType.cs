/// <summary>
/// What a click on the battle area does at the moment.
/// </summary>
public enum BattleAreaType
{
	None,
	Normal,
	CriticalHit,
	AvoidAttack,
	Interruption,
	SkillReady,
}
