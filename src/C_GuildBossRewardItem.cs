using System.Collections.Generic;

/// <summary>
/// The reward of one guild boss box; ID is 0 or less when the box gave no item.
/// </summary>
public class C_GuildBossRewardItem
{
	public int ID;
	public C_Item item;
}
