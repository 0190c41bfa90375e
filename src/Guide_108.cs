/*
 * On start, the challenge panel is set to wanted boss; once the guide item has triggered, a click
 * fades there and advances the tutorial.
 */
using UnityEngine;

public class Guide_108 : MonoBehaviour 
{
    void Start()
    {
        UIMain.Instance.theChallengePanel.ReSetToWantedBoss();
    }

    void OnClick()
    {
        if (TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.FadeToUIState(UIState.WantedBossState);
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
