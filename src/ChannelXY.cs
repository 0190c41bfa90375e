/*
 * Static init, login, tooltip, purchase, back-key and exit methods, all with empty bodies.
 */
using UnityEngine;

public class ChannelXY{

	public static void Init()
	{
	}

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

    public static void ShowToolTips()
    {

    }

    public static void HideToolTips()
    {

    }

	public static void PurchaseGoods(float amount, string productName, string extra, int serverID)
	{

	}
	
	public static void ShowKeyBackAlert(string tips)
    {

    }

	public static void ExitGame()
	{
	}
}
