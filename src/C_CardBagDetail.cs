/*
 * Describes one card bag: card and consume types, costs for one and ten draws, free recruit count,
 * last recruit time as a long, sure times, VIP level, a weekly card reward and a reward list.
 */
using System.Collections.Generic;

public class C_CardBagDetail
{
	public int cardType;
	public int consumeType;
	public int consumeOneTime;
	public int consumeTenTimes;
	public int freeRecruitTimes;
	public long lastRecruitTime;
	public int sureTimes;
	public int vipLevel;
	public C_DrawCardReward weekCard;
	public List<C_DrawCardReward> drawCardRewardList = new List<C_DrawCardReward>();
}
