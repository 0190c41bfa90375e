/*
 * Static login, purchase and exit methods with empty bodies.
 */
using UnityEngine;

public class ChannelSNS : MonoBehaviour
{
    public static void Login()
    {
    }
    public static void PurchaseGoods()
    {
    }
    public static void ExitGame()
    {
    }
}
