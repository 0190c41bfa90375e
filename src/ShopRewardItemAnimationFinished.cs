/*
 * Routes the end of a reward fly animation to the shop's or the activity's reward root, based on
 * the current UI state; any other state ignores it.
 */
using UnityEngine;

public class ShopRewardItemAnimationFinished : MonoBehaviour {

    public void OnAnimationFinished()
    {
        if (UIMain.Instance.RecentUISTate == UIState.ShopState)
        {
            UIMain.Instance.theShopPanel.shopRewardRoot.OnFlyAnimationFinished();
        }
        else if(UIMain.Instance.RecentUISTate == UIState.AcvitiyState)
        {
            UIMain.Instance.theActivityPanel.theTimeLimitAwesomeHeroActivity.theDrawCardRewardRoot.OnFlyAnimationFinished();
        }
    }
}
