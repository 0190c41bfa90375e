/*
 * Reports a retinue draw: result, items drawn, updated score and rank, last free draw time as a
 * long, diamond costs, current and next rates with descriptions, and the score needed next.
 */
using System.Collections.Generic;

public class C_DrawActivityRetinueResponse
{
	public int result;
	public List<C_Item> itemList = new List<C_Item>();
	public int score;
	public int rank;
	public long lastFreeDrawTime;
	public int singleDrawDiamondCost;
	public int nextTenDrawDiamondCost;
	public double currentRate;
	public string currentRateDescription;
	public double nextRate;
	public string nextRateDescription;
	public int nextScoreNeeded;
}
