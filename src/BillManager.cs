using UnityEngine;

/// <summary>
/// Keeps the store's bills: GameMain hands over each finished store purchase (its transaction id
/// and the receipt with the order id) right after sending it to the server for validation. The
/// bills are kept in PlayerPrefs under "Bills" as "transactionID#receipt" entries joined by '\n',
/// so a purchase the server has not paid out yet is not lost when the game closes.
/// </summary>
public static class BillManager
{
	private const string BillsKey = "Bills";

	public static void ReceiveBill(string transactionID, string bill)
	{
		string bills = PlayerPrefs.GetString(BillsKey, string.Empty);
		string entry = transactionID + "#" + bill;

		foreach (string kept in bills.Split('\n'))
		{
			if (kept == entry)
			{
				return;
			}
		}

		PlayerPrefs.SetString(BillsKey, bills.Length == 0 ? entry : bills + "\n" + entry);
	}
}
