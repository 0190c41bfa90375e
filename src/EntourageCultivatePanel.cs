/*
 * Fills the cultivation panel for one retinue from its config entries: the name as prefix plus
 * name, the current level and the next one, and the book cost from the experience config.
 */
using UnityEngine;

public class EntourageCultivatePanel : MonoBehaviour {

    public EntourageStarRoot theEntourageStarRoot;

    public UILabel entourageNameLabel;
    public UISprite entourageRaritySprite;
    public UISprite entourageIconSprite;
    public UILabel entourageCultivateLevelLabel;

    public UILabel entourageLevelBeforeChangeNumLabel;
    public UILabel entourageLevelLaterChangeNumLabel;
    public EntourageAttributeChangeRoot attributeChangeRoot;

    public UILabel cultivateEntourageConsumeMagicBookCountLabel;
    public UILabel totalMagicBookLabel;
   
    private C_Retinue targetRetinueCache;


    public void ApplyInfo(C_Retinue targetRetinue)
    {
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        entourageNameLabel.text = retinueConfig.prefix + retinueConfig.name;
        entourageLevelBeforeChangeNumLabel.text = targetRetinue.LV.ToString();
        // The level after cultivation is shown as exactly one above the current LV, e.g. 4 becomes
        // 5.
        entourageLevelLaterChangeNumLabel.text = (targetRetinue.LV + 1).ToString();

        cultivateEntourageConsumeMagicBookCountLabel.text = RetinueConfigManger.GetRetinueExpConfig(targetRetinue.ItemID).expBookCost.ToString();
    }

}
