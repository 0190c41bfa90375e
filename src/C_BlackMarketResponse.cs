/*
 * Returns an int result together with the full black market state.
 */
using System.Collections.Generic;

public class C_BlackMarketResponse
{
	public int result;
	public C_BlackMarketInfo blackMarket;
}
