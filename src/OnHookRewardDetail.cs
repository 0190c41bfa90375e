/*
 * Fills the idle-reward summary from the player's hang-up data in GameData: elapsed time, gold,
 * normal and rare chest counts, monsters killed and experience. ApplyInfo is the full setup. It
 * starts the time label from the last calculation time and sets each number directly. UpdateInfo
 * is the periodic refresh. It pushes new numbers through the grow animation and leaves the time
 * label alone. ApplyInfo must run before the first UpdateInfo, because only ApplyInfo initialises
 * the time label.
 */
using UnityEngine;

/// <summary>
/// 处理玩家挂机详情情报的管理类
/// </summary>
public class OnHookRewardDetail : MonoBehaviour
{
    //章节名字，在当前开中的章节
    public UILabel BOTPlaceLabel;

    //挂机时间
    public SelfUpdateTimeLabel hangUpTimeLabel;
    //黄金数量
    public NumGrowAnimationManager hangUpGoldLabel;
    //装备数量
    public NumGrowAnimationManager hangUpItemNumLabel;
    //杀怪数量
    public NumGrowAnimationManager hangUpKillMonsterNumLabel;
    //XP数量
    public NumGrowAnimationManager hangUpXPNumLabel;
    //碎片数量
    public NumGrowAnimationManager hangUpRareItemNumLabel;

    /// <summary>
    /// 通过数据来初始化挂机详情或者定时刷新挂机详情的上方控件状态
    /// </summary>
    public void ApplyInfo()
    {
        StageConfigManager.SmallStageConfig recentSSC = StageConfigManager.GetSmallStageConfig(GameData.Instance.playerInfo.normalStageInfo.opendStageDetail.smallStageId);

        // The time label is started from hangUpInfo.lastCalculationTime in the basic Chinese
        // format. UpdateInfo never touches it again, so this call is its only setup.
        hangUpTimeLabel.Init(GameData.Instance.playerInfo.hangUpInfo.lastCalculationTime, SelfUpdateTimeLabel.TimeFormatType.ChineseBasicVersion);
        // Gold and experience are doubles formatted through TranslateDoubleToGString. The chest
        // and kill counts are shown with plain ToString.
        hangUpGoldLabel.SetLabel(HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.hangUpGold));
        hangUpItemNumLabel.SetLabel(GameData.Instance.playerInfo.hangUpItemNormalChestLevelNum.ToString());
        hangUpKillMonsterNumLabel.SetLabel(GameData.Instance.playerInfo.hangUpKilledMonsterNum.ToString());
        hangUpXPNumLabel.SetLabel(HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.hangUpExp));
        hangUpRareItemNumLabel.SetLabel(GameData.Instance.playerInfo.hangUpItemRareChestLevelNum.ToString());
    }

    /// <summary>
    /// 挂机详情定时刷新时的,单纯刷新数据，不执行初始化
    /// </summary>
    public void UpdateInfo()
    {
        // SetLabelWithGrowAnimation is used instead of the direct SetLabel from ApplyInfo, so each
        // refreshed number animates from its previous value.
        hangUpGoldLabel.SetLabelWithGrowAnimation(HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.hangUpGold));
        hangUpItemNumLabel.SetLabelWithGrowAnimation(GameData.Instance.playerInfo.hangUpItemNormalChestLevelNum.ToString());
        hangUpKillMonsterNumLabel.SetLabelWithGrowAnimation(GameData.Instance.playerInfo.hangUpKilledMonsterNum.ToString());
        hangUpXPNumLabel.SetLabelWithGrowAnimation(HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.hangUpExp));
        hangUpRareItemNumLabel.SetLabelWithGrowAnimation(GameData.Instance.playerInfo.hangUpItemRareChestLevelNum.ToString());
    }
}
