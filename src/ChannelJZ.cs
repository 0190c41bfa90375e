/*
 * Static fields for user, order, server and goods data; Login and PurchaseGoods have empty bodies,
 * so nothing in this class sets those fields.
 */
using UnityEngine;

public class ChannelJZ : MonoBehaviour
{
    public static string uID;
    public static string orderID;
    public static string serverID;
    public static string userName;
    public static string gameUID;
    public static string goodsID;
    public static int    goodsPrice;

	public static void Login()
	{
	    
	}
    
	public static void PurchaseGoods(string sign)
	{
	    
	}
}
