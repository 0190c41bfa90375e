/*
 * Returns an int result together with the cliff mountain reward items.
 */
using System.Collections.Generic;

public class C_CliffMountainGetReward
{
	public int result;
	public List<C_Item> itemList = new List<C_Item>();
}
