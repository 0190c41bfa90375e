/*
 * Returns an int result, updated grand secret info and the reward items.
 */
using System.Collections.Generic;

public class C_GrandSecretPlaceAutoUpResponse
{
	public int result;
	public C_GrandSecretInfo greateInfo;
	public List<C_Item> rewardItemList = new List<C_Item>();
}
