/*
 * Shows the survivor trial screen and sends its requests. ApplyInfo caches the entry response and
 * fills the labels. The challenge and rank buttons show the wait panel and send requests, and the
 * replies come back through ApplyInfo and ApplyRankList. The rank shown comes from the player
 * data, not from the entry response.
 */
using UnityEngine;

/// <summary>
/// The survivor trial: the player's record (the wave reached and how long they held), place and
/// tries left, and the ranking.
/// </summary>
public class SurvivorTrialPanel : MonoBehaviour
{
    public UILabel recordLabel;
    public UILabel rankLabel;
    public UILabel restTimesLabel;
    public GameObject rankRoot;
    public UICustomPropRoot rankPropRoot;

    C_SurvivorEnterResponse infoCache;

    public void ApplyInfo(C_SurvivorEnterResponse result)
    {
        infoCache = result;
        // The ranking list stays hidden until a rank list reply arrives.
        rankRoot.SetActive(false);
        recordLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_0_波__1_秒), result.bestWave, result.bestTime);
        int rank = GameData.Instance.playerInfo.survivorTrialRank;
        // A rank of 0 or less means the player has no place, so a localized text is shown instead
        // of a number.
        rankLabel.text = rank > 0 ? rank.ToString() : LSCManager.GetLS(LSInfo.未上榜);
        restTimesLabel.text = result.restTimes.ToString();
    }

    public void OnChallengeBtnClicked()
    {
        // Without a cached response the check is skipped and the request is sent anyway.
        if (infoCache != null && infoCache.restTimes <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.挑战次数不足));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendStartSurvivorTrial();
    }

    public void OnRankBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRankList((int)RankType.SurvivorTrial);
    }

    public void ApplyRankList(C_RankListResponse result)
    {
        rankRoot.SetActive(true);
        // One prop is made per ranking row, and row i fills prop i.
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
