/*
 * Maps each of four tab toggles to an AgePanel state; every handler ignores the false call, so
 * only the toggle being switched on sets RecentState and triggers the re-render.
 */
using UnityEngine;

public class AgePanelToggleRoot : MonoBehaviour
{
    public AgePanel theAgePanel;

    public void OnEpicTargetToggleClicked(bool isActive)
    {
        if(isActive)
        {
            theAgePanel.RecentState = AgePanel.AgePanelState.EpicTarget;
        }
    }

    public void OnSelfTargetToggleClicked(bool isActive)
    {
        if (isActive)
        {
            theAgePanel.RecentState = AgePanel.AgePanelState.SelfTarget;
        }
    }

    public void OnServerTargetToggleClicked(bool isActive)
    {
        if (isActive)
        {
            theAgePanel.RecentState = AgePanel.AgePanelState.ServerTarget;
        }
    }

    public void OnDescriptionToggleClicked(bool isActive)
    {
        if(isActive)
        {
            theAgePanel.RecentState = AgePanel.AgePanelState.Description;
        }
    }
}
