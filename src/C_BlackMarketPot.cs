using System.Collections.Generic;

/// <summary>
/// One pot of the black market: the item in it, its price in diamonds and whether it is broken.
/// </summary>
public class C_BlackMarketPot
{
	public int id;
	public C_Item item;
	public int price;
	public bool isHit;
}
