/*
 * Returns an int result, box ID, union gold and one reward item.
 */
using System.Collections.Generic;

public class C_GuildBossGetRewardResponse
{
	public int result;
	public int boxID;
	public double unionGold;
	public C_GuildBossRewardItem rewardItem;
}
