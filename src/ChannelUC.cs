/*
 * Static login, logout, purchase, back-key and player-info methods, each with an empty body.
 */
using UnityEngine;

public class ChannelUC{

	public static void Login()
	{

	}
	public static void Logout()
	{
	}
	public static void PurchaseGoods( string orderID, float amount, int userID , string userName, string extra )
	{
	}
	public static void BackKeyDown()
	{
	}
	public static void SetPlayerInfo( string playerID,string playerName,string playerLv,int serverID,string serverName)
	{
	}
}
