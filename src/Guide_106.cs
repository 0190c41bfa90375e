/*
 * Once the guide item has triggered, a click sends a single gamble request through the
 * gamble-stone panel and advances the tutorial.
 */
using UnityEngine;

public class Guide_106 : MonoBehaviour
{
    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.theGambleStonePanel.OnGambleStoneBtnClicked();
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
