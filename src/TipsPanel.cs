/*
 * Hosts two item-tip popups, a detail panel and a how-to-get panel, and keeps PopUpManager's
 * registry in step with which one is open. Each show or switch closes one child and deregisters
 * its type, then fills and registers the other. When the whole panel is hidden through Close or a
 * close button, the screen beneath it is refreshed according to UIMain's current state.
 */
using UnityEngine;

public class TipsPanel : MonoBehaviour {

    public TipsPanelDetialInfoPanel theDetailInfoPanel;

    public TipsPanelHowToGetItPanel theHowToGetItPanel;

    public void ShowTips(C_Item inputItem,TipsFromScreenType inputTipsFromScreenType)
    {
        gameObject.SetActive(true);
        
        theDetailInfoPanel.ApplyInfo(inputItem, inputTipsFromScreenType);

        // The detail panel is registered, and any open how-to-get panel is closed and
        // deregistered, so only one tip type stays registered.
        UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);

        if(theHowToGetItPanel != null)
        {
            theHowToGetItPanel.Close();
            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
        }

    }

    public void ShowTips(C_MysteryStoneInfo inputMysteryStoneInfo, C_Weapon targetWeapon, int targetMysteryStoneSlotID ,TipsFromScreenType inputType)
    {
        gameObject.SetActive(true);
        
        theDetailInfoPanel.ApplyInfo(inputMysteryStoneInfo, targetWeapon, targetMysteryStoneSlotID, inputType);
        
        UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);

        if(theHowToGetItPanel != null)
        {
            theHowToGetItPanel.Close();
            
            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
        }
    }

    public void ShowHowToGetIt(int inputEquipmentType)
    {
        gameObject.SetActive(true);
        
        // Going straight to how-to-get closes and deregisters the detail panel first.
        theDetailInfoPanel.Close();
        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);

        theHowToGetItPanel.ApplyInfo(inputEquipmentType);
        UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
    }

    public void ShowHowToGetIt(C_Item inputItem)
    {
        gameObject.SetActive(true);
        
        theDetailInfoPanel.Close();
        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);

        // ApplyInfo receives false here and true when it is reached from the detail panel's jump
        // button.
        theHowToGetItPanel.ApplyInfo(inputItem, false);
        UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
    }

    /// <summary>
    /// Closes and deregisters whichever child panels exist, hides the panel, then refreshes the
    /// screen below.
    /// </summary>
    public void Close()
    {
        if(theDetailInfoPanel != null)
        {
            theDetailInfoPanel.Close();
            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);
        }

        if(theHowToGetItPanel != null)
        {
            theHowToGetItPanel.Close();
            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
        }
        
        gameObject.SetActive(false);
        
        UpdateOtherPanelInUIMain();
    }

    public void OnTipsDetailInfoPanelCloseBtnClicked()
    {
        theDetailInfoPanel.Close();

        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);

        gameObject.SetActive(false);

        UpdateOtherPanelInUIMain();
    }

    public void OnTipsHowToGetItPanelCloseBtnClicked(bool fromDetailPanel)
    {

        if(theHowToGetItPanel != null)
        {
            theHowToGetItPanel.Close();
            
            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
        }

        // Returning to the detail panel re-registers it; otherwise the whole panel hides and the
        // screen below is refreshed.
        if(fromDetailPanel == true)
        {
            theDetailInfoPanel.Show();
            UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);
        }
        else
        {
            gameObject.SetActive(false);
            
            UpdateOtherPanelInUIMain();
        }
    }

    public void OnTipsDetailInfoPanelJumpToHowToGetItBtnClicked(C_Item inputTargetItem)
    {
        theDetailInfoPanel.Close();
        
        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.TipsDetailInfo);

        // Skips the how-to-get step when that panel is not assigned.
        if(this.theHowToGetItPanel != null)
        {
            theHowToGetItPanel.ApplyInfo(inputTargetItem, true);

            UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.TipsHowToGet);
        }
    }


    /// <summary>
    /// Refreshes only the retinue detail, equipment detail, equipment raise or retinue raise
    /// screen; in other states nothing is refreshed.
    /// </summary>
    private void UpdateOtherPanelInUIMain()
    {
        if(UIMain.Instance.RecentUISTate == UIState.RetinueDetailState)
        {
            UIMain.Instance.theRetinueDetailPanel.RefreshScreen();
        }
        else if(UIMain.Instance.RecentUISTate == UIState.EquipmentDetailState)
        {
            UIMain.Instance.theEquipmentDetailPanel.RefreshScreen();
        }
        else if(UIMain.Instance.RecentUISTate == UIState.EquipmentListRaiseEquipmentState)
        {
            UIMain.Instance.theEquipmentRaisePanel.Refresh();
        }
        else if(UIMain.Instance.RecentUISTate == UIState.RetinueRaiseState)
        {
            UIMain.Instance.theRetinueRaisePanel.RefreshScreen();
        }
    }
}
