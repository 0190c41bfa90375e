/*
 * Holds the daily gift entries as a list of C_VIPGiftItem, initially empty.
 */
using System.Collections.Generic;

public class C_DailyGift
{
	public List<C_VIPGiftItem> giftList = new List<C_VIPGiftItem>();
}
