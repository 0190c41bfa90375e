/*
 * Returns an int result, capture ID, updated black market state and reward items.
 */
using System.Collections.Generic;

public class C_CapturePotResponse
{
	public int result;
	public int showCaptureId;
	public C_BlackMarketInfo blackMarket;
	public List<C_Item> reward = new List<C_Item>();
}
