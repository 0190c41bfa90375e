/*
 * Connects the game to Java methods on the current Android activity for analytics events, login,
 * purchase and exit. Each call uses the same pattern: it fetches UnityPlayer.currentActivity
 * through JNI, invokes a Java method by name, and the using blocks dispose both references. Level
 * and purchase reports compute their values in C#. Level crossings are tested against
 * keyLevelList, and price and crystal count come from RechargeConfigManager, using the product ID
 * at the end of the transaction ID. DataSense_OnChargeRequest stores each request in chargeDic, so
 * DataSense_OnChargeSuccess, called later with the same transaction ID, can resend its details.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using LitJson;

public class ChannelCX : MonoBehaviour
{
    /// <summary>
    /// Level thresholds in ascending order, filled by the static constructor; KoChava_LevelComplete
    /// reports each threshold that a level jump passes.
    /// </summary>
    public static List<int> keyLevelList;
    /// <summary>
    /// Copy of one charge request's arguments, kept so the success report can resend them
    /// unchanged.
    /// </summary>
    public class ChargeStruct
    {
        public string transactionID;
        public string paymentType;
        public string productID;
         public double amount;
         public string currency;
         public double coinNum;
         public string coinID;
         public ChargeStruct( string inputTransactionID,string inputPaymentType,string inputProductID,double inputAmount,string inputCurrency,double inputCoinNum,string inputCoinID)
         {
             this.transactionID = inputTransactionID;
             this.paymentType = inputPaymentType;
             this.productID = inputProductID;
             this.amount = inputAmount;
             this.currency = inputCurrency;
             this.coinNum = inputCoinNum;
             this.coinID = inputCoinID;
         }
         /// <summary>
         /// Leaves every string null and both numbers at 0; DataSense_OnChargeSuccess sends such a
         /// record when no request was stored for the ID.
         /// </summary>
         public ChargeStruct()
         {
         }
    }

    /// <summary>
    /// Charge requests keyed by transaction ID: DataSense_OnChargeRequest writes them and
    /// DataSense_OnChargeSuccess reads them.
    /// </summary>
    public static Dictionary<string, ChargeStruct> chargeDic;

    /// <summary>
    /// Runs once before any static member is first used, so the list and dictionary exist before
    /// any report method touches them.
    /// </summary>
    static ChannelCX()
    {
       keyLevelList = new List<int>();
       keyLevelList.Add(10);
       keyLevelList.Add(30);
       keyLevelList.Add(60);
       keyLevelList.Add(100);
       keyLevelList.Add(150);
        
        chargeDic = new Dictionary<string , ChargeStruct>();
    }

    /// <summary>
    /// Sends one KochavaLevelComplete call for each threshold in the range (fromLevel, toLevel].
    /// For example, 25 to 65 reports 30 and 60, while 30 to 60 reports only 60 because the start
    /// level is excluded. If toLevel is not above fromLevel, nothing is sent.
    /// </summary>
    public static void KoChava_LevelComplete(int fromLevel, int toLevel)
    {
        for (int i = 0; i < keyLevelList.Count; i++)
        {
            if (fromLevel < keyLevelList[i] && toLevel >= keyLevelList[i])
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        Debug.LogError("KochavaLevelComplete " + keyLevelList[i]);
                        jo.Call("KochavaLevelComplete",keyLevelList[i]);
                    }
                }
            }
        }

        // Crossing level 30 also counts as finishing the tutorial, so a 25-to-65 jump sends the
        // tutorial event once, after the level calls.
        if ( fromLevel < 30 && toLevel >= 30 )
        {
            Kochava_TutorialComplete();
        }
    }

    public static void Kochava_RegistrationComplete()
    {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    Debug.LogError("KoChavaRegistration");
                    jo.Call("KochavaRegistrationComplete");
                }
            }
    }

    public static void Kochava_TutorialComplete()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                Debug.LogError("KochavaTutorialComplete");
                jo.Call("KochavaTutorialComplete");
            }
        }
    }

    /// <summary>
    /// Works out product, price and crystal count from the transaction ID and reports them through
    /// KochavaPurchase; the report is sent even when parsing or lookup fails, with whatever values
    /// were reached.
    /// </summary>
    public static void Kochava_OnChargeSuccess(string transactionID)
    {
        // Defaults sent if the steps below fail; "error" survives only when Substring itself
        // throws, because productID is assigned before parsing.
        string productID = "error";
        float priceCNY = 0;
        float virtualAmount = 0;
        
        try
        {
            // Takes the text after the last '|'; with no '|', LastIndexOf gives -1, so the whole
            // ID is used. For example, "abc|10003" gives "10003".
            productID = transactionID.Substring(transactionID.LastIndexOf('|') + 1);
            int configID = int.Parse(productID);
            // Integer division picks the config family from the leading digit: 10003 / 10000 = 1
            // (recharge), 20002 / 10000 = 2 (month card). Any other quotient matches no case and
            // leaves price and amount at 0.
            switch(configID/10000)
            {
                case 1:
                    // Recharge configs are looked up by the full ID, such as 10003.
                    RechargeConfigManager.RechargeConfig rechargeConfig = RechargeConfigManager.rechargeConfigDic[configID];
                    priceCNY = rechargeConfig.price;
                    virtualAmount = rechargeConfig.getCryStal;
                    break;
                case 2:
                    // Month-card configs are looked up by the remainder only, so 20002 % 10000 =
                    // 2; the virtual amount is fixed at one card.
                    RechargeConfigManager.MonthCardConfig monthCardConfig = RechargeConfigManager.monthCardConfigDic[configID%10000];
                    priceCNY = monthCardConfig.price;
                    virtualAmount = 1;
                    break;
            }
        }
        catch
        {

            // Any failure here (non-numeric suffix, missing key, null ID) is only logged to the
            // server, and execution goes on to the report.
            NetSender.instance.SEND_SERVERLOG("108:transactionID " + transactionID);
        }
        
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                NetSender.instance.SEND_SERVERLOG("108:KochavaPurchase " + productID + " " + priceCNY + " " + virtualAmount);
                Debug.LogError("KochavaPurchase " + productID + " " + priceCNY + " " + virtualAmount);
                // Price and amount are passed as floats after the string, so the Java method has
                // to take a string and two floats in that order.
                jo.Call("KochavaPurchase", productID,priceCNY,virtualAmount);
            }
        }
    }

    //inputAccountID  账号ID inputAccountName 账号名称 
    public static void DataSense_SetAccount(string inputAccountID,string inputAccountName)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("DataSenseSetAccount", inputAccountID, inputAccountName);
            }
        }
    }
    
    public static void DataSense_SetLevel(int inputLevel)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("DataSenseSetLevel", inputLevel);
            }
        }
    }

    public static void DataSense_SignIn(string serverID, string serverName)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("DataSenseSignIn", serverID, serverName);
            }
        }
    }

    public static void DataSense_SignOut()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("DataSenseSignOut");
            }
        }
    }

    /**
     * @param transactionID 订单号
     * @param paymentType   支付方式
     * @param productID    产品ID(道具ID)
     * @param amount       产品价格(现金金额)
     * @param currency
     * @param coinNum      珠宝数量
     * @param coinID
     */
    public static void DataSense_OnChargeRequest(string transactionID, string paymentType, string productID, double amount
                                          , string currency, double coinNum, string coinID)
    {
        // Keeps a copy of the arguments before forwarding them, so DataSense_OnChargeSuccess can
        // resend them by transaction ID.
        ChargeStruct tempCharge = new ChargeStruct(transactionID, paymentType, productID, amount, currency, coinNum,
                                                   coinID);
        // A repeated transaction ID replaces the earlier record instead of throwing as Add would.
        if ( !chargeDic.ContainsKey(tempCharge.transactionID) )
        {
            chargeDic.Add( tempCharge.transactionID,tempCharge);
        }
        else
        {
            chargeDic[tempCharge.transactionID] = tempCharge;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("DataSenseOnChargeRequest",transactionID, paymentType,productID, amount, currency, coinNum, coinID);
            }
        }
    }


    /// <summary>
    /// Sends two reports: the stored request details to DataSenseOnChargeSuccess, then the same
    /// Kochava purchase report as Kochava_OnChargeSuccess. It carries real request values only
    /// after a DataSense_OnChargeRequest with the same ID.
    /// </summary>
    public static void DataSense_OnChargeSuccess(string transactionID)
    {
        ChargeStruct charge = new ChargeStruct();

        if (chargeDic.ContainsKey(transactionID))
        {
            charge = chargeDic[transactionID];
            NetSender.instance.SEND_SERVERLOG("108:find charge in chargeDic");
        }
        else
        {
            // On a miss, every stored key is logged so the mismatch can be compared on the server;
            // the empty record is still sent below.
            NetSender.instance.SEND_SERVERLOG("108:cant not find charge");
            foreach (string iterKey in chargeDic.Keys)
            {
                  NetSender.instance.SEND_SERVERLOG("108:chargeDic contains key " + iterKey);
            }
            NetSender.instance.SEND_SERVERLOG("108:" + transactionID + " not in the chargeDic");
           
        }

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // With no stored match, every field here is null or 0, including transactionID.
                jo.Call("DataSenseOnChargeSuccess",charge.transactionID ,charge.paymentType,charge.productID ,charge.amount, charge.currency, charge.coinNum, charge.coinID);
            }
        }



        string productID = "error";
        float priceCNY = 0;
        float virtualAmount = 0;

            // Same parsing as Kochava_OnChargeSuccess; for example, "x|20002" yields month card 2
            // with a virtual amount of 1.
            try
            {
                productID = transactionID.Substring(transactionID.LastIndexOf('|') + 1);
                int configID = int.Parse(productID);
                switch (configID/10000)
                {
                    case 1:
                        RechargeConfigManager.RechargeConfig rechargeConfig = RechargeConfigManager.rechargeConfigDic[configID];
                        priceCNY = rechargeConfig.price;
                        virtualAmount = rechargeConfig.getCryStal;
                        break;
                    case 2:
                        RechargeConfigManager.MonthCardConfig monthCardConfig = RechargeConfigManager.monthCardConfigDic[configID % 10000];
                        priceCNY = monthCardConfig.price;
                        virtualAmount = 1;
                        break;
                }
            }
            catch
            {
                NetSender.instance.SEND_SERVERLOG("108:transactionID " + transactionID);
            }

            using ( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) )
            {
                using ( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" ) )
                {
                    NetSender.instance.SEND_SERVERLOG( "108:KochavaPurchase " + productID + " " + priceCNY + " " + virtualAmount );
                    Debug.LogError( "KochavaPurchase " + productID + " " + priceCNY + " " + virtualAmount );
                    jo.Call( "KochavaPurchase", productID, priceCNY, virtualAmount );
                }
            }
        
    

    }

    public static void Login()
    {
        using ( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) )
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("LogIn");
            }
        }
    }
    public static void ShowKeyBackAlert()
    {
        using ( AndroidJavaClass jc = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" ) )
        {
            using ( AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>( "currentActivity" ) )
            {
                jo.Call("ShowKeyBackAlert");
            }
        }
    }
    /// <summary>
    /// Converts the game item ID to a store product ID and sends it first, with the server ID
    /// second; unknown item IDs fall back to the first point product.
    /// </summary>
    public static void PurchaseGoods(string serverID,int itemID)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Purchase_GP", GetMCIDByID((itemID)),serverID);
            }
        }
    }
    public static void Purchase_ThirdParty( string serverID)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Purchase_ThirdParty",serverID);
            }
        }
    }

    public static void ExitGame()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ExitGame");
            }
        }
    }
    
    /// <summary>
    /// Maps item IDs 10001–10007 and 20001–20004 to store product IDs; any other ID returns the
    /// default set before the switch.
    /// </summary>
    static string GetMCIDByID(int goodsID)
    {
	  string mcid = "zwj_30_point"; 
        switch( goodsID )
        {
            case 10001:
                mcid = "zwj_30_point";
                break;
            case 10002:
                mcid = "zwj_150_point";
                break;
            case 10003:
                mcid = "zwj_300_point";
                break;
            case 10004:
                mcid = "zwj_990_point";
                break;
            case 10005:
                mcid = "zwj_1490_point";
                break;
            case 10006:
                mcid = "zwj_1990_point";
                break;
            case 10007:
                mcid = "zwj_2990_point";
                break;
            case 20001:
                mcid = "zwj_150_card";
                break;
            case 20002:
                mcid = "zwj_300_card";
                break;
            case 20003:
                mcid = "zwj_990_card";
                break;
            case 20004:
                mcid = "zwj_990_card";
                break;
        }
        return mcid;
            
    }

    /// <summary>
    /// Covers the same ID set as GetMCIDByID and returns the price as a string; unlisted IDs give
    /// "30".
    /// </summary>
    static string GetMCPriceByID(int goodsID)
    {
        string mcprice = "30";
        switch (goodsID)
        {
            case 10001:
                mcprice = "30";
                break;
            case 10002:
                mcprice = "150";
                break;
            case 10003:
                mcprice = "300";
                break;
            case 10004:
                mcprice = "990";
                break;
            case 10005:
                mcprice = "1490";
                break;
            case 10006:
                mcprice = "1990";
                break;
            case 10007:
                mcprice = "2990";
                break;
            case 20001:
                mcprice = "150";
                break;
            case 20002:
                mcprice = "300";
                break;
            case 20003:
                mcprice = "990";
                break;
            case 20004:
                mcprice = "990";
                break;
        }
        return mcprice;

    }

    /// <summary>
    /// Display name for the same ID set; unlisted IDs get the name used for 10001.
    /// </summary>
    static string GetMCNameByID( int goodsID)
    {
        string mcname = "60鑽石";
        switch( goodsID )
        {
            case 10001:
                mcname = "60鑽石";
                break;
            case 10002:
                mcname = "300鑽石";
                break;
            case 10003:
                mcname = "600鑽石";
                break;
            case 10004:
                mcname = "1980鑽石";
                break;
            case 10005:
                mcname = "2980鑽石";
                break;
            case 10006:
                mcname = "3980鑽石";
                break;
            case 10007:
                mcname = "5980鑽石";
                break;
            case 20001:
                mcname = "月卡";
                break;
            case 20002:
                mcname = "豪華月卡";
                break;
            case 20003:
                mcname = "終身卡";
                break;
            case 20004:
                mcname = "年卡";
                break;
        }
        return mcname;
             
    }
}
