/*
 * Static login, tooltip and purchase methods, each with an empty body.
 */
using UnityEngine;

public class ChannelKP{

	public static void Login()
	{
	}

    public static void ShowToolTips()
    {

    }

    public static void HideToolTips()
    {

    }

    public static void PurchaseGoods( string orderID, int userID ,int cpGoodsID, double price, string extra )
    {

    }
    
}
