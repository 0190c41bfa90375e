/// <summary>
/// The screen UIMain.Init opens after the main scene has loaded again (LoadingManager keeps it in
/// targetPanelAfterLoadToMainScene); None stays on the main screen.
/// </summary>
public enum FadeToAfterLoadMainScene
{
	None,
	MainState,
	SmallLevelSelectState,
	LevelSelectState_DMode,
	RebornPanel,
	ShowRebornStone,
	Recharge,
	Arena,
	DamageLadder,
	Goblin,
	SecretPlace,
	SkillBattle,
	SurvivorTrial,
	WantedBoss,
	GuildBossState,
	PreachingState,
}
