/*
 * The wheel of fortune reply, passed whole to the wheel page. It holds the main ID, start and end
 * time strings, recharge and count figures, and four lists that start empty rather than null.
 */
using System.Collections.Generic;

public class C_ActivityDialInfo
{
	public int mainID;
	public string startTime;
	public string endTime;
	public int playerRechargeNum;
	public int currentNum;
	public int curTotalNum;
	public int nextNeedTotalNum;
	public List<C_Item> rewardList = new List<C_Item>();
	public List<C_Item> drawRewardList = new List<C_Item>();
	public List<C_Item> luckyRewardList = new List<C_Item>();
	public List<C_DialLuckyInfo> luckyInfolist = new List<C_DialLuckyInfo>();
}
