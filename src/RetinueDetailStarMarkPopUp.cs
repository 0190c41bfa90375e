/*
 * Shows the retinue star-mark popup. ApplyInfo fills the slot labels in passes: a default "not
 * deployed" text, reborn lock texts, then the star counts of the ten highest-starred retinues.
 * Those retinues are gathered from the formation plus GetAllRetinueOnRetinue, and star icons are
 * shown only on filled slots. The star counts are summed into a total. The total selects the
 * current star-mark config, whose level + 1 gives the next config, and both requirements and
 * effects are displayed. Closing deactivates the object once OnCloseAnimationFinished runs.
 */
using Framework;
using System.Collections.Generic;
using UnityEngine;

public class RetinueDetailStarMarkPopUp : UIBasePopUpPanel
{
    public UILabel totalStarNumLabel;

    public UILabel recentStarMarkRequirementLabel;
    public UILabel recentStarMarkEffectLabel;

    public UILabel nextStarMarkRequirementLabel;
    public UILabel nextStarMarkEffectLabel;

    public EquipmentOrReinueSOrRSlotProp[] propArray;

    public void ApplyInfo()
    {
        this.gameObject.SetActive(true);

        PlayPopUpAnimation();

        //初始化阵容情况
        for (int i = 0; i < this.propArray.Length; i++)
        {
            this.propArray[i].theValueLabel.text = "[646464]" + LSCManager.GetLS(LSInfo.未上阵);

            this.propArray[i].RegisterOnClickAction(OnRetinueSlotClicked, i);

            // Stars are hidden up front, so only slots filled with a star count later show them.
            this.propArray[i].SetStarVisibility(false);
        }

        for (int i = 0; i < this.propArray.Length; i++)
        {
            int rebornTimesNeeded = GetRebornTimesNeeded(i);
            if (GameData.Instance.playerInfo.rebornTimes < rebornTimesNeeded)
            {
                // The inner Format inserts the reborn count into the localized text, and the color
                // tag is prepended before the outer call.
                this.propArray[i].theValueLabel.text = string.Format("[646464]" + string.Format(LSCManager.GetLS(LSInfo.主角_转开启), rebornTimesNeeded));
            }

            this.propArray[i].SetStarVisibility(false);
        }

        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;

        //获取第一队的随从
        List<C_Retinue> retinueList = new List<C_Retinue>();
        for (int i = 0; i < playerInfo.retinueFormationList.Count; i++)
        {
            C_Retinue theRetinue = new C_Retinue();
            // Only formation entries with retinueID > 0 are collected, so empty formation
            // positions add nothing.
            if (playerInfo.retinueFormationList[i].retinueID > 0)
            {
                theRetinue = playerInfo.GetRetinue(playerInfo.retinueFormationList[i].retinueID);
                retinueList.Add(theRetinue);
            }
        }
        retinueList.AddRange(playerInfo.GetAllRetinueOnRetinue());

        //获取最大的10个随从的星数
        List<int> raiseList = new List<int>();
        for (int i = 0; i < retinueList.Count; i++)
        {
            raiseList.Add(retinueList[i].raise);
        }
        // Sorting ascending then reversing orders the star counts highest first.
        raiseList.Sort();
        raiseList.Reverse();

        //根据最大的10个随从的星数计算出来的总星数
        int totalStarNum = 0;
        // At most ten values are summed and written to slots 0 onward. For example, stars [5, 3,
        // 3] give a total of 11 and the labels "x5", "x3", "x3".
        for (int i = 0; i < raiseList.Count && i < 10; i++)
        {
            totalStarNum += raiseList[i];
            this.propArray[i].theValueLabel.text = "x" + raiseList[i];
            this.propArray[i].SetStarVisibility(true);
        }

        //当前星阵达到此星等级的条件与效果
        StarMarkAndResonanceConfigManager.RetinueStarMarkConfig currentStarMarkConfig = StarMarkAndResonanceConfigManager.GetRetinueStarMarkConfigWithTotalStarNum(totalStarNum);
        // The current config is looked up from the summed total rather than from a stored level.
        this.recentStarMarkEffectLabel.text = this.AssembleEffectString(currentStarMarkConfig);

        this.recentStarMarkRequirementLabel.text = string.Format(LSCManager.GetLS(LSInfo.随从总星数达到_), currentStarMarkConfig.totalStarNeeded);

        //下个星阵达到此星等级的条件与效果
        StarMarkAndResonanceConfigManager.RetinueStarMarkConfig nextStarMarkConfig = StarMarkAndResonanceConfigManager.GetRetinueStarMarkConfig(currentStarMarkConfig.starMarkLevel + 1);
        // The next config is the current config's starMarkLevel + 1.
        this.nextStarMarkEffectLabel.text = this.AssembleEffectString(nextStarMarkConfig);
        this.nextStarMarkRequirementLabel.text = string.Format(LSCManager.GetLS(LSInfo.随从总星数达到_), nextStarMarkConfig.totalStarNeeded);

        this.totalStarNumLabel.text = totalStarNum.ToString();
    }

    private string AssembleEffectString(StarMarkAndResonanceConfigManager.RetinueStarMarkConfig targetStarMarkConfig)
    {
        // The effect text receives the level, the star total needed and 1 + attributePercentageUp,
        // so 0.2 is passed as 1.2.
        return string.Format(LSCManager.GetLS(LSInfo.Lv__随从全属性x_), targetStarMarkConfig.starMarkLevel, targetStarMarkConfig.totalStarNeeded, HelperTools.TranslateDoubleToGString(1 + targetStarMarkConfig.attributePercentageUp));
    }

    public void OnCloseBtnClicked()
    {
        PlayCloseAnimation();
    }

    /// <summary>
    /// The base handling runs first, then the popup hides itself.
    /// </summary>
    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        this.gameObject.SetActive(false);
    }

    private void OnRetinueSlotClicked(int retinueSlotNum)
    {
    }

    /// <summary>
    /// Slots 0–4 use the main-force unlock table and 5–9 the auxiliary table at index − 5. Any
    /// other index returns 0, meaning never locked.
    /// </summary>
    private int GetRebornTimesNeeded(int retinueSlotNum)
    {
        if (retinueSlotNum >= 0 && retinueSlotNum <= 4)
        {
            return GameDefine.rebornTimesNeededToUnlockMainForceSlot[retinueSlotNum];
        }
        if (retinueSlotNum >= 5 && retinueSlotNum <= 9)
        {
            return GameDefine.rebornTimesNeededToUnlockAuxForceSlot[retinueSlotNum - 5];
        }
        return 0;
    }
}
