/*
 * Once the guide item has triggered, a click fades to the enchant state only if Enchant is
 * unlocked, but advances the tutorial either way.
 */
using UnityEngine;

public class Guide_109 : MonoBehaviour
{

	void OnClick()
    {
        if (TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            if (HelperTools.CheckFunctionUnlocked((int)UnlockFunction.Enchant))
            {
                UIMain.Instance.FadeToUIState(UIState.EnchantState);
            }
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
