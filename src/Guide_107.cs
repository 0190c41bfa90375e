/*
 * When the guide item has triggered and WishWraith is unlocked, a click requests the wish rank
 * behind the wait panel without advancing the tutorial here.
 */
using UnityEngine;

public class Guide_107 : MonoBehaviour
{
    void OnClick()
    {
        if (TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered() && HelperTools.CheckFunctionUnlocked((int)UnlockFunction.WishWraith))
        {
             GameMain.instance.EnterWaitServerPanel();
             NetSender.instance.SendWishRank();
        }
    }
}
