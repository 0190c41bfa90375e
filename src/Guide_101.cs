/*
 * Once the guide item has triggered, a click starts creating a new talent but doesn't advance the
 * tutorial.
 */
using UnityEngine;

public class Guide_101 : MonoBehaviour 
{
    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.theTalentPanel.OnCreateNewTalentBtnClicked();
        }
    }
}
