/// <summary>
/// Rank list kinds, as the int rankType of a rank list reply and the argument of
/// NetSender.SendRankList (the wanted boss screen asks for 3, the skill battle screen for 6).
/// </summary>
public static class RankType
{
	public const int Arena = 1;
	public const int Ladder = 2;
	public const int BossBattle = 3;
	public const int SurvivorTrial = 4;
	public const int GuildBossBattle = 5;
	public const int SkillBattle = 6;
}
