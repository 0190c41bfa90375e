/*
 * Drives a four-tab panel of age targets. ApplyInfo caches the server's three target lists and
 * fills the title, description, countdown and alert badges. Setting RecentState shows one tab's
 * root and pushes the matching list into the peak or list prop root. The types 1, 2 and 3 given to
 * those roots are what HandleTimesTargetGetReward routes claim replies on.
 */
using UnityEngine;

public class AgePanel : MonoBehaviour
{
    public enum AgePanelState
    {
        EpicTarget = 0,
        SelfTarget = 1,
        ServerTarget = 2,
        Description = 3,
    }

    private AgePanelState _recentState;
    /// <summary>
    /// Setting this re-renders at once through ApplyRecentState, so the three target tabs need
    /// ApplyInfo to have stored targetInfoCache first.
    /// </summary>
    public AgePanelState RecentState
    {
        get
        {
            return _recentState;
        }
        set
        {
            _recentState = value;
            ApplyRecentState();
        }
    }

    public GameObject ageUnknownTitle;
    public UISprite ageTitleSprite;
    public SelfUpdateTimeLabel countDownLabel;

    public GameObject epicTypeRoot;
    public AgePanelEpicTargetPropRoot theEpicTargetPropRoot;

    public GameObject listTypeRoot;
    public AgePanelTargetPropRoot theListTargetPropRoot;

    public GameObject descriptionTypeRoot;
    public UILabel descriptionLabel;

    public SingleAlertMark[] fourAlertMarks;

    C_TimesTargetInfo targetInfoCache;

    /// <summary>
    /// False until the first ApplyInfo ends; that first call leaves tab content alone, and later
    /// calls re-render the current tab with the new lists.
    /// </summary>
    bool everInit = false;
    public void ApplyInfo(C_TimesTargetInfo response)
    {
        Debug.LogError("peak count = " + response.peakItemList.Count);
        Debug.LogError("personal count = " + response.personalItemList.Count);
        Debug.LogError("serverItem count = " + response.serverItemList.Count);

        this.targetInfoCache = response;

        Debug.LogError("GameData.Instance.recentAgeID = " + GameData.Instance.recentAgeID);

        int ageIndex = GameData.Instance.recentAgeID;
        // The sprite name comes from the age ID, e.g. 3 gives "Age3Top"; an ID of 0 or below turns
        // on ageUnknownTitle instead.
        ageTitleSprite.spriteName = string.Format("Age{0}Top", ageIndex);
        ageUnknownTitle.SetActive(ageIndex <= 0);

        descriptionLabel.text = GameData.Instance.recentAgeDescription;

        // today is the whole-day index of local time shifted by Jetlag, and the countdown ends at
        // the start of day today + rest, shifted back: with One_Day 100, Jetlag 10, Local_MS 255
        // and rest 3, today is 2 and the end is 500 - 10 = 490.
        int today = (int)((GameTimeManager.instance.Local_MS + GameTimeManager.Jetlag) / GameTimeManager.One_Day);
        int rest = GameData.Instance.recentAgeLeftDay;

        countDownLabel.Init((today + rest) * GameTimeManager.One_Day - GameTimeManager.Jetlag, SelfUpdateTimeLabel.TimeFormatType.ChineseBasicVersion);

        UpdateSingleAlertMark();

        if (everInit)
        {
            ApplyRecentState();
        }

        everInit = true;
    }

    /// <summary>
    /// Badges 0 to 2 show the peak, personal and server alert counts when above zero, and badge 3
    /// is always hidden, so fourAlertMarks needs at least four entries.
    /// </summary>
    public void UpdateSingleAlertMark()
    {
        if(GameData.Instance.agePeakAlert > 0)
        {
            fourAlertMarks[0].Show(GameData.Instance.agePeakAlert);
        }
        else
        {
            fourAlertMarks[0].Hide();
        }

        if(GameData.Instance.agePersonalAlert > 0)
        {
            fourAlertMarks[1].Show(GameData.Instance.agePersonalAlert);
        }
        else
        {
            fourAlertMarks[1].Hide();
        }

        if (GameData.Instance.ageServerAlert > 0)
        {
            fourAlertMarks[2].Show(GameData.Instance.ageServerAlert);
        }
        else
        {
            fourAlertMarks[2].Hide();
        }

        fourAlertMarks[3].Hide();
        fourAlertMarks[3].Hide();
    }

    public void ApplyRecentState()
    {
        epicTypeRoot.SetActive(RecentState == AgePanelState.EpicTarget);

        // The self and server tabs share listTypeRoot and differ only in which list is pushed into
        // theListTargetPropRoot.
        listTypeRoot.SetActive(RecentState == AgePanelState.SelfTarget || RecentState == AgePanelState.ServerTarget);

        descriptionTypeRoot.SetActive(RecentState == AgePanelState.Description);

        if (RecentState == AgePanelState.EpicTarget)
        {
            UpdateSingleAlertMark();
            theEpicTargetPropRoot.ApplyInfo(1, this.targetInfoCache.peakItemList);
        }
        else if(RecentState == AgePanelState.SelfTarget)
        {
            UpdateSingleAlertMark();
            theListTargetPropRoot.ApplyInfo(2, this.targetInfoCache.personalItemList);
        }
        else if(RecentState == AgePanelState.ServerTarget)
        {
            UpdateSingleAlertMark();
            theListTargetPropRoot.ApplyInfo(3, this.targetInfoCache.serverItemList);
        }
        else if(RecentState == AgePanelState.Description)
        {

        }
    }

    public void HandleTimesTargetGetReward(C_TimesGetReward response)
    {
        // Types 2 and 3 both go to theListTargetPropRoot because it shows either list; any other
        // type is only logged.
        if (response.type == 1)
        {
            theEpicTargetPropRoot.HandleTimesTargetGetReward(response);
        }
        else if (response.type == 2)
        {
            theListTargetPropRoot.HandleTimesTargetGetReward(response);
        }
        else if (response.type == 3)
        {
            theListTargetPropRoot.HandleTimesTargetGetReward(response);
        }
        else
        {
            Debug.LogError("EpicFailed response.type = " + response.type);
        }
    }
}
