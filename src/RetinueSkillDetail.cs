/*
 * Fills four skill rows for a retinue: row 0 is the active skill and rows 1 to 3 are passive
 * skills 0 to 2 from its config. A row whose icon is null is skipped entirely. Below a skill's
 * unlock rank, the row is grey, shaded and names the rarity needed to unlock it. Once unlocked, it
 * is gold, and its name says either fully advanced or which rarity advances it, depending on
 * skillAdvanceRank. Passive descriptions replace "|" with the base value or, once advanced, the
 * advanced value.
 */
using UnityEngine;

public class RetinueSkillDetail : MonoBehaviour
{
	public UISprite[] retinueSkillIcon;
	public UILabel[] retinueSkillNameLabel;
	public UILabel[] retinueSkillDescriptionLabel;
	public GameObject[] retinueSkillLockShade;

    public void ApplyInfo(C_Retinue targetRetinue)
    {
        RetinueConfigManger.RetinueConfig tr = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        // The active skill is read at level 1 and level 2; level 2 supplies the name and
        // description once the rank reaches skillAdvanceRank.
        RetinueSkillConfigManager.RetinueActiveSkillConfig rTValue = RetinueSkillConfigManager.GetRetinueActiveSkill(tr.retinueActiveSkill.SkillID, 1);
        RetinueSkillConfigManager.RetinueActiveSkillConfig rT2ndValue = RetinueSkillConfigManager.GetRetinueActiveSkill(tr.retinueActiveSkill.SkillID, 2);
        // All three passive configs are fetched before any row check, so the config needs at least
        // three passive entries even if some icons are null.
        RetinueSkillConfigManager.RetinuePassiveSkillConfig rPValue = RetinueSkillConfigManager.GetRetinuePassiveSkill(tr.retinuePassiveSkill[0].SkillID);
        RetinueSkillConfigManager.RetinuePassiveSkillConfig rPValue2 = RetinueSkillConfigManager.GetRetinuePassiveSkill(tr.retinuePassiveSkill[1].SkillID);
        RetinueSkillConfigManager.RetinuePassiveSkillConfig rPValue3 = RetinueSkillConfigManager.GetRetinuePassiveSkill(tr.retinuePassiveSkill[2].SkillID);
        // The icon, name, description and shade arrays share indices, so a non-null icon at an
        // index requires the other arrays to have that index too.
        if (retinueSkillIcon[0] != null)
        {
            retinueSkillIcon[0].spriteName = rTValue.icon;
            // Unlock is checked before advancement, so a rank below the unlock rank is always
            // shown as locked, even if it meets the advance rank.
            if (targetRetinue.rank >= tr.retinueActiveSkill.SkillUnlockRank)
            {
                if (targetRetinue.rank >= tr.retinueActiveSkill.skillAdvanceRank)
                {
                    retinueSkillNameLabel[0].text = "[ffd995]" + string.Format(LSCManager.GetLS(LSInfo._II已进阶到MAX), rT2ndValue.skillName)+ "[-]";
                    retinueSkillDescriptionLabel[0].text = rT2ndValue.skillDescription;
                }
                else
                {
                    // The rarity named is that of the rank at skillAdvanceRank, which tells the
                    // player which rarity upgrades the skill.
                    retinueSkillNameLabel[0].text = "[ffd995]" + string.Format(LSCManager.GetLS (LSInfo._进阶为_后升级), rTValue.skillName, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinueActiveSkill.skillAdvanceRank).rarityColorID))+ "[-]";
                    retinueSkillDescriptionLabel[0].text = rTValue.skillDescription;
                }
                retinueSkillLockShade[0].SetActive(false);
            }
            else
            {
                // A locked row names the rarity of the unlock rank, greys the name and the
                // BBCode-free description, and turns the lock shade on.
                retinueSkillNameLabel[0].text = "[808080]" + string.Format(LSCManager.GetLS (LSInfo._进阶为_后开启), rTValue.skillName, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(tr.retinueActiveSkill.SkillUnlockRank).rarityColorID))+ "[-]";
                retinueSkillDescriptionLabel[0].text = "[808080]"+ rTValue.skillDescriptionWithNoBBCode + "[-]";
                retinueSkillLockShade[0].SetActive(true);
            }
        }
        
        if (retinueSkillIcon[1] != null)
        {
            retinueSkillIcon[1].spriteName = rPValue.icon;
            if (targetRetinue.rank >= tr.retinuePassiveSkill[0].SkillUnlockRank)
            {
                if (targetRetinue.rank >= tr.retinuePassiveSkill[0].skillAdvanceRank)
                {
                    // Passives have no separate level-2 config; advancing changes only the number
                    // substituted into the description.
                    retinueSkillNameLabel[1].text = "[ffd995]" +string.Format(LSCManager.GetLS(LSInfo._II已进阶到MAX), rPValue.name) + "[-]";
                }
                else
                {
                    retinueSkillNameLabel[1].text = "[ffd995]" + string.Format(LSCManager.GetLS(LSInfo._进阶为_后升级), rPValue.name, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinuePassiveSkill[0].skillAdvanceRank).rarityColorID)) + "[-]";
                }
				
				// Each "|" is replaced with a number. For example, a description "Attack +|%" with
				// value 5 reads "Attack +5%" before advancing; from skillAdvanceRank on,
				// advancedValue is used instead.
				if (targetRetinue.rank >= RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinuePassiveSkill[0].skillAdvanceRank)
				{
					retinueSkillDescriptionLabel[1].text = rPValue.description.Replace("|", rPValue.advancedValue.ToString()) + "[-]";
				}
				else
				{
					retinueSkillDescriptionLabel[1].text = rPValue.description.Replace("|", rPValue.value.ToString()) + "[-]";
				}

                retinueSkillLockShade[1].SetActive(false);
                
            }
            else
            {
                retinueSkillNameLabel[1].text = "[808080]" + string.Format(LSCManager.GetLS (LSInfo._进阶为_后开启), rPValue.name, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(tr.retinuePassiveSkill[0].SkillUnlockRank).rarityColorID))+ "[-]";
                // Locked passives show the base value, never advancedValue.
                retinueSkillDescriptionLabel[1].text = "[808080]" + rPValue.descriptionWithNoBBCode.Replace("|", rPValue.value.ToString())+ "[-]";
                retinueSkillLockShade[1].SetActive(true);
            }
        }
        // Same layout as row 1, for passive skill 1.
        if (retinueSkillIcon[2] != null)
        {
            retinueSkillIcon[2].spriteName = rPValue2.icon;
            if (targetRetinue.rank >= tr.retinuePassiveSkill[1].SkillUnlockRank)
            {
                if (targetRetinue.rank >= tr.retinuePassiveSkill[1].skillAdvanceRank)
                {
                    retinueSkillNameLabel[2].text = "[ffd995]" +string.Format(LSCManager.GetLS(LSInfo._II已进阶到MAX), rPValue2.name) + "[-]";
                }
                else
                {
                    retinueSkillNameLabel[2].text = "[ffd995]" + string.Format(LSCManager.GetLS(LSInfo._进阶为_后升级), rPValue2.name, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinuePassiveSkill[1].skillAdvanceRank).rarityColorID)) + "[-]";
                }
				
				if (targetRetinue.rank >= RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinuePassiveSkill[1].skillAdvanceRank)
				{
					retinueSkillDescriptionLabel[2].text = rPValue2.description.Replace("|", rPValue2.advancedValue.ToString()) + "[-]";
				}
				else
				{
					retinueSkillDescriptionLabel[2].text = rPValue2.description.Replace("|", rPValue2.value.ToString()) + "[-]";
				}

                retinueSkillLockShade[2].SetActive(false);
            }
            else
            {
                retinueSkillNameLabel[2].text = "[808080]" + string.Format(LSCManager.GetLS (LSInfo._进阶为_后开启), rPValue2.name, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(tr.retinuePassiveSkill[1].SkillUnlockRank).rarityColorID))+ "[-]";
                retinueSkillDescriptionLabel[2].text = "[808080]"+ rPValue2.descriptionWithNoBBCode.Replace("|", rPValue2.value.ToString())+ "[-]";
                retinueSkillLockShade[2].SetActive(true);
            }
        }
        
        // Same layout as row 1, for passive skill 2.
        if (retinueSkillIcon[3] != null)
        {
            retinueSkillIcon[3].spriteName = rPValue3.icon;
            if (targetRetinue.rank >= tr.retinuePassiveSkill[2].SkillUnlockRank)
            {
                if (targetRetinue.rank >= tr.retinuePassiveSkill[2].skillAdvanceRank)
                {
                    retinueSkillNameLabel[3].text = "[ffd995]" +string.Format(LSCManager.GetLS(LSInfo._II已进阶到MAX), rPValue3.name)+ "[-]";
                }
                else
                {
                    retinueSkillNameLabel[3].text = "[ffd995]" + string.Format(LSCManager.GetLS(LSInfo._进阶为_后升级), rPValue3.name, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinuePassiveSkill[2].skillAdvanceRank).rarityColorID)) + "[-]";
                }
				
				if (targetRetinue.rank >= RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID).retinuePassiveSkill[2].skillAdvanceRank)
				{
					retinueSkillDescriptionLabel[3].text = rPValue3.description.Replace("|", rPValue3.advancedValue.ToString()) + "[-]";
				}
				else
				{
					retinueSkillDescriptionLabel[3].text = rPValue3.description.Replace("|", rPValue3.value.ToString()) + "[-]";
				}

                retinueSkillLockShade[3].SetActive(false);
            }
            else
            {
                retinueSkillNameLabel[3].text = "[808080]" + string.Format(LSCManager.GetLS (LSInfo._进阶为_后开启), rPValue3.name, HelperTools.GetRarityChineseName(RetinueConfigManger.GetRetinueRankConfig(tr.retinuePassiveSkill[2].SkillUnlockRank).rarityColorID))+ "[-]";
                retinueSkillDescriptionLabel[3].text = "[808080]" + rPValue3.descriptionWithNoBBCode.Replace("|", rPValue3.value.ToString()) + "[-]";
                retinueSkillLockShade[3].SetActive(true);
            }
        }
    }
}
