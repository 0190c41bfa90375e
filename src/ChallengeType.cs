/// <summary>
/// Ids of the challenge counters the server sends (ChallengeInfoProto.id) and of the buy-times
/// requests; ClientClass reads the same numbers.
/// </summary>
public enum ChallengeType
{
	StageBoss = 1,
	RegularArena = 2,
	SecretPlace = 3,
	DamageLadder = 4,
	Goblin = 5,
	Mine = 6,
	GrandSecret = 8,
	BuyRebornStone = 10,
	RuleBuyTimes = 12,
}
