/*
 * Static Login and PurchaseGoods methods, both empty.
 */
using UnityEngine;

public class ChannelXW : MonoBehaviour
{
     
    public static void Login()
    {

    }



    public static void PurchaseGoods( string goodsID, string orderID)
    {

    }
}
