/*
 * Pop-up that shows a retinue's level, its base aptitude multipliers with godhood bonuses, its
 * aptitude grade and its godhood slot grid. ApplyInfo opens the pop-up with its animation and then
 * renders through ApplyInfoImpl. The server-response handlers copy the returned godhood into the
 * player's retinue data, recompute battle info and call ApplyInfoImpl again, so the panel
 * refreshes without replaying the opening animation. The handlers look the retinue up through
 * retinueCache, so they depend on ApplyInfo having run first.
 */
using UnityEngine;



public class RetinueDetailDeityPopUp : UIBasePopUpPanel {


    public GeneralItem operatingRetinueGeneralItem;
    public RetinueAptitudeRoot retinueApptitudeRoot;
    public UILabel levelLabel;
    public UILabel HPApptitudeLabel;
    public UILabel DPSApptitudeLabel;
    public UILabel HPPSApptitudeLabel;

    public RetinueDetailDeityPopUpDeityPropRoot theDeityPropRoot;

	public GameObject descriptionRoot;

    public RetinueDetailDeityPopUpDeityPropHint theDeityHint;

    private C_Retinue retinueCache;

    private void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void ApplyInfo(C_Retinue inputRetinueInfo)
    {
        PopUp();
        ApplyInfoImpl(inputRetinueInfo);
    }

    private void ApplyInfoImpl(C_Retinue inputRetinueInfo)
    {
        retinueCache = inputRetinueInfo;

        operatingRetinueGeneralItem.ApplyInfo(inputRetinueInfo);
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(inputRetinueInfo.ItemID);
        retinueApptitudeRoot.ApplyInfo(inputRetinueInfo, retinueConfig);

        levelLabel.text = inputRetinueInfo.LV.ToString();
        C_GodHoodInfo sumInfo = inputRetinueInfo.godHoodsInfo.GetActivatedGodHoodInfoSum();

        int addHP = sumInfo.HP;
        int addDPS = sumInfo.ATK;
        int addHPPS = sumInfo.recover;

        // Each label shows the config multiplier, then a green "+N" in NGUI color markup only when
        // the godhood bonus is positive. A multiplier of 5 with bonus 3 gives "5[00FF00]+3", and
        // bonus 0 gives just "5".
        HPApptitudeLabel.text = retinueConfig.hpMultiplier.ToString() + (addHP <= 0 ? string.Empty : "[00FF00]+" + addHP.ToString());

        DPSApptitudeLabel.text = retinueConfig.dpsMultiplier.ToString() + (addDPS <= 0 ? string.Empty : "[00FF00]+" + addDPS.ToString());
        HPPSApptitudeLabel.text = retinueConfig.hpsMultiplier.ToString() + (addHPPS <= 0 ? string.Empty : "[00FF00]+" +addHPPS.ToString());

        // Pulls the shared hint back under this panel before the slots are refreshed, because the
        // hint's ApplyInfo reparents it onto whichever slot it describes.
        theDeityHint.transform.parent = transform;
        theDeityPropRoot.ApplyInfo(inputRetinueInfo);
    }

	public void OnCloseBtnClicked()
	{
        // Lets the detail panel recompute its own aptitude display, which can change after
        // godhoods are set or refreshed here.
        UIMain.Instance.theRetinueDetailPanel.RefreshRetinueAptitudeRoot();
        theDeityHint.transform.parent = transform;
		PlayCloseAnimation();
	}

	public override void OnCloseAnimationFinished ()
	{
		gameObject.SetActive(false);
	}

    //Server Response
    public void OnServerSetDeityResponse(C_GodHoodSetResponse response)
    {
        // Matches the returned godhood to the stored entry by index and copies it in place.
        // Entries with other indexes are left untouched.
        C_Retinue theRetinue = GameData.Instance.playerInfo.GetRetinue(retinueCache.ItemID);
        for (int i = 0; i < theRetinue.godHoodsInfo.godHoodInfoList.Count; i++)
        {
            if (theRetinue.godHoodsInfo.godHoodInfoList[i].index == response.godHoodInfo.index)
            {
                theRetinue.godHoodsInfo.godHoodInfoList[i].CopyFrom(response.godHoodInfo);
            }
        }
        // Battle info is recomputed before re-rendering, so values that depend on godhood bonuses
        // are current when the panel redraws.
        GameData.Instance.playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        ApplyInfoImpl(theRetinue);
    }

    public void OnServerRefreshDeityConfirmResponse(C_GodHoodRefreshConfirmResponse response)
    {
        // Performs the same in-place update as the set response, this time for a confirmed
        // refresh.
        C_Retinue theRetinue = GameData.Instance.playerInfo.GetRetinue(retinueCache.ItemID);
        for (int i = 0; i < theRetinue.godHoodsInfo.godHoodInfoList.Count; i++)
        {
            if (theRetinue.godHoodsInfo.godHoodInfoList[i].index == response.godHoodInfo.index)
            {
                theRetinue.godHoodsInfo.godHoodInfoList[i].CopyFrom(response.godHoodInfo);
            }
        }
        GameData.Instance.playerInfo.CalculateBattleInfo();
        AttributeChangeManager.SetLandMark(GameData.Instance.playerInfo);
        ApplyInfoImpl(theRetinue);
    }

	public void OnDescriptionBtnClicked()
	{
		descriptionRoot.SetActive(true);

	}

	public void OnDescriptionCloseBtnClicked()
	{
		descriptionRoot.SetActive(false);
	}
}
