/*
 * Lists the guild bosses from the last boss info reply and sends the set-target, challenge,
 * ranking and reward requests. bossListCache is the shared state. OnUnionBossInfoServerResponse
 * stores it and hides the ranking and reward overlays, OnSetTargetServerConfirmed patches entries
 * in it, and Refresh redraws one GuildBossProp per entry through the inherited CreateProp and
 * customPropList. Refresh and Challenge both read the cache, so a boss info reply must have
 * arrived before either runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild bosses: the masters pick today's target, members fight it, and the damage ranking
/// and the reward for beating it are shown here.
/// </summary>
public class GuildPanelBossRoot : UICustomPropRoot
{
    public UILabel challengeTimesLabel;
    public GameObject rankRoot;
    public UICustomPropRoot rankPropRoot;
    public GuildPanelBossRewardRoot rewardRoot;

    C_UnionBossList bossListCache;

    public void OnUnionBossInfoServerResponse(C_UnionBossList response)
    {
        bossListCache = response;
        rankRoot.SetActive(false);
        rewardRoot.gameObject.SetActive(false);
        Refresh();
    }

    void Refresh()
    {
        challengeTimesLabel.text = bossListCache.challengeTimes.ToString();
        List<C_UnionSingleBossInfo> bossList = bossListCache.unionSingleBossInfoList;
        // The loop relies on customPropList holding at least Count props after CreateProp, so prop
        // i shows boss i.
        CreateProp(bossList.Count);
        for (int i = 0; i < bossList.Count; i++)
        {
            customPropList[i].GetComponent<GuildBossProp>().ApplyInfo(bossList[i]);
        }
    }

    public void SetTarget(int instID)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_BOSS_SET_TARGET(instID);
    }

    public void OnSetTargetServerConfirmed(C_UnionBossSetTargetResponse response)
    {
        List<C_UnionSingleBossInfo> bossList = bossListCache.unionSingleBossInfoList;
        for (int i = 0; i < bossList.Count; i++)
        {
            // Every entry with a matching instID is replaced by the boss info in the reply, and
            // then the whole list redraws.
            if (bossList[i].instID == response.instID)
            {
                bossList[i] = response.unionSingleBossInfo;
            }
        }
        Refresh();
    }

    public void Challenge(C_UnionSingleBossInfo bossInfo)
    {
        // With zero or fewer challenges left, a single-button message shows and nothing is sent.
        if (bossListCache.challengeTimes <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.挑战次数不足));
            return;
        }
        // The request is sent only from the confirm callback, using the instID of the boss passed
        // in.
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您是否要挑战该帮会Boss), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_GUILDBOSS_BEGIN(bossInfo.instID);
        }, null);
    }

    public void OnRankBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRankList((int)RankType.GuildBossBattle);
    }

    public void ApplyRankList(C_RankListResponse result)
    {
        rankRoot.SetActive(true);
        // Ranking rows live in their own prop root, separate from this class's boss props.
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

    public void OnRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_GUILDBOSS_REWARDINFO();
    }

    public void OnUnionBossRewardServerResponse(C_GuildBossRewardInfo response)
    {
        // This only passes the reply on; the boss list is left unchanged.
        rewardRoot.ApplyInfo(response);
    }
}
