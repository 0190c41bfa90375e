/*
 * Once the guide item has triggered, a click presses the grand secret challenge button and
 * advances the tutorial.
 */
using UnityEngine;

public class Guide_104 : MonoBehaviour 
{
    void OnClick()
    {
        if (TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.theGrandSecretPanel.OnChallengeBtnClicked();
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
