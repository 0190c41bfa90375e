/*
 * Gives the player's own rank and score plus a list of rank entries.
 */
using System.Collections.Generic;

public class C_ActivityRankInfo
{
	public int myRank;
	public int myScore;
	public List<C_RankListResponseDetail> rankList = new List<C_RankListResponseDetail>();
}
