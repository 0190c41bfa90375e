/*
 * Holds only a list of items shown as a cliff mountain reward.
 */
using System.Collections.Generic;

public class C_CliffMountainShowReward
{
	public List<C_Item> itemList = new List<C_Item>();
}
