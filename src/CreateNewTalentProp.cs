/*
 * Shows the talent count of the player's activated talent system against 32, and the cost of
 * creating the next talent. ApplyInfo fills both labels, and the create button opens the wait
 * panel and sends a talent-create request.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateNewTalentProp : MonoBehaviour {

    public UILabel talentCostLabel;

    public UILabel recentTalentNumberLabel;

    public UIButton resetTalentPtButton;

    public void ApplyInfo(C_PlayerInfo info)
    {
        C_TalentSystem targetSystem = info.GetRecentActivatedTalentSystem();
        recentTalentNumberLabel.text = targetSystem.talentSkillList.Count.ToString()+"/32";

        talentCostLabel.text = CalculateNextNewTalentCost(targetSystem.talentSkillList).ToString();
    }

    //copied from TalentPanel
    public long CalculateNextNewTalentCost(List<C_TalentSkill> inputTalentSkillList)
    {
        Debug.LogWarning("CalculateNextNewTalentCost called inputTalentSkillList.Count = " + inputTalentSkillList.Count.ToString()); 
        TalentConfigManger.TalentCreateConfig createConfig = TalentConfigManger.GetTalentCreateConfig(inputTalentSkillList.Count);
        Debug.LogWarning("createConfig = " + createConfig.talentCount.ToString() + " needCount " + createConfig.createNeTalentNeedCount.ToString());
        return createConfig.createNeTalentNeedCount;
    }

    public void OnCreateNewTalentBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendTalentCreate();
    }

}
