/*
 * Describes a retinue-draw activity tab: timing strings, score and rank, free-draw and cooldown
 * values as longs, diamond costs, current and next rates with their descriptions, and one rare
 * item.
 */
using System.Collections.Generic;

public class C_ActivityRetinueResponse
{
	public int tabID;
	public string startTime;
	public string endTime;
	public int score;
	public int rank;
	public long freeDrawTimes;
	public long coolDownDrawTime;
	public int singleDrawDiamondCost;
	public int nextTenDrawDiamondCost;
	public double currentRate;
	public string currentRateDescription;
	public double nextRate;
	public string nextRateDescription;
	public int nextScoreNeeded;
	public C_Item rareItem;
}
