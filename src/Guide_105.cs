/*
 * Once the guide item has triggered, a click presses the grand secret panel's stone button and
 * advances the tutorial.
 */
using UnityEngine;

public class Guide_105 : MonoBehaviour
{
    void OnClick()
    {
        if (TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.theGrandSecretPanel.OnStoneBtnClicked();
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
