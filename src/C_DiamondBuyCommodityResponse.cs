/*
 * Returns an int result, an item ID and the item amount as a double.
 */
using System.Collections.Generic;

public class C_DiamondBuyCommodityResponse
{
	public int result;
	public int itemID;
	public double itemNum;
}
