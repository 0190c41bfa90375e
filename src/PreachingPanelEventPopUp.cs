using UnityEngine;
using lanmetia;

/// <summary>
/// Tells the player an event happened on the tile landed on. Closing it goes on to what the move
/// still holds: a boss fight or a build.
/// </summary>
public class PreachingPanelEventPopUp : UIBasePopUpPanel
{
    public UILabel contentLabel;

    private int indexCache;
    private C_BeliefGoResult goResultCache;

    private void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void ApplyInfo(int inputIndex, C_BeliefGoResult inputGoResult)
    {
        PopUp();
        indexCache = inputIndex;
        goResultCache = inputGoResult;
        contentLabel.text = LSCManager.GetLS(LSInfo.传教事件描述);
    }

    public void OnCloseBtnClicked()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
        if (goResultCache == null)
        {
            return;
        }
        C_BeliefGoResult result = goResultCache;
        goResultCache = null;
        if (result.bossId > 0)
        {
            UIMain.Instance.thePreachingPanel.SolveBossIDAfterEvent(result);
        }
        else if (result.isWaitingForBuild)
        {
            UIMain.Instance.thePreachingPanel.SolveWaitingForBuildAfterEvent();
        }
    }
}
