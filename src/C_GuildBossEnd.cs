/*
 * Returns an int result, new damage, contribution points, union gold and challenge times.
 */
using System.Collections.Generic;

public class C_GuildBossEnd
{
	public int result;
	public double newDamage;
	public int contributionPoints;
	public double unionGold;
	public int challengeTimes;
}
