/*
 * Shows the ladder screen from two sources. The highest damage comes from the enter response
 * cached by ApplyInfo, while rank, fights left and token count are read live from the player info
 * in GameData. The challenge and rank buttons each put up a wait panel and send a request.
 * ApplyRankList fills and shows the ranking from a rank response, and ApplyInfo always starts with
 * the ranking hidden.
 */
using UnityEngine;

/// <summary>
/// The damage ladder: the player's best damage and place, fights left, and the ranking.
/// </summary>
public class DamageLadderPanel : MonoBehaviour
{
    public UILabel highestDamageLabel;
    public UILabel rankLabel;
    public UILabel battleTimesLabel;
    public UILabel damageTokenLabel;
    public GameObject rankRoot;
    public UICustomPropRoot rankPropRoot;

    C_DamageLadderEnterResponse infoCache;

    public void ApplyInfo(C_DamageLadderEnterResponse result)
    {
        infoCache = result;
        rankRoot.SetActive(false);
        RefreshScreen();
    }

    public void RefreshScreen()
    {
        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;
        // Without a cached response the damage label keeps its last text while the other labels
        // still refresh.
        if (infoCache != null)
        {
            highestDamageLabel.text = HelperTools.TranslateDoubleToGString(infoCache.highestDamage);
        }
        // A rank of 0 or below shows the localized not-ranked text instead of a number.
        rankLabel.text = playerInfo.damageLadderRank > 0 ? playerInfo.damageLadderRank.ToString() : LSCManager.GetLS(LSInfo.未上榜);
        C_ChallengeInfo challengeInfo = playerInfo.ladderChallengeInfo;
        // Fights left is total minus used: 5 total with 2 used shows 3 of 5.
        battleTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.还剩次数0_1), challengeInfo.totalTimes - challengeInfo.battleTimes, challengeInfo.totalTimes);
        damageTokenLabel.text = playerInfo.damageToken.ToString();
    }

    public void OnChallengeBtnClicked()
    {
        C_ChallengeInfo challengeInfo = GameData.Instance.playerInfo.ladderChallengeInfo;
        // Once used fights reach the total, a message box is shown and no request is sent.
        if (challengeInfo.battleTimes >= challengeInfo.totalTimes)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.挑战次数不足));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendStartDamageLadder();
    }

    public void OnRankBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRankList((int)RankType.Ladder);
    }

    public void ApplyRankList(C_RankListResponse result)
    {
        rankRoot.SetActive(true);
        // One prop is created per ranking entry, and entries are applied in list order.
        rankPropRoot.CreateProp(result.rankListDetailList.Count);
        for (int i = 0; i < result.rankListDetailList.Count; i++)
        {
            rankPropRoot.customPropList[i].GetComponent<RankingPlayerInfo>().ApplyInfo(result.rankListDetailList[i]);
        }
    }

    public void OnCloseRankBtnClicked()
    {
        rankRoot.SetActive(false);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
