/*
 * Handles login and purchase outcome events by logging and calling the matching JL_ method on
 * GameMain.instance. Purchase handlers take a message, but only PurchaseFailed uses it, showing it
 * in a single-button message box.
 */
using UnityEngine;

public class JLReceiver : MonoBehaviour
{
    //登陆成功
    public void LoginEvent(string msg)
    {
        Debug.Log("JL____LoginEvent!");
        Debug.Log(msg);
        GameMain.instance.JL_LoginEvent(msg);
    }
    public void PurchaseCancel(string msg)
    {
        Debug.Log("JL____PurchaseCancel!");
        GameMain.instance.JL_PurchaseCancel();
    }
    public void PurchaseSuccess(string msg)
    {
        Debug.Log("JL____PurchaseSuccess!");
        GameMain.instance.JL_PurchaseSuccess();
    }
    public void PurchaseFailed(string msg)
    {
        Debug.Log("JL____PurchaseFailed!");
        GameMain.instance.JL_PurchaseFailed();
        // The message box shows the callback's msg as its text.
        UIMain.Instance.PopUpSingelBtnMessageBox("错误", msg);
    }
}
