/*
 * Shows the received ranking list and the player's own arena rank.
 */
using UnityEngine;

/// <summary>
/// The arena ranking list, with the player's own place.
/// </summary>
public class ArenaRankingPanel : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public UILabel myRankLabel;

    public void ApplyInfo(C_RankListResponse result)
    {
        gameObject.SetActive(true);
        theScrollView.ResetPosition();
        // One prop is made per entry, and each is filled through its RankingPlayerInfo.
        thePropRoot.CreateProp(result.rankListDetailList.Count);
        for (int i = 0; i < result.rankListDetailList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<RankingPlayerInfo>().ApplyInfo(result.rankListDetailList[i]);
        }
        RefreshRank();
    }

    public void RefreshRank()
    {
        int rank = GameData.Instance.playerInfo.arenaInfo.rank;
        // A rank of 0 or below shows the not-ranked text instead of a number.
        myRankLabel.text = rank > 0 ? rank.ToString() : LSCManager.GetLS(LSInfo.未上榜);
    }

    public void OnCloseBtnClicked()
    {
        gameObject.SetActive(false);
    }
}
