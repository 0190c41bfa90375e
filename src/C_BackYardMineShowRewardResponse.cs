/*
 * Returns an int result together with the backyard mine items shown.
 */
using System.Collections.Generic;

public class C_BackYardMineShowRewardResponse
{
	public int result;
	public List<C_Item> itemList = new List<C_Item>();
}
