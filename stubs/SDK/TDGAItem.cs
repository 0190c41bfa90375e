// Stand-in for the TalkingData game analytics SDK: TDGAItem, item purchases; they go nowhere.
public static class TDGAItem
{
	public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency) { }
}
