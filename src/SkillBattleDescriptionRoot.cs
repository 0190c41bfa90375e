/*
 * Closes the skill battle description pop-up with its close animation, then returns the skill
 * battle panel to its main state.
 */
using UnityEngine;


public class SkillBattleDescriptionRoot : UIBasePopUpPanel
{
    public void Close()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        UIMain.Instance.theSkillBattlePanel.FadeToSkillState(SkillBattlePanel.SkillState.MainState);
    }
}
