/*
 * Static login, login-confirmation and purchase methods, all with empty bodies.
 */
using UnityEngine;

public class ChannelSW : MonoBehaviour
{
    public static void Login()
    {
    }

    public static void OnCPServerLoginConfirmed(string guid, string accessToken, string refreshToken)
    {
    }

    public static void PurchaseGoods(int inputGameCoin, double inputRMB, string inputGoodsName, string inputCPInfo)
    {
    }
}
