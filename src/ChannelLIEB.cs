/*
 * Static Login and PurchaseGoods methods, both with empty bodies.
 */
using UnityEngine;

public class ChannelLIEB : MonoBehaviour
{
     
    public static void Login()
    {

    }


    public static void PurchaseGoods(string userId, 
										float goodsPrice, 
										int serverID, 
										string goodsName, 
										string cpProInfo)
    {

    }

}
