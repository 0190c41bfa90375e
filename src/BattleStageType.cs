/// <summary>
/// The kind of fight the battle scene runs; BattleManager picks its enemies, rules and end request by it.
/// </summary>
public enum BattleStageType
{
	NormalStage,
	BossStage,
	DModeBossStage,
	GoblinBattleStage,
	SkillBattle,
	WantedStage,
	GuildBoss,
	LadderStage,
	SurvivorTrial,
	SecretPlace,
	PreachingBattle,
	TestStage,
}
