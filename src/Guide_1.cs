/*
 * Once the guide item has triggered, a click fades to level select and clears the UI state stack,
 * then runs the late tutorial step after a 0.01 second wait.
 */
using UnityEngine;
using System.Collections;

public class Guide_1 : MonoBehaviour {

    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.FadeToLevelSelectState();
            UIMain.Instance.ClearUIStateStack();
            StartCoroutine(DelayedLateTutorialStep());
        }
    }

    IEnumerator DelayedLateTutorialStep()
    {
        yield return new WaitForSeconds(0.01f);
        TutorialManager.Instance.LateTutorialStep();
    }
}
