/*
 * Login and Logout do nothing.
 */
using UnityEngine;

public class ChannelMMY : MonoBehaviour
{

    public static void Login()
    {
    }
    public static void Logout()
    {
    }

    /// <summary>
    /// Of its arguments, only goodsPrice is used, and it is written to the error log.
    /// </summary>
    public static void PurchaseGoods( int serverID,
                                      string userName, 
                                      int level,
                                      string goodsName,
                                      float goodsPrice,
                                      string goodsDesc)
    {

        Debug.LogError(goodsPrice);
       
    }

}
