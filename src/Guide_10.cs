/*
 * Once the guide item has triggered, a click fades to the leading state and advances the tutorial.
 */
using UnityEngine;

public class Guide_10 : MonoBehaviour
{
    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.FadeToUIState(UIState.LeadingState);
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
