/*
 * Static methods for login, player info, tooltips and purchase, all with empty bodies.
 */
using UnityEngine;

public class ChannelHW{

	public static void Login()
	{
	}

    /// <summary>
    /// Always reports not logged in.
    /// </summary>
    public static bool IsLogined()
    {
        return false; 
    }

	public static void SetPlayerInfo( string playerName, string serverID, string playerLv )
	{
	}

    public static void ShowToolTips()
    {

    }

    public static void HideToolTips()
    {

    }

    public static void PurchaseGoods( string orderID,string amount, string productName, string productDesc, string extra)
    {

    }
    
}
