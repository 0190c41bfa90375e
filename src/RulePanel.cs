/*
 * Shows the player's realm and rule list. ApplyInfo reads the config rows for the current and next
 * realm level to fill the name, stars, attribute multiplier and upgrade requirement. It passes
 * each rule record to its matching prop, and lets the talk system decide whether the upgrade
 * button is live. Prop clicks open the upgrade pop-up, and a rule level-up reply closes it.
 */
using System;
using UnityEngine;

public class RulePanel : MonoBehaviour
{
    public UISprite realmNameSprite;
    public GameObject[] realmStars;
    public UILabel realmNameLabel;
    public UILabel upgradeRealmRequirementLabel;
    public UILabel realmAttributeLabel;
    public GameObject upgradeRealmBtn;
    public GameObject upgradeRealmBtn_Gray;
    public RulePanelSingleRuleProp[] ruleProps;
    public RulePanelUpgradeRulePopUp thePopUp;

    public void ApplyInfo()
    {
        RuleAndRealmConfigManager.RealmConfig realmConfig = RuleAndRealmConfigManager.GetRealmConfig(GameData.Instance.playerInfo.rulesInfo.realmLevel);
        // The next realm's row supplies the requirement text and the reborn threshold checked
        // below.
        RuleAndRealmConfigManager.RealmConfig config2 = RuleAndRealmConfigManager.GetRealmConfig(GameData.Instance.playerInfo.rulesInfo.realmLevel + 1);
        this.realmNameLabel.text = realmConfig.realmName;
        this.upgradeRealmRequirementLabel.text = string.Format(LSCManager.GetLS(LSInfo.需要_个法则到达_级), config2.ruleNumNeeded, config2.ruleLevelNeeded);
        // Shown multipliers are 1 plus the realm value, so 0.2 reads as "x1.2".
        this.realmAttributeLabel.text = LSCManager.GetLS(LSInfo.全属性) + "x" + (1f + realmConfig.attributeValue).ToString() + "\n" + LSCManager.GetLS(LSInfo.生命) + "x" + (1f + realmConfig.attributeValue).ToString();
        // Integer division groups realm levels in fives for the name sprite: level 0 gives
        // RealmLv1, 1 to 5 give RealmLv2, and 6 gives RealmLv3.
        this.realmNameSprite.spriteName = "RealmLv" + ((((realmConfig.realmLevel + 4) / 5) + 1)).ToString();
        for (int j = 0; j < this.realmStars.Length; j++)
        {
            // Star objects are switched on from the left up to starNum, so starNum 3 lights the
            // first three.
            this.realmStars[j].SetActive(realmConfig.starNum > j);
        }
        Debug.LogError("GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList.Count = " + GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList.Count.ToString());
        for (int i = 0; i < this.ruleProps.Length; i++)
        {
            // Props beyond the number of rule records are not touched and keep whatever they
            // showed before.
            if (i < GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList.Count)
            {
                this.ruleProps[i].ApplyInfo(GameData.Instance.playerInfo.rulesInfo.singleRuleInfoList[i]);
            }
        }
        if (GameData.Instance.theSasayakiSystem.HaveRealmCanUpgrade())
        {
            this.upgradeRealmBtn.SetActive(true);
            this.upgradeRealmBtn_Gray.SetActive(false);
        }
        else
        {
            this.upgradeRealmBtn.SetActive(false);
            this.upgradeRealmBtn_Gray.SetActive(true);
            // When no upgrade is possible, the requirement text can be replaced by a fixed text
            // for a negative threshold. The second check runs after it and can overwrite it with
            // the reborn count needed.
            if (config2.playerRebornTimesNeeded < 0)
            {
                this.upgradeRealmRequirementLabel.text = "暂不开放";
            }
            if (GameData.Instance.playerInfo.rebornTimes < config2.playerRebornTimesNeeded)
            {
                this.upgradeRealmRequirementLabel.text = string.Format("转生{0}次", config2.playerRebornTimesNeeded);
            }
        }
    }

    public void OnLevelUpRealmBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRealmLevelUp();
    }

    public void OnLevelUpRuleServerResponse()
    {
        // A rule level-up reply closes the pop-up that sent it.
        this.thePopUp.OnCloseBtnClicked();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnSingleRulePropClicked(C_SingleRuleInfo inputInfo)
    {
        this.thePopUp.PopUp(inputInfo);
    }
}
