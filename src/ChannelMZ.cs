/*
 * Static entry points whose login is empty and whose purchase methods only log their arguments.
 * RegisterPurchasePara stores a purchase's six values in private caches. ExitGame only sets
 * waitingExit, which MZReceiver.ExitCancel resets to false when the exit is cancelled.
 */
using UnityEngine;

public class ChannelMZ : MonoBehaviour
{
    public static string mUID = string.Empty;
    public static string GAME_ID = "YOUR_GAME_ID";
    public static string GAME_KEY = "YOUR_GAME_KEY";
    /// <summary>
    /// Set true by ExitGame and cleared by MZReceiver.ExitCancel.
    /// </summary>
    public static bool waitingExit = false;
	public static void Login ()
    {
	}

    /// <summary>
    /// Filled by RegisterPurchasePara; each call overwrites all six caches together.
    /// </summary>
    private static string orderIDCache;
    private static string productIDCache;
    private static string titleCache;
    private static string totalPriceCache;
    private static long timeStampCache;
    private static string CpInfoCache;
    public static void PurchaseGoods(string inputOrderID, string inputProductID, string inputTitle, string inputTotalPrice, long inputTimeStamp, string inputCpInfo)
    {
        Debug.LogError("PurchaseGoods inputOrderID " + inputOrderID + " inputProductID = " + inputProductID + " inputTitle = " + inputTitle +
            " inputTotalPrice = " + inputTotalPrice + " inputTimeSteamp = " + inputTimeStamp + " inputCPInfo = " + inputCpInfo);
    }

        public static void RegisterPurchasePara(string inputOrderID, string inputProductID, string inputTitle, string inputTotalPrice, long inputTimeStamp, string inputCpInfo)
        {
            orderIDCache = inputOrderID;
            productIDCache = inputProductID;
            titleCache = inputTitle;
            totalPriceCache = inputTotalPrice;
            timeStampCache = inputTimeStamp;
            CpInfoCache = inputCpInfo;
        }

        /// <summary>
        /// Overload that takes only a sign string, which it logs.
        /// </summary>
        public static void PurchaseGoods(string inputSign)
        {
            Debug.LogError("PurchaseGoods inputSign " + inputSign);
        }
    
    public static void ExitGame()
    {
        waitingExit = true;
    }
}
