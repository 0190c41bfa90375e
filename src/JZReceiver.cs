/*
 * Handles login, logout and purchase events. Each method logs a marker and forwards to the
 * matching JZ_ method on GameMain.instance; only LoginEvent passes a message string through.
 */
using UnityEngine;

public class JZReceiver : MonoBehaviour
{
    //登陆成功
    public void LoginEvent(string msg)
    {
        Debug.Log("JZ____LoginEvent!");
        Debug.Log(msg);
        GameMain.instance.JZ_LoginEvent(msg);
    }
    //退出成功
    public void LogoutEvent()
    {
        Debug.Log("JZ____LogoutEvent!");
        GameMain.instance.JZ_LogoutEvent();
    }
    //购买取消
    public void PurchaseCancel()
    {
        Debug.Log("JZ____PurchaseCancel!");
        GameMain.instance.JZ_PurchaseCancel();
    }
    //购买成功
    public void PurchaseSuccess()
    {
        Debug.Log("JZ____PurchaseSuccess!");
        GameMain.instance.JZ_PurchaseSuccess();
    }
    //购买失败
    public void PurchaseFailed()
    {
        Debug.Log("JZ____PurchaseFailed!");
        GameMain.instance.JZ_PurchaseFailed();
    }
}
