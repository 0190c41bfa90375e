/*
 * Once the guide item has triggered, a click presses the leading panel's talent button and
 * advances the tutorial.
 */
using UnityEngine;

public class Guide_100 : MonoBehaviour 
{
    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.theLeadingPanel.OnTalentBtnClick();
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
