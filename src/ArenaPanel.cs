using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The arena: the player's rank and fights left, the opponents to challenge, the arena formation
/// and the ranking. A challenge goes through the formation screen, and its result is replayed
/// there.
/// </summary>
public class ArenaPanel : MonoBehaviour
{
    public UILabel rankLabel;
    public UILabel battleTimesLabel;
    public UILabel battlePowerLabel;
    public UILabel arenaTokenLabel;
    public ArenaOpponentProp[] opponentProps = new ArenaOpponentProp[0];
    public ArenaRankingPanel theArenaRankingPanel;

    public void ApplyInfo(C_PlayerInfo inputPlayerInfo)
    {
        theArenaRankingPanel.gameObject.SetActive(false);
        Refresh();
    }

    /// <summary>
    /// Redraws the opponents and the counters from GameData.
    /// </summary>
    public void Refresh()
    {
        List<C_OpponentInfo> opponentList = GameData.Instance.playerInfo.arenaInfo.opponentList;
        for (int i = 0; i < opponentProps.Length; i++)
        {
            opponentProps[i].ApplyInfo(i < opponentList.Count ? opponentList[i] : null);
        }
        RefreshScreen();
    }

    public void RefreshScreen()
    {
        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;
        RefreshRank();
        C_ChallengeInfo challengeInfo = playerInfo.arenaChallengeInfo;
        battleTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.还剩次数0_1), challengeInfo.totalTimes - challengeInfo.battleTimes, challengeInfo.totalTimes);
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(playerInfo.arenaBattlePower);
        arenaTokenLabel.text = playerInfo.arenaToken.ToString();
    }

    public void RefreshRank()
    {
        int rank = GameData.Instance.playerInfo.arenaInfo.rank;
        rankLabel.text = rank > 0 ? rank.ToString() : LSCManager.GetLS(LSInfo.未上榜);
    }

    /// <summary>
    /// Opens the formation screen against the opponent; its challenge button starts the fight.
    /// </summary>
    public void OnOpponentClicked(C_OpponentInfo inputOpponent)
    {
        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;
        UIMain.Instance.theBattleSimulationPanel.PopUp(1, playerInfo.arenaInfo.retinueFormationList, inputOpponent, playerInfo.arenaChallengeInfo);
    }

    /// <summary>
    /// The fight was resolved on the server; its replay is played on the formation screen.
    /// </summary>
    public void OnStartArenaResult(C_StartArenaResponse result)
    {
        Refresh();
        UIMain.Instance.theBattleSimulationPanel.PopUp(result.isWin, result.battleInfo, result.rewardItems);
    }

    public void OnRefreshOpponentBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_REFRESH_OPPONENT();
    }

    public void OnRankingBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRankList((int)RankType.Arena);
    }

    public void ApplyRankList(C_RankListResponse result)
    {
        theArenaRankingPanel.ApplyInfo(result);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
