using UnityEngine;

/// <summary>
/// Rewards for the guild boss: a box of items and a share of guild gold, each claimed once.
/// </summary>
public class GuildPanelBossRewardRoot : MonoBehaviour
{
    public GeneralItemPropRoot boxItemPropRoot;
    public UILabel unionGoldLabel;
    public GameObject claimBoxBtn;
    public GameObject boxClaimedMark;
    public GameObject claimGoldBtn;
    public GameObject goldClaimedMark;

    public void ApplyInfo(C_GuildBossRewardInfo inputInfo)
    {
        gameObject.SetActive(true);
        boxItemPropRoot.ApplyInfo(inputInfo.boxItemList);
        unionGoldLabel.text = inputInfo.unionGold.ToString();
        ApplyClaimState();
    }

    void ApplyClaimState()
    {
        C_UnionInfo unionInfo = GameData.Instance.playerInfo.unionInfo;
        claimBoxBtn.SetActive(!unionInfo.bossBoxClaimed);
        boxClaimedMark.SetActive(unionInfo.bossBoxClaimed);
        claimGoldBtn.SetActive(!unionInfo.bossUnionGoldClaimed);
        goldClaimedMark.SetActive(unionInfo.bossUnionGoldClaimed);
    }

    /// <summary>
    /// Type 1 claims the box, 2 the guild gold.
    /// </summary>
    public void OnClaimBoxBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_BOSS_GETREWARD(1);
    }

    public void OnClaimGoldBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_BOSS_GETREWARD(2);
    }

    /// <summary>
    /// The claimed flags were set in GameData by the reply handler.
    /// </summary>
    public void OnClaimUnionRewardServerConfirmed(C_GuildBossGetRewardResponse response)
    {
        ApplyClaimState();
    }

    public void OnCloseBtnClicked()
    {
        gameObject.SetActive(false);
    }
}
