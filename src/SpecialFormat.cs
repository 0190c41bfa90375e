/// <summary>
/// Challenge ids the goblin and grand secret screens buy times for (NetSender.SendBuyTimes), as
/// ChallengeType numbers them.
/// </summary>
public enum SpecialFormat
{
	Goblin = ChallengeType.Goblin,
	GrandSecret = ChallengeType.GrandSecret,
}
