/*
 * Returns an int result, NPC pot ID, hit ID, black market state and reward items.
 */
using System.Collections.Generic;

public class C_HitPotResponse
{
	public int result;
	public int npcPotID;
	public int showPlayerHitId;
	public C_BlackMarketInfo blackMarket;
	public List<C_Item> reward = new List<C_Item>();
}
