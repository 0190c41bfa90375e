/*
 * Shows the retinue resonance summary popup. ApplyInfo fills every slot label in three passes:
 * first a default "not deployed" text, then the reborn-count lock text for slots the player has
 * not unlocked, then the names of the highest ranks. The ranks come from the formation retinues
 * plus the retinues returned by GetAllRetinueOnRetinue. It then writes the requirement and effect
 * of the current resonance level and of the level above it. Closing plays the animation, and the
 * object is deactivated only after OnCloseAnimationFinished runs.
 */
using Framework;
using System.Collections.Generic;
using UnityEngine;

public class RetinueDetailResonancePopUp : UIBasePopUpPanel
{
    public UILabel recentResonanceLevelLabel;
    public UILabel recentResonanceRequirementLabel;
    public UILabel recentResonanceEffectLabel;

    public UILabel nextResonanceRequirementLabel;
    public UILabel nextResonanceEffectLabel;

    public EquipmentOrReinueSOrRSlotProp[] propArray;

    public void ApplyInfo()
    {
        this.gameObject.SetActive(true);

        PlayPopUpAnimation();

        //初始化阵容情况
        for (int i = 0; i < this.propArray.Length; i++)
        {
            // The bracketed hex prefix is an NGUI color tag for the label text. The later passes
            // overwrite this default text.
            this.propArray[i].theValueLabel.text = "[646464]" + LSCManager.GetLS(LSInfo.未上阵);

            // The slot index is passed back to OnRetinueSlotClicked, which has an empty body here,
            // so clicks do nothing.
            this.propArray[i].RegisterOnClickAction(OnRetinueSlotClicked, i);
        }

        // This runs after the default pass, so locked slots show the reborn count they need. The
        // rank pass that follows still overwrites the first entries wherever ranks exist.
        for (int i = 0; i < this.propArray.Length; i++)
        {
            int rebornTimesNeeded = GetRebornTimesNeeded(i);
            if (GameData.Instance.playerInfo.rebornTimes < rebornTimesNeeded)
            {
                this.propArray[i].theValueLabel.text = string.Format("[646464]" + LSCManager.GetLS(LSInfo.主角_转开启), rebornTimesNeeded);
            }
        }

        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;

        //获取第一队的随从
        List<C_Retinue> retinueList = new List<C_Retinue>();
        // Only formation entries with retinueID > 0 are looked up, so empty formation positions
        // add nothing to the list.
        for (int i = 0; i < playerInfo.retinueFormationList.Count; i++)
        {
            C_Retinue theRetinue = new C_Retinue();
            if(playerInfo.retinueFormationList[i].retinueID > 0)
            {
                theRetinue = playerInfo.GetRetinue(playerInfo.retinueFormationList[i].retinueID);
                retinueList.Add(theRetinue);
            }
        }
        retinueList.AddRange(playerInfo.GetAllRetinueOnRetinue());

        //获取最大的10个随从的进阶等级
        List<int> rankList = new List<int>();
        for (int i = 0; i < retinueList.Count; i++)
        {
            rankList.Add(retinueList[i].rank);
        }
        // Sorting ascending and then reversing gives descending order. For example, ranks [3, 7,
        // 5] become [3, 5, 7] and then [7, 5, 3].
        rankList.Sort();
        rankList.Reverse();

        // At most ten ranks are written, highest first, into propArray[0] onward. They fill slots
        // in sorted order rather than at their formation positions, so propArray must have at
        // least that many entries.
        for (int i = 0; i < rankList.Count && i < 10; i++)
        {
            this.propArray[i].theValueLabel.text = HelperTools.TranslateRankIDToAwesomeName(rankList[i]);
        }

        //达到此共鸣等级的条件与效果
        StarMarkAndResonanceConfigManager.RetinueResonanceConfig currentResonnaceConfig = StarMarkAndResonanceConfigManager.GetRetinueResonanceConfig(playerInfo.retinueResonanceLevel);

        // The requirement text receives the number of retinues needed and the display name of the
        // rank they must reach.
        this.recentResonanceRequirementLabel.text = string.Format(LSCManager.GetLS(LSInfo._个随从达到_), currentResonnaceConfig.retinueNumNeeded, HelperTools.TranslateRankIDToAwesomeName(currentResonnaceConfig.rankNeeded));
        this.recentResonanceEffectLabel.text = AssembleEffectString(currentResonnaceConfig);

        //下个共鸣等级的条件与效果
        StarMarkAndResonanceConfigManager.RetinueResonanceConfig nextResonnaceConfig = StarMarkAndResonanceConfigManager.GetRetinueResonanceConfig(playerInfo.retinueResonanceLevel + 1);

        // This reads the config for retinueResonanceLevel + 1 to preview the next level.
        this.nextResonanceRequirementLabel.text = string.Format(LSCManager.GetLS(LSInfo._个随从达到_), nextResonnaceConfig.retinueNumNeeded, HelperTools.TranslateRankIDToAwesomeName(nextResonnaceConfig.rankNeeded));
        this.nextResonanceEffectLabel.text = AssembleEffectString(nextResonnaceConfig);

        this.recentResonanceLevelLabel.text = playerInfo.retinueResonanceLevel.ToString();
    }

    private string AssembleEffectString(StarMarkAndResonanceConfigManager.RetinueResonanceConfig targetResonanceConfig)
    {
        Debug.LogError("resonanceLevel = " + targetResonanceConfig.resonanceLevel);
        // The third argument is 1 plus attributePercentageUp, so 0.15 is passed as the multiplier
        // 1.15.
        return string.Format(LSCManager.GetLS(LSInfo.Lv__随从全属性x_), targetResonanceConfig.resonanceLevel, targetResonanceConfig.rankNeeded, HelperTools.TranslateDoubleToGString(1 + targetResonanceConfig.attributePercentageUp));
    }

    public void OnCloseBtnClicked()
    {
        PlayCloseAnimation();
    }

    /// <summary>
    /// The base handling runs first, then the popup hides itself. OnCloseBtnClicked only starts the
    /// animation.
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
    /// Slots 0–4 read the main-force unlock table, and slots 5–9 read the auxiliary table shifted
    /// by 5 (slot 7 reads index 2). Any other index returns 0, which the caller's `rebornTimes &lt;
    /// 0` check never treats as locked.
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
