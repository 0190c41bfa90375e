/*
 * Main screen of the skill battle mode, which also switches between its four sub-views. ApplyInfo
 * shows the player's best click count, damage and rank from the enter response. It also stores the
 * rank in player data for SkillRankingDetail and fills the two stone reward labels.
 * EnterSkillState activates exactly one of the main, ranking, reward and description views. The
 * ranking button only sends a request, and ApplyRankList switches to that view when the response
 * arrives.
 */
using UnityEngine;
using Protocol;

public class SkillBattlePanel : MonoBehaviour
{
    public enum SkillState
    {
        MainState,
        SkillRankingState,
        SkillRewardState,
        SkillDescriptionState,
    }

    public UILabel maxClickNumLabel;  //点击最大值
    public UILabel maxDamageLabel;    //最大伤害
    public UILabel myRankingLabel;    //我的排名

    public UILabel equipmentRaiseStoneLabel;
    public UILabel retinueRaiseStoneLabel;

    public GameObject theMainRoot;
    public SkillRankingDetail theSkillRankingDetail;
    public SkillRewardDetail theSkillRewardDetail;
    public SkillBattleDescriptionRoot theSkillDescriptionPanel;

    /// <summary>
    /// 请求返回
    /// </summary>
    public void ApplyInfo(C_SkillBattleEnterResponse proto)
    {
        this.maxClickNumLabel.text = proto.hitNum.ToString();
        this.maxDamageLabel.text = HelperTools.TranslateDoubleToGString(proto.damage);
        // A rank of 0 means not ranked and shows the localized text instead of a number.
        this.myRankingLabel.text = proto.curRank == 0 ? LSCManager.GetLS(LSInfo.未上榜) : proto.curRank.ToString();
        GameData.Instance.playerInfo.skillBattleRank = proto.curRank;
        // Both labels default to 0, so a reward missing from the response shows 0. Item 50001
        // fills the equipment label and 50003 the retinue label; any other ID only logs an error.
        equipmentRaiseStoneLabel.text = "0";
        retinueRaiseStoneLabel.text = "0";
        foreach (var a in proto.reward)
        {
            if (a.ItemID == 50001)
            {
                equipmentRaiseStoneLabel.text = a.Num.ToString();
            }
            else if (a.ItemID == 50003)
            {
                retinueRaiseStoneLabel.text = a.Num.ToString();
            }
            else
            {
                Debug.LogError("瞎鸡巴发奖励！！！这里不是应该只有50001和50003吗？");
            }
        }

        this.theSkillRewardDetail.ApplyInfo(proto.curRank);
        FadeToSkillState(SkillBattlePanel.SkillState.MainState);
    }

    /// <summary>
    /// Shows the wait panel while the start request is sent.
    /// </summary>
    public void BeganFightingClick()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendStartSkillBattle();
    }

    public void FadeToSkillRankingState()
    {
        GameMain.instance.EnterWaitServerPanel();
        // Only requests the rank list; the view changes later in ApplyRankList.
        NetSender.instance.SendRankList(6);
    }

    public void FadeToSkillRewardState()
    {
        FadeToSkillState(SkillBattlePanel.SkillState.SkillRewardState);
    }

    public void FadeToSkillDescriptionState()
    {
        // The view is activated before its pop-up animation plays; closing it comes back through
        // FadeToSkillState with MainState.
        FadeToSkillState(SkillBattlePanel.SkillState.SkillDescriptionState);
        theSkillDescriptionPanel.PlayPopUpAnimation();
    }

    /// <summary>
    /// Returns to the main view inside this panel, unlike OnReturnClick, which leaves the panel.
    /// </summary>
    public void ReturnClick()
    {
        FadeToSkillState(SkillBattlePanel.SkillState.MainState);
    }

    /// <summary>
    /// Leaves the panel and goes back to the previous UI state.
    /// </summary>
    public void OnReturnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void ApplyRankList(C_RankListResponse result)
    {
        FadeToSkillState(SkillBattlePanel.SkillState.SkillRankingState);
        this.theSkillRankingDetail.ApplyInfo(result);
    }

    public void FadeToSkillState(SkillState targetState)
    {
        EnterSkillState(targetState);
    }

    private void EnterSkillState(SkillState targetState)
    {
        // Each view is active only when it matches targetState, so exactly one is shown.
        this.theMainRoot.SetActive(targetState == SkillState.MainState);
        this.theSkillRankingDetail.gameObject.SetActive(targetState == SkillState.SkillRankingState);
        this.theSkillRewardDetail.gameObject.SetActive(targetState == SkillState.SkillRewardState);
        this.theSkillDescriptionPanel.gameObject.SetActive(targetState == SkillState.SkillDescriptionState);
    }
}
