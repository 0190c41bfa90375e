/*
 * Builds the enemy skill tooltip from a BossHUD. For each skill slot whose GameObject is active,
 * it looks up the active or passive skill config and appends the name under one colour tag and the
 * description under a white tag. Active skill descriptions have [$da] replaced by the enemy's
 * attack scaled by the skill's multiplier. Finally, it sizes the background to fit the printed
 * text.
 */
using UnityEngine;

public class EnemySkillDetailPanel : MonoBehaviour
{
    public UILabel skillDescriptionLabel;
    public UISprite backSprite;

    public void ApplyInfo(BossHUD inputBossHUD)
    {
        string showingText = string.Empty;
        for (int i = 0; i < inputBossHUD.bossSkillHUDs.Length; i++)
        {
            if (inputBossHUD.bossSkillHUDs[i].gameObject.activeSelf)
            {
                if (inputBossHUD.bossSkillHUDs[i].isActiveSkill)
                {
                    MosASkillConfigManager.MonsterActiveSkillConfig tempMADC =
                        MosASkillConfigManager.GetMonsterActiveSkill(inputBossHUD.bossSkillHUDs[i].skillID);
                    showingText += "[FFD005]" + tempMADC.name + "\n";
                    showingText += "[FFFFFF]" + tempMADC.description.
                        Replace("[$da]",
                            HelperTools.TranslateDoubleToGString(CalculateEnemySkillDMG(tempMADC))) + "\n";
                }
                else
                {
                    MosASkillConfigManager.MonsterPassiveSkillConfig tempMPSC =
                        MosASkillConfigManager.GetMonsterPassiveSkill(inputBossHUD.bossSkillHUDs[i].skillID);
                    showingText += "[FFD005]" + tempMPSC.name + "\n";
                    showingText += "[FFFFFF]" + tempMPSC.description + "\n";
                }
            }
        }
        skillDescriptionLabel.text = showingText;
        // printedSize is read after the text has been assigned, so it reflects the new content; 40
        // extra pixels give the background a margin.
        float hackHeight = skillDescriptionLabel.printedSize.y;
        backSprite.height = (int)hackHeight + 40;
    }

    /// <summary>
    /// Example: a damageAttack of 1000 and a damageMultiplier of 1.5 give 1500.
    /// </summary>
    public double CalculateEnemySkillDMG(MosASkillConfigManager.MonsterActiveSkillConfig inputConfig)
    {
        double DAM = BattleManager.Instance.enemyBattleInfo.damageAttack * inputConfig.damageMultiplier;
        return DAM;
    }
}
