/*
 * Holds one equipment-activity tab: its ID, start and end times as strings, draw and refresh
 * costs, special-item counts and a list of items.
 */
using System.Collections.Generic;

public class C_ActivityEquipmentResponse
{
	public int tabID;
	public string startTime;
	public string endTime;
	public int drawCost;
	public int refreshCost;
	public int specialItemNum;
	public int specialItemTotalNum;
	/// <summary>
	/// Starts as an empty list when constructed.
	/// </summary>
	public List<C_Item> itemList = new List<C_Item>();
}
