/*
 * On start, the challenge panel is set to grand secret; once the guide item has triggered, a click
 * fades there and advances the tutorial.
 */
using UnityEngine;

public class Guide_103 : MonoBehaviour 
{
    void Start()
    {
        UIMain.Instance.theChallengePanel.ReSetToGrandSecret();
    }

    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.FadeToUIState(UIState.GrandSecret);
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
