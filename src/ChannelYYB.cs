/*
 * Static login, logout, recovery, refresh and purchase methods, all with empty bodies.
 */
using UnityEngine;

public class ChannelYYB{

    public static void QQLogin()
    {
    }

    public static void WCLogin()
    {
    }

    
    public static void SDKLogout()
    {
    }

    public static void RecoverSDKInfo()
    {
    }

    public static void WCRefreshLogin()
    {
    }

    public static void PurchaseGoods(int amount)
    { 

    }
}
