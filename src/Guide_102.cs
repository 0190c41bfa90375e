/*
 * Once the guide item has triggered, a click simulates strengthening the first talent skill and
 * advances the tutorial.
 */
using UnityEngine;

public class Guide_102 : MonoBehaviour 
{
    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.theTalentPanel.Tutorial_SimulateStrengthenFirstTalentSkill();
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
