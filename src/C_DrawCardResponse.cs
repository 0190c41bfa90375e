/*
 * Returns an int result with updated free recruit count, last recruit time, sure times and draw
 * rewards.
 */
using System.Collections.Generic;

public class C_DrawCardResponse
{
	public int result;
	public int freeRecruitTimes;
	public long lastRecruitTime;
	public int sureTimes;
	public List<C_DrawCardReward> drawCardRewardList = new List<C_DrawCardReward>();
}
