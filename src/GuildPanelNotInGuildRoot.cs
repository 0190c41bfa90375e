/*
 * Lists guilds for a player outside any guild, with one GuildSummaryProp per cached summary and an
 * empty mark when there are none. ApplyInfo replaces summaryListCache with a full list,
 * ApplySearchResult replaces it with a list of one entry or none, and Refresh redraws from it.
 * Apply, search, show-all and create each send a request behind the wait panel. The search and
 * create handlers check the typed name first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild list for a player without a guild: apply to join (or withdraw), search by name, or
/// create one.
/// </summary>
public class GuildPanelNotInGuildRoot : UICustomPropRoot
{
    public UIScrollView theScrollView;
    public UIInput searchInput;
    public UIInput createNameInput;
    public GameObject createRoot;
    public GameObject emptyMark;

    List<C_UnionSummary> summaryListCache = new List<C_UnionSummary>();

    public void ApplyInfo(List<C_UnionSummary> inputSummaryList)
    {
        // A full list also closes the create dialog and scrolls back to the top; a search result
        // leaves both as they are.
        summaryListCache = inputSummaryList;
        createRoot.SetActive(false);
        theScrollView.ResetPosition();
        Refresh();
    }

    public void ApplySearchResult(C_UnionSummary inputSummary)
    {
        summaryListCache = new List<C_UnionSummary>();
        // A null summary, or one with an id of 0 or below, counts as no match, so the list empties
        // and the empty mark shows.
        if (inputSummary != null && inputSummary.id > 0)
        {
            summaryListCache.Add(inputSummary);
        }
        Refresh();
    }

    void Refresh()
    {
        CreateProp(summaryListCache.Count);
        for (int i = 0; i < summaryListCache.Count; i++)
        {
            customPropList[i].GetComponent<GuildSummaryProp>().ApplyInfo(summaryListCache[i]);
        }
        emptyMark.SetActive(summaryListCache.Count == 0);
    }

    /// <summary>
    /// Action 0 applies, 1 withdraws an application already sent.
    /// </summary>
    public void OnApplyClicked(int unionID)
    {
        // The choice comes from the player's cached apply list: an id already in the list sends 1,
        // and any other id sends 0.
        int action = GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Contains(unionID) ? 1 : 0;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_APPLY(unionID, action);
    }

    public void OnUnionApplyServerConfirmed(C_UnionApplyResponse response)
    {
        Refresh();
    }

    public void OnSearchBtnClicked()
    {
        // A name that is blank after trimming sends nothing and shows no message.
        string name = searchInput.value.Trim();
        if (name.Length == 0)
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_SEARCH(name);
    }

    /// <summary>
    /// Shows the whole list again after a search.
    /// </summary>
    public void OnShowAllBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_LIST();
    }

    public void OnOpenCreateBtnClicked()
    {
        createRoot.SetActive(true);
    }

    public void OnCloseCreateBtnClicked()
    {
        createRoot.SetActive(false);
    }

    /// <summary>
    /// Names are 3 to 8 characters.
    /// </summary>
    public void OnCreateBtnClicked()
    {
        string name = createNameInput.value.Trim();
        // Length is counted after trimming, so "  ab  " has 2 characters and is refused. The 1 is
        // passed with the name as it stands.
        if (name.Length < 3 || name.Length > 8)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.公会名长度限制在3_8));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_CREATE(name, 1);
    }
}
