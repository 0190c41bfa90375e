/*
 * Closes a full card view on click. It hides the card object, shows the LegandEnsemble effects
 * again and lets the opening screen resume: the shop continues its animation, and the time-limit
 * hero activity resumes its draw-card reward root if present and active, then rebuilds its
 * character model from cache. The tutorial's empty step advances last.
 */
using UnityEngine;

public class HideThePropPanel : MonoBehaviour 
{
    public GameObject theEntireCardInfoObj;

    void OnClick()
    {
        theEntireCardInfoObj.SetActive(false);
        UIMain.Instance.theFxHideFlagManager.Show(FxHideFlag.LegandEnsemble);

        if (UIMain.Instance.RecentUISTate == UIState.ShopState)
        {
            UIMain.Instance.theShopPanel.GoOnAnimation();
        }

        if (UIMain.Instance.RecentUISTate == UIState.AcvitiyState && UIMain.Instance.theActivityPanel.RecentActivityType == ActivityPanel.ActivityType.TimeLimitAwesomeHeroActivity)
        {
            if (UIMain.Instance.theActivityPanel.theTimeLimitAwesomeHeroActivity.theDrawCardRewardRoot != null && UIMain.Instance.theActivityPanel.theTimeLimitAwesomeHeroActivity.theDrawCardRewardRoot.gameObject.activeSelf)
            {
                UIMain.Instance.theActivityPanel.theTimeLimitAwesomeHeroActivity.theDrawCardRewardRoot.GoOnAnimation();
            }
            UIMain.Instance.theActivityPanel.theTimeLimitAwesomeHeroActivity.CreateCharacterModelFromCache();
        }

        TutorialManager.Instance.OnTutorialStepForEmptyStep();
    }
}
