/*
 * Reward preview popup: PopUp activates it and plays the open animation, closing plays the close
 * animation and deactivates only in OnCloseAnimationFinished, and ApplyInfo fills the lucky and
 * draw reward lists.
 */
using UnityEngine;

public class WheelofFortuneActivityRewardPreviewPopUp : UIBasePopUpPanel
{
    public GeneralItemPropRoot theLuckyGeneralItemPropRoot;
    public GeneralItemPropRoot theDrawGeneralItemPropRoot;

    public void PopUp()
    {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void OnCloseBtnClicked()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        this.gameObject.SetActive(false);
    }

    public void ApplyInfo(C_ActivityDialInfo response)
    {
        theLuckyGeneralItemPropRoot.ApplyInfo(response.luckyRewardList);
        theDrawGeneralItemPropRoot.ApplyInfo(response.drawRewardList);
    }
}
