/*
 * Opens the popup listing the gathered items and shows either the empty mark or the collect
 * button, never both. Collecting puts up a wait panel and sends the request. Closing plays the
 * close animation, and the object is deactivated only once OnCloseAnimationFinished is called.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows what the player's mountain mines have gathered, with the button to collect it.
/// </summary>
public class CliffMountainGetRewardPopUp : UIBasePopUpPanel
{
    public GeneralItemPropRoot rewardPropRoot;
    public GameObject emptyMark;
    public GameObject getRewardBtn;

    private void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void ApplyInfo(List<C_Item> inputItemList)
    {
        PopUp();
        rewardPropRoot.ApplyInfo(inputItemList);
        // With zero items only the mark shows, so no empty collect request can be sent from this
        // popup.
        emptyMark.SetActive(inputItemList.Count == 0);
        getRewardBtn.SetActive(inputItemList.Count > 0);
    }

    public void OnGetRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_GetCliffMountainReward();
    }

    public void OnCloseBtnClicked()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
    }
}
