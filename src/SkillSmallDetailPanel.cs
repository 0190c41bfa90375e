/*
 * Skill tooltip whose frame grows with its description text; active and passive skill configs are
 * each mapped to a title and a body.
 */
using UnityEngine;
using Protocol;

public class SkillSmallDetailPanel : MonoBehaviour 
{
	public UILabel skillNameLabel;
	public UILabel skillDescriptionLabel;
    public UISprite sizableFrame;

    public void PopUp()
	{
        this.gameObject.SetActive(true);
	}

    public void ApplyInfo(string inputTitle, string inputContent)
	{
		skillNameLabel.text = inputTitle;
		skillDescriptionLabel.text = inputContent;
        // Sizes the layout from the printed description height: at 40, the title y is 63 and the
        // frame height is 103.
        float height = skillDescriptionLabel.printedSize.y;
        Vector3 labelPos = skillNameLabel.transform.localPosition;
        skillNameLabel.transform.localPosition = new Vector3(labelPos.x, height + 23f, labelPos.z);
        this.sizableFrame.height = ((int)height + 63);
	}

    public void ApplyInfo(RetinueSkillConfigManager.RetinueActiveSkillConfig activeSkillConfig)
    {
        ApplyInfo(activeSkillConfig.skillName, activeSkillConfig.skillDescription);
    }

    public void ApplyInfo(RetinueSkillConfigManager.RetinuePassiveSkillConfig passiveSkillConfig)
    {
        // Every "|" in the passive description is replaced with the skill's value.
        ApplyInfo(passiveSkillConfig.name, passiveSkillConfig.description.Replace("|", passiveSkillConfig.value.ToString()));
    }
}
