/*
 * Switches a member's guild screen between a main page and four sub-pages, and fills the main page
 * and four alert marks from the guild detail and alert counts cached in GameData. Setting
 * RecentState is the one place that toggles the page objects, so every button handler and server
 * callback goes through it. Entering the main state also redraws the name, notice, level and
 * experience. The altar page behaves differently: its button only sends a request, and the page
 * appears later, when HandleUnionDonateGetInfo gets the reply. ApplyInfo resets the screen to the
 * main page and redraws the alert marks.
 */
using UnityEngine;

/// <summary>
/// A member's guild screen: the guild's name, level and notice on the main page, and the affairs,
/// altar, boss and shop pages, each with its alert mark.
/// </summary>
public class GuildPanelAlreadyInGuildRoot : MonoBehaviour
{
    public enum GuildState
    {
        MainState,
        AffairState,
        AltarState,
        BossState,
        ShopState,
    }

    public GameObject mainRoot;
    public GuildPanelAffairRoot guildAffairRoot;
    public GuildPanelAltarRoot guildAltarRoot;
    public GuildPanelBossRoot guildBossRoot;
    public GuildPanelShopRoot guildShopRoot;

    public UILabel unionNameLabel;
    public UILabel unionLevelLabel;
    public UILabel unionExpLabel;
    public UILabel noticeLabel;

    public SingleAlertMark affairAlertMark;
    public SingleAlertMark altarAlertMark;
    public SingleAlertMark bossAlertMark;
    public SingleAlertMark shopAlertMark;

    /// <summary>
    /// Starts at MainState, but no page object is toggled until RecentState is first set, for
    /// example by ApplyInfo.
    /// </summary>
    private GuildState recentState = GuildState.MainState;
    public GuildState RecentState
    {
        get
        {
            return recentState;
        }
        // Exactly one page is shown for each state.
        set
        {
            recentState = value;
            mainRoot.SetActive(recentState == GuildState.MainState);
            guildAffairRoot.gameObject.SetActive(recentState == GuildState.AffairState);
            guildAltarRoot.gameObject.SetActive(recentState == GuildState.AltarState);
            guildBossRoot.gameObject.SetActive(recentState == GuildState.BossState);
            guildShopRoot.gameObject.SetActive(recentState == GuildState.ShopState);
            // Only the main page is refreshed here; each sub-page fills itself from its own
            // ApplyInfo or server reply.
            if (recentState == GuildState.MainState)
            {
                ApplyMainInfo();
            }
        }
    }

    public void ApplyInfo()
    {
        RecentState = GuildState.MainState;
        UpdateSAM();
    }

    void ApplyMainInfo()
    {
        // Reads the detail GameData already holds instead of asking the server, so the page shows
        // whatever was last stored there.
        C_UnionDetail detail = GameData.Instance.unionDetailCache;
        unionNameLabel.text = detail.unionName;
        noticeLabel.text = detail.notice;
        UpdateUnionExp();
    }

    public void UpdateUnionExp()
    {
        C_UnionDetail detail = GameData.Instance.unionDetailCache;
        // For example a unionLevel of 7 shows as "Lv.7".
        unionLevelLabel.text = "Lv." + detail.unionLevel.ToString();
        unionExpLabel.text = HelperTools.TranslateDoubleToGString(detail.unionExp);
    }

    /// <summary>
    /// Redraws the four alert marks from the counts the server last pushed.
    /// </summary>
    public void UpdateSAM()
    {
        ApplyAlert(affairAlertMark, GameData.Instance.guildAffairAlert);
        ApplyAlert(altarAlertMark, GameData.Instance.guildAltarAlert);
        ApplyAlert(bossAlertMark, GameData.Instance.guildBossAlert);
        ApplyAlert(shopAlertMark, GameData.Instance.guildShopAlert);
    }

    static void ApplyAlert(SingleAlertMark mark, int num)
    {
        // A count of zero or below hides the mark; for example 3 shows the mark with 3, and 0
        // hides it.
        if (num > 0)
        {
            mark.Show(num);
        }
        else
        {
            mark.Hide();
        }
    }

    public void HandleUnionDonateGetInfo(C_UnionDonateInfoResponse response)
    {
        // Handles the reply to the request sent by OnAltarBtnClicked; the page is switched before
        // the altar root fills its labels.
        RecentState = GuildState.AltarState;
        guildAltarRoot.ApplyInfo(response);
    }

    public void OnAffairBtnClicked()
    {
        RecentState = GuildState.AffairState;
        guildAffairRoot.ApplyInfo();
    }

    public void OnAltarBtnClicked()
    {
        // Unlike the boss and shop buttons, this does not switch the page; the altar page opens
        // only when the reply reaches HandleUnionDonateGetInfo.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_DONATE_INFO();
    }

    public void OnBossBtnClicked()
    {
        // The boss page shows at once with its previous content, and the wait panel covers it
        // until the boss info reply arrives.
        RecentState = GuildState.BossState;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_BOSS_INFO();
    }

    public void OnShopBtnClicked()
    {
        RecentState = GuildState.ShopState;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_GUILD_ENTERSHOP(1);
    }

    public void OnMessageBtnClicked()
    {
        // The page state does not change here.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_LOG();
    }

    public void OnBackToMainBtnClicked()
    {
        // Going through the setter also redraws the main page's labels from the cache.
        RecentState = GuildState.MainState;
    }
}
