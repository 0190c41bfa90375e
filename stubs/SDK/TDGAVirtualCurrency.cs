// Stand-in for the TalkingData game analytics SDK: TDGAVirtualCurrency, charges and rewards of the game's currency; they go nowhere.
public static class TDGAVirtualCurrency
{
	public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType) { }

	public static void OnChargeSuccess(string orderId) { }

	public static void OnReward(double virtualCurrencyAmount, string reason) { }
}
