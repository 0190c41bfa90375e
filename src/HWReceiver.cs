/*
 * Handles login, logout and purchase outcome events. Each method logs a marker and forwards to the
 * matching HW_ method on GameMain.instance; only LoginEvent also logs and passes on its message
 * string.
 */
using UnityEngine;

public class HWReceiver : MonoBehaviour
{
    //登陆成功
    public void LoginEvent(string msg)
    {
        Debug.Log("HW____LoginEvent!");
        Debug.Log(msg);
        GameMain.instance.HW_LoginEvent(msg);
    }
    //退出成功
    public void LogoutEvent()
    {
        Debug.Log("HW____LogoutEvent!");
        GameMain.instance.HW_LogoutEvent();
    }
    //购买取消
    public void PurchaseCancel()
    {
        Debug.Log("HW____PurchaseCancel!");
        GameMain.instance.HW_PurchaseCancel();
    }
    //购买成功
    public void PurchaseSuccess()
    {
        Debug.Log("HW____PurchaseSuccess!");
        GameMain.instance.HW_PurchaseSuccess();
    }
    //购买失败
    public void PurchaseFailed()
    {
        Debug.Log("HW____PurchaseFailed!");
        GameMain.instance.HW_PurchaseFailed();
    }
}
