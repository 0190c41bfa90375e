/*
 * Once the guide item has triggered, a click fades to the equipment list and advances the
 * tutorial.
 */
using UnityEngine;

public class Guide_11 : MonoBehaviour
{
    void OnClick()
    {
        if(TutorialManager.Instance.CheckRecentGuideItemAlreadyTriggered())
        {
            UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
            TutorialManager.Instance.OnTutorialStep();
        }
    }
}
