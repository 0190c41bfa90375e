/*
 * One talent row in the talent panel. ApplyInfo caches the talent and fills the icon, name, level,
 * description, upgrade cost and locked or normal background from the talent configs. The lock and
 * strengthen buttons use the cached talent after the panel's activated-tab check, then open the
 * wait panel and send a request.
 */
using UnityEngine;

public class TalentTemplateProp : MonoBehaviour {

    public UISprite talentIcon;
    public UILabel talentNameLabel;
    public UILabel talentLevelLabel;
    public UILabel talentInfoLabel;

    public UILabel talentLevelUPConsumeLabel;

    public GameObject normalBack;
    public GameObject lockedBack;

    /// <summary>
    /// Set by ApplyInfo; the button handlers read its ID and lock state, so ApplyInfo must run
    /// before any click.
    /// </summary>
    private C_TalentSkill talentSkillInfoCache;

    public GameObject canUpgradeRoot; //root for "LevelUp"

    public void ApplyInfo(C_TalentSkill inputTalentSkillInfo)
    {
        this.talentSkillInfoCache = inputTalentSkillInfo;

        TalentConfigManger.TalentConfig currentConfig = TalentConfigManger.GetTalentConfig(inputTalentSkillInfo.ID);
        
        TalentConfigManger.TalentLevelConfig currentLevelInfo = TalentConfigManger.GetTalentLevelConfig(inputTalentSkillInfo.level);

        this.talentIcon.spriteName = currentConfig.icon;
        this.talentNameLabel.text = currentConfig.talentName;

        this.talentLevelLabel.text = inputTalentSkillInfo.level.ToString();

        string finalInfoString = string.Empty;

        // "|" in the description becomes the value at the current level. With primary 5 and growth
        // 2 at level 3, that is 2 * 2 + 5 = 9.
        finalInfoString += "·" + currentConfig.talentDescript.Replace("|", ((currentLevelInfo.talentLevel - 1) * currentConfig.attributeGrowth + currentConfig.primaryAttibutes).ToString());

        // At or above maxLevel, the upgrade part is hidden and the text ends with Max.
        if (inputTalentSkillInfo.level >= currentConfig.maxLevel)
        {
            finalInfoString += "\n[00FF00]Max[-]";
            this.canUpgradeRoot.SetActive(false);
        }
        else
        {
            // The next-level line uses the level one higher: 3 * 2 + 5 = 11 in the same example.
            finalInfoString += "[c]" + "\n·" + LSCManager.GetLS(LSInfo.下一级) + ":" + currentConfig.talentDescript.Replace("|", ((currentLevelInfo.talentLevel) * currentConfig.attributeGrowth + currentConfig.primaryAttibutes).ToString()+"[-]");
            this.canUpgradeRoot.SetActive(true);
        }

        this.talentInfoLabel.text = finalInfoString;

        this.talentLevelUPConsumeLabel.text = HelperTools.TranslateDoubleToGString(currentLevelInfo.talentLevelUpNeedCount);

        if(inputTalentSkillInfo.isLocked)
        {
            SetToLockedVersion();
        }
        else
        {
            SetToNormalVersion();
        }


    }

    public void SetToNormalVersion()
    {
        this.normalBack.SetActive(true);
        this.lockedBack.SetActive(false);
    }

    public void SetToLockedVersion()
    {
        this.normalBack.SetActive(false);
        this.lockedBack.SetActive(true);
    }



    public void OnLockUnlockBtnClicked()
    {
        if(UIMain.Instance.theTalentPanel.CheckRecentOperatingTalentSystemIsNotActivatedWarning() == false)
        {
            return;
        }
        
        GameMain.instance.EnterWaitServerPanel();

        // Sends 0 when the talent is locked and 1 when it is not, so the request flips the current
        // state.
        NetSender.instance.SendTalentLock(this.talentSkillInfoCache.ID, this.talentSkillInfoCache.isLocked ? 0 : 1);
    }

    public void OnStrengthenBtnClicked()
    {
        if(UIMain.Instance.theTalentPanel.CheckRecentOperatingTalentSystemIsNotActivatedWarning() == false)
        {
            return;
        }
        
        GameMain.instance.EnterWaitServerPanel();

        // Always asks for a single level up.
        NetSender.instance.SendTalentLevelUp(this.talentSkillInfoCache.ID, 1);
    }
}
