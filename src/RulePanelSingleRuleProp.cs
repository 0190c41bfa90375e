/*
 * Shows one rule tile. ApplyInfo caches the rule record, writes its name, level and effect
 * multiplier, and calls UpdateCenterPart. UpdateCenterPart hides every centre marker and then
 * shows one chosen from the realm requirement of the next rule level, how many of the rule's
 * talents are in the current talent system, and the stock of the rule's fruit item. Clicks pass
 * the cached record to the rule panel's pop-up.
 */
using UnityEngine;

public class RulePanelSingleRuleProp : MonoBehaviour
{
    public UILabel ruleNameAndLevelLabel;
    public GameObject GreenPlus;
    public GameObject yellowPlus;
    public UILabel notAvailableLabel;
    public GameObject realmNotEnoughGO;
    public UILabel effectLabel;
    private C_SingleRuleInfo ruleInfoCache;
    /// <summary>
    /// Stores the status UpdateCenterPart chose on its last run.
    /// </summary>
    private RulePropStatus recentStatus;

    /// <summary>
    /// The record must be cached before UpdateCenterPart, because that method reads it rather than
    /// taking a parameter.
    /// </summary>
    public void ApplyInfo(C_SingleRuleInfo inputInfo)
    {
        this.ruleInfoCache = inputInfo;
        RuleAndRealmConfigManager.RuleConfig ruleConfig = RuleAndRealmConfigManager.GetRuleConfig(inputInfo.rule);
        this.ruleNameAndLevelLabel.text = ruleConfig.ruleName + "Lv" + inputInfo.level.ToString();
        this.UpdateCenterPart();
        RuleAndRealmConfigManager.RuleLevelConfig ruleLevelConfig = RuleAndRealmConfigManager.GetRuleLevelConfig(inputInfo.level);
        // The effect comes from the current level's row and is shown as 1 plus its value, so 0.5
        // reads as "x1.5".
        this.effectLabel.text = ruleConfig.attributeName + "x" + (1f + ruleLevelConfig.effectValue).ToString();
    }

    public void OnSingleRulePropClicked()
    {
        UIMain.Instance.theRulePanel.OnSingleRulePropClicked(this.ruleInfoCache);
    }

    private void UpdateCenterPart()
    {
        this.GreenPlus.SetActive(false);
        this.yellowPlus.SetActive(false);
        this.notAvailableLabel.gameObject.SetActive(false);
        this.realmNotEnoughGO.SetActive(false);
        RuleAndRealmConfigManager.RuleConfig ruleConfig = RuleAndRealmConfigManager.GetRuleConfig(this.ruleInfoCache.rule);
        // The next level's row is used, so the realm check is about the upgrade rather than the
        // current level.
        RuleAndRealmConfigManager.RuleLevelConfig config3 = RuleAndRealmConfigManager.GetRuleLevelConfig(this.ruleInfoCache.level + 1);
        if (GameData.Instance.playerInfo.rulesInfo.realmLevel < config3.upgradeNeedRealmLevel)
        {
            this.realmNotEnoughGO.SetActive(true);
            this.recentStatus = RulePropStatus.RealmNotEnough;
        }
        else
        {
            // count is the number of talents the rule lists; num2 counts every match against the
            // active talent system's skill IDs, so duplicate IDs add more than one.
            int count = this.ruleInfoCache.talentIdList.Count;
            int num2 = 0;
            for (int i = 0; i < this.ruleInfoCache.talentIdList.Count; i++)
            {
                C_TalentSystem recentActivatedTalentSystem = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem();
                for (int j = 0; j < recentActivatedTalentSystem.talentSkillList.Count; j++)
                {
                    if (this.ruleInfoCache.talentIdList[i] == recentActivatedTalentSystem.talentSkillList[j].ID)
                    {
                        num2++;
                    }
                }
            }
            // Green means every listed talent matched and no fruit is needed.
            if (num2 >= count)
            {
                this.GreenPlus.SetActive(true);
                this.recentStatus = RulePropStatus.GreenPlus;
            }
            else
            {
                double num4 = GameData.Instance.playerInfo.GetItemNum(ruleConfig.levelUpNeedFruitID);
                // The yellow status tests the fruit count against 10 fruit for each missing
                // talent, the price the upgrade pop-up forces it for. Example: 3 talents with 1
                // learnt needs 20 fruit.
                double num6 = (count - num2) * 10.0;
                if (num4 >= num6)
                {
                    this.yellowPlus.SetActive(true);
                    this.recentStatus = RulePropStatus.YellowPlus;
                }
                else
                {
                    this.notAvailableLabel.gameObject.SetActive(true);
                    // Shows matched talents over listed talents, for example "1/3".
                    this.notAvailableLabel.text = num2.ToString() + "/" + count.ToString();
                    this.recentStatus = RulePropStatus.RuleNumNotEnough;
                }
            }
        }
    }

    /// <summary>
    /// The four centre states, set in the order UpdateCenterPart tests them from its last branch
    /// back: green, yellow, short count and realm too low.
    /// </summary>
    public enum RulePropStatus
    {
        GreenPlus,
        YellowPlus,
        RuleNumNotEnough,
        RealmNotEnough
    }
}
