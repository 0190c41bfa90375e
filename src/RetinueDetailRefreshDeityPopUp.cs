/*
 * Pop-up for rerolling one godhood. ApplyInfo shows the current godhood, hides the new one and the
 * accept/keep controls, and caches the belief cost from the level config for that godhood's index.
 * A refresh sends a request, and its response fills in the new godhood beside the old one and
 * reveals the controls. The player then confirms with true to take the new godhood or false to
 * keep the old one. The confirm response calls ApplyInfo again with the stored godhood, which
 * resets the pop-up for another refresh.
 */
using UnityEngine;

public class RetinueDetailRefreshDeityPopUp : UIBasePopUpPanel {

    public RetinueDetailSingleDeityProp oldDeityProp;
    public RetinueDetailSingleDeityProp newDeityProp;

    public UILabel recentBeliefPtLabel;

    public UILabel costBeliefPtLabel;

    public GameObject operatingRoot;

    private bool _showingOperatingRoot;
    /// <summary>
    /// Setting the property also toggles operatingRoot, so the flag always matches whether the
    /// accept/keep controls are visible.
    /// </summary>
    public bool ShowingOperatingRoot
    {
        get
        {
            return _showingOperatingRoot;
        }
        set
        {
            _showingOperatingRoot = value;
            operatingRoot.SetActive(value);

        }
    }

    private C_Retinue retinueCache;
    private C_GodHoodInfo godHoodInfoCache;

    private int deityCostCache;

    public void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    /// <summary>
    /// Also used to reset the pop-up after a confirm, so the opening animation replays each time.
    /// </summary>
    public void ApplyInfo(C_Retinue inputRetinue, C_GodHoodInfo inputGodHoodInfo)
    {
        PopUp();
        retinueCache = inputRetinue;
        godHoodInfoCache = inputGodHoodInfo;

        oldDeityProp.ApplyInfo(inputGodHoodInfo);
        newDeityProp.gameObject.SetActive(false);

        DeityConfigManager.DeityLevelConfig dlc = DeityConfigManager.GetDeityLevelConfig(inputGodHoodInfo.index);
        recentBeliefPtLabel.text = GameData.Instance.playerInfo.beliefInfo.beliefPoint.ToString();
        costBeliefPtLabel.text = dlc.deityCost.ToString();
        deityCostCache = dlc.deityCost;

        ShowingOperatingRoot = false;


    }

    public void OnCloseBtnClicked()
    {
        // While a new roll is pending, closing asks for confirmation first.
        if (ShowingOperatingRoot)
        {

            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.现在关闭将会保留旧属性您确定要退出吗), PlayCloseAnimation, null);
        }
        else
        {
            PlayCloseAnimation();
        }
    }

    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
    }

    public void OnRefreshDeityBtnClicked()
    {
        // Points are checked against the cost cached by ApplyInfo, and the request is sent only
        // when they cover it.
        if(GameData.Instance.playerInfo.beliefInfo.beliefPoint >= deityCostCache)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendGodHoodRefreshRequest(retinueCache.ItemID, godHoodInfoCache.index);
        }
        else
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.信仰点不足));
        }
    }

    public void OnRefreshDeityServerResponse(C_GodHoodRefreshReponse response)
    {
        newDeityProp.gameObject.SetActive(true);

        // Only ID, quality and the three stats are filled in. The new godhood is passed to the new
        // slot together with the godhood the old slot is showing.
        C_GodHoodInfo newInfo = new C_GodHoodInfo();

        newInfo.ID = response.idNew;
        newInfo.quality = response.qualityNew;
        newInfo.ATK = response.attackNew;
        newInfo.HP = response.HPNew;
        newInfo.recover = response.recoverNew;


        newDeityProp.ApplyInfo(newInfo, oldDeityProp.GetRecentShowingGodHoodInfo());
        // Belief points are read again from player data after the refresh.
        recentBeliefPtLabel.text = GameData.Instance.playerInfo.beliefInfo.beliefPoint.ToString();
        ShowingOperatingRoot = true;


    }

    public void OnRefreshDeityConfirmServerResponse(C_GodHoodRefreshConfirmResponse response)
    {
        C_Retinue theRetinue = GameData.Instance.playerInfo.GetRetinue(retinueCache.ItemID);
        // Finds the updated entry by index in the player's retinue data. If no entry matches, the
        // pop-up stays as it was.
        for (int i = 0; i < theRetinue.godHoodsInfo.godHoodInfoList.Count; i++)
        {
            if (theRetinue.godHoodsInfo.godHoodInfoList[i].index == response.godHoodInfo.index)
            {
                ApplyInfo(theRetinue, theRetinue.godHoodsInfo.godHoodInfoList[i]);
                break;
            }
        }
    }

    public void OnUseNewDeityBtnClicked()
    {
        Debug.LogError("OnUseNewDeityBtnClicked");
        GameMain.instance.EnterWaitServerPanel();
        // The final true asks the server to keep the new roll, while OnKeepOldDeityBtnClicked
        // sends false.
        NetSender.instance.SendGodHoodRefreshConfirmReqeust(retinueCache.ItemID, godHoodInfoCache.index, true);

    }

    public void OnKeepOldDeityBtnClicked()
    {
        Debug.LogError("OnKeepOldDeityBtnClicked");
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendGodHoodRefreshConfirmReqeust(retinueCache.ItemID, godHoodInfoCache.index, false);
    }
}
