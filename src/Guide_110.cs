/*
 * Once the guide item has triggered, a click opens the guild panel only if Guild is unlocked, but
 * advances the tutorial either way.
 */
using UnityEngine;

public class Guide_110 : MonoBehaviour
{
    void OnClick()
    {
        if (TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            if (HelperTools.CheckFunctionUnlocked((int)UnlockFunction.Guild))
            {
                UIMain.Instance.FadeToGuildPanel();
            }
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
