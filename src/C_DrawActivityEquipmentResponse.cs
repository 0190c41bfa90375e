/*
 * Returns an int result; its itemList field holds one C_Reward rather than a list.
 */
using System.Collections.Generic;

public class C_DrawActivityEquipmentResponse
{
	public int result;
	public C_Reward itemList;
}
