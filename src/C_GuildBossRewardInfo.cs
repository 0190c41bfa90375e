/*
 * Holds union gold as a double together with a list of box items.
 */
using System.Collections.Generic;

public class C_GuildBossRewardInfo
{
	public double unionGold;
	public List<C_Item> boxItemList = new List<C_Item>();
}
