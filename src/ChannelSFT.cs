/*
 * Single static purchase method with an empty body.
 */
using UnityEngine;

public class ChannelSFT{

    public static void PurchaseGoods(string orderID, string amount, string productName, string extra)
    {

    }
    
}
