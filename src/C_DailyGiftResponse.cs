/*
 * Returns an int result together with the daily gift items granted.
 */
using System.Collections.Generic;

public class C_DailyGiftResponse
{
	public int result;
	public List<C_Item> reward = new List<C_Item>();
}
