/*
 * Describes black market state: hit, capture and refresh counts, refresh price, the NPC pot with
 * its ID, and a list of pots.
 */
using System.Collections.Generic;

public class C_BlackMarketInfo
{
	public int npcPotID;
	public int showPlayerHitID;
	public int hitNum;
	public int captureNum;
	public int refreshNum;
	public int refreshPrice;
	public C_BlackMarketPot npcPot;
	public List<C_BlackMarketPot> potList = new List<C_BlackMarketPot>();
}
