/*
 * Builds the skill battle ranking list along with the player's own rank and rewards. ApplyInfo
 * destroys the previous rows and clones the template once per entry. It then shows the rank stored
 * in player data and the two stone rewards from the player's own entry in the list.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;

public class SkillRankingDetail : MonoBehaviour
{
    public UILabel rankingLabel;
    public UILabel EquipmentRSNumLabel;
    public UILabel RetinueRSNumLabel;

    public GameObject playerRankingTemplate;   //单个玩家排名模板
    public GameObject playerRankingRoot;

    private List<GameObject> rankListPropList = new List<GameObject>();

    public void ApplyInfo(C_RankListResponse result)
    {
        // Old rows are destroyed first so that repeated calls do not stack rows.
        Clear();
        // The template stays active while cloning so the copies come out active, and it is hidden
        // again afterwards.
        playerRankingTemplate.SetActive(true);
        for (int i = 0; i < result.rankListDetailList.Count; i++)
        {
            GameObject onceObj = NGUITools.AddChild(playerRankingRoot, playerRankingTemplate);
            RankingPlayerInfo rpi = onceObj.GetComponent<RankingPlayerInfo>();
            onceObj.name = "playerInfo" + (i + 1).ToString();
            rpi.ApplyInfo(result.rankListDetailList[i]);
            // Rows step down by 165 from 160: row 0 sits at 160, row 1 at -5 and row 2 at -170.
            onceObj.transform.localPosition = new Vector3(0, (160 - 165 * i));

            rankListPropList.Add(onceObj);
        }

        playerRankingTemplate.SetActive(false);

        // Uses the rank stored by SkillBattlePanel.ApplyInfo; a rank of 0 shows the localized
        // not-ranked text.
        if (GameData.Instance.playerInfo.skillBattleRank == 0)
        {
            rankingLabel.text = LSCManager.GetLS(LSInfo.未上榜);
        }
        else
        {
            rankingLabel.text = GameData.Instance.playerInfo.skillBattleRank.ToString();
        }

        // Labels start at "---", so if the player's entry is found but lacks an item, that label
        // stays "---"; if the player is not in the list, both show 0. Item 50003 fills the retinue
        // label and 50001 the equipment label.
        EquipmentRSNumLabel.text = "---";
        RetinueRSNumLabel.text = "---";
        bool isInUnionList = false;
        for (int i = 0; i < result.rankListDetailList.Count; i++)
        {
            if(result.rankListDetailList[i].playerID == GameData.Instance.playerInfo.ID)
            {
                isInUnionList = true;
                for (int j = 0; j < result.rankListDetailList[i].rewardItems.Items.Count; j++)
                {
                    if(result.rankListDetailList[i].rewardItems.Items[j].ID == 50003)
                    {
                        RetinueRSNumLabel.text = result.rankListDetailList[i].rewardItems.Items[j].Num.ToString();
                    }
                    else if(result.rankListDetailList[i].rewardItems.Items[j].ID == 50001)
                    {
                        EquipmentRSNumLabel.text = result.rankListDetailList[i].rewardItems.Items[j].Num.ToString();
                    }
                    else
                    {
                        Debug.LogError("不应该有其他类型的奖励");
                    }
                }
                // Stops at the first entry with the player's ID.
                break;
            }
        }

        if (!isInUnionList)
        {
            EquipmentRSNumLabel.text = "0";
            RetinueRSNumLabel.text = "0";
        }
    }

    private void Clear()
    {
        for (int i = 0; i < rankListPropList.Count; i++)
        {
            Destroy(rankListPropList[i]);
        }
        rankListPropList.Clear();
    }
}
