/*
 * Static login, purchase, exit and player-info report methods, all with empty bodies; the purchase
 * price is passed as an int.
 */
using UnityEngine;

public class ChannelOPPO : MonoBehaviour
{
	

    public static void Login()
    {
    }

    public static void PurchaseGoods(string inputOrderID,
						int goodsPriceInFen,
						string inputProductDescription,
						string inputProductName,
						string inputCPInfo)
    {
    }
    
    public static void ExitGame()
    {
    }

	public static void ReportUserGameInfoData(string inputServerID,string inputPlayerName,string inputPlayerLevel)
    {
    }

}
