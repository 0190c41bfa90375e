/*
 * Groups single-charge items under one activity main ID; the list starts empty.
 */
using System.Collections.Generic;

public class C_ActivitySingleChargeInfo
{
	public int mainID;
	public List<C_ActivitySingleChargeItem> singleChargeItemList = new List<C_ActivitySingleChargeItem>();
}
