/*
 * The reply to an achievement reward claim: a result code and the reward given.
 */
using System.Collections.Generic;

public class C_AchievementGetReward
{
	public int result;
	public C_Reward reward;
}
