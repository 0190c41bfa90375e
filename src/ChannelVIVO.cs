/*
 * Static product fields plus login, tooltip and purchase methods with empty bodies; Init runs
 * Login only once.
 */
using UnityEngine;


public class ChannelVIVO{

    public static string ProductName;

    public static string ProductDes;

    public static int ProductPrice;

    public static string Extra;

    static bool isInit;

	/// <summary>
	/// The first call sets isInit and calls Login; every later call returns at once.
	/// </summary>
	public static void Init()
	{
		if(isInit){
			return;
		}
		isInit = true;
		Login();
	}

	public static void Login()
	{
	}

    public static void ShowToolTips()
    {

    }

    public static void HideToolTips()
    {

    }

    public static void PurchaseGoods(string orderNumber, string accessKey)
    {

    }
}
