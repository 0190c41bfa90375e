/*
 * Draws one guild summary and keeps it, so the apply button can hand that guild's ID to the
 * not-in-guild list, which acts on the click. The applied mark depends on the player's own
 * applications, not on the summary.
 */
using UnityEngine;

/// <summary>
/// One guild in the list: name, level, members, master, its call for members, and the apply
/// button (which withdraws once applied).
/// </summary>
public class GuildSummaryProp : UICustomProp
{
    public UISprite iconSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel memberNumLabel;
    public UILabel masterNameLabel;
    public UILabel recruitLabel;
    public GameObject applyBtn;
    public GameObject appliedMark;

    C_UnionSummary summaryCache;

    public void ApplyInfo(C_UnionSummary inputSummary)
    {
        summaryCache = inputSummary;
        // The sprite name is "GuildIcon" plus the icon number; icon 3 gives "GuildIcon3".
        iconSprite.spriteName = "GuildIcon" + inputSummary.unionIcon.ToString();
        nameLabel.text = inputSummary.unionName;
        levelLabel.text = "Lv." + inputSummary.unionLevel.ToString();
        memberNumLabel.text = inputSummary.num.ToString();
        masterNameLabel.text = inputSummary.guildMasterName;
        recruitLabel.text = inputSummary.recruit;
        // The player's list of guild IDs already applied to decides whether this row shows as
        // applied.
        bool applied = GameData.Instance.playerInfo.unionInfo.unionApplyIDList.Contains(inputSummary.id);
        appliedMark.SetActive(applied);
    }

    public void OnApplyBtnClicked()
    {
        // The ID comes from the summary last passed to ApplyInfo.
        UIMain.Instance.theGuildPanel.notInGuildRoot.OnApplyClicked(summaryCache.id);
    }
}
