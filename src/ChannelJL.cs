/*
 * Static API key, player ID and order ID fields, plus Login and PurchaseGoods methods whose bodies
 * are empty.
 */
using UnityEngine;
using System.Security.Cryptography;

public class ChannelJL : MonoBehaviour
{
     
	public static string apiKey="YOUR_API_KEY";
	public static string playerID;
	public static string orderID;

	public static void Login()
	{
	    
	}
	public static void PurchaseGoods(string outOrderNum, string summitTime)
	{
	    
	}
}
