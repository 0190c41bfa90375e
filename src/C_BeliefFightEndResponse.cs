/*
 * Returns an int result, reward items and the resulting belief move result.
 */
using System.Collections.Generic;

public class C_BeliefFightEndResponse
{
	public int result;
	public List<C_Item> itemList = new List<C_Item>();
	public C_BeliefGoResult stepInBlock;
}
