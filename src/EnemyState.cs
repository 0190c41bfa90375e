/// <summary>
/// What an enemy is doing; EnemyController plays its animation by it and BattleManager reads it.
/// </summary>
public enum EnemyState
{
	None,
	Idle,
	Attack,
	Charge,
	Skill,
	Hit,
	SkillHit,
	Trick,
	Dead,
}
