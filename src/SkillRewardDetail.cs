using UnityEngine;

/// <summary>
/// Reward page of the skill trial: the player's current place, against which the ranking rewards
/// are paid.
/// </summary>
public class SkillRewardDetail : MonoBehaviour
{
    public UILabel recentRankLabel;

    /// <summary>
    /// A rank of zero or below means the player is not on the list.
    /// </summary>
    public void ApplyInfo(int curRank)
    {
        if (curRank <= 0)
        {
            recentRankLabel.text = LSCManager.GetLS(LSInfo.未上榜);
        }
        else
        {
            recentRankLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_名), curRank);
        }
    }
}
