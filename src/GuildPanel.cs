using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild screen. A player without a guild sees the guild list (join, search, create); a member
/// sees the guild's own screens. Which one shows is decided by the server's reply.
/// </summary>
public class GuildPanel : MonoBehaviour
{
    public GuildPanelAlreadyInGuildRoot alreadyInGuildRoot;
    public GuildPanelNotInGuildRoot notInGuildRoot;
    public UILabel unionGoldLabel;
    public GameObject messageRoot;
    public UILabel messageLabel;

    /// <summary>
    /// Both modes stay hidden until the list or detail reply picks one.
    /// </summary>
    public void ApplyInfo()
    {
        alreadyInGuildRoot.gameObject.SetActive(false);
        notInGuildRoot.gameObject.SetActive(false);
        messageRoot.SetActive(false);
        UpdateUnionGold();
    }

    public void ShiftToInGuildModeImpl()
    {
        notInGuildRoot.gameObject.SetActive(false);
        alreadyInGuildRoot.gameObject.SetActive(true);
        alreadyInGuildRoot.ApplyInfo();
        UpdateUnionGold();
    }

    public void ShiftToNotInGuildModeImpl(C_UnionListResponse response)
    {
        alreadyInGuildRoot.gameObject.SetActive(false);
        notInGuildRoot.gameObject.SetActive(true);
        notInGuildRoot.ApplyInfo(response.unionSummaryList);
    }

    /// <summary>
    /// The new guild's details are asked for, and their reply switches to the member screens.
    /// </summary>
    public void OnCreateGuildServerConfirmed(C_UnionCreateResponse response)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_DETAIL();
    }

    public void OnSearchGuildServerConfirmed(C_UnionSearchResponse response)
    {
        notInGuildRoot.ApplySearchResult(response.unionSummary);
    }

    /// <summary>
    /// The guild log, newest last, one line each.
    /// </summary>
    public void OnGetUnionMessage(C_UnionMessageResponse response)
    {
        messageRoot.SetActive(true);
        string text = string.Empty;
        for (int i = 0; i < response.unionMessageInfoList.Count; i++)
        {
            C_UnionMessageInfo info = response.unionMessageInfoList[i];
            text += HelperTools.GetTimeString(info.time) + " " + info.info + "\n";
        }
        messageLabel.text = text;
    }

    public void OnCloseMessageBtnClicked()
    {
        messageRoot.SetActive(false);
    }

    public void UpdateUnionGold()
    {
        unionGoldLabel.text = GameData.Instance.playerInfo.unionInfo.unionGold.ToString();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
