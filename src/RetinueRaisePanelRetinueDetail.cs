/*
 * Fills one retinue card (the raise panel keeps a before card and an after card). It uses the
 * retinue's config and rank rows for its icon, name, stars, level and bonus text, and adds a
 * shared glow effect once the rank's rarity colour ID rises above 8.
 */
using System;
using UnityEngine;

public class RetinueRaisePanelRetinueDetail : MonoBehaviour
{
    public UISprite retinueIcon;
    public UISprite retinueBackRaritySprite;
    public UILabel retinueNameLabel;
    public EntourageStarRoot theStarRoot;
    public UILabel retinueLevelLabel;
    public UILabel retinueAttributeLabel;
    /// <summary>
    /// Created on first need and reused afterwards; it stays null for cards that never show a high
    /// enough rarity.
    /// </summary>
    private GameObject shinningEffect;

    /// <summary>
    /// Each call overwrites every field of the card, so the same component can switch between
    /// retinues or previews.
    /// </summary>
    public void ApplyInfo(C_Retinue targetRetinue)
    {
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        RetinueConfigManger.RetinueRankConfig retinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);
        this.retinueBackRaritySprite.spriteName = "ItemBack_" + HelperTools.GetRarityName(retinueRankConfig.rarityColorID);
        this.retinueIcon.spriteName = retinueConfig.portrait;
        this.retinueNameLabel.text = HelperTools.AssembleRetinueName(targetRetinue.rank, retinueConfig.prefix + retinueConfig.name);
        this.theStarRoot.SetStarNum(targetRetinue.raise);
        this.retinueLevelLabel.text = targetRetinue.LV.ToString();
        // The attribute line shows the bonus BattleLogic computes for this single retinue, so the
        // after card reflects the copied retinue's higher star.
        BonusBattleInfo info = BattleLogic.CalculateSingleRetinueBonus(targetRetinue);
        this.retinueAttributeLabel.text = info.GetChineseString();
        if (RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank).rarityColorID > 8)
        {
            if (this.shinningEffect == null)
            {
                // The effect is cloned from a template held by an UpdateRarityShinningEffect
                // component on GameMain and placed as a sibling of the rarity back sprite.
                GameObject shinningEffectGO = GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO;
                this.shinningEffect = UnityEngine.Object.Instantiate<GameObject>(shinningEffectGO);
                this.shinningEffect.transform.parent = this.retinueBackRaritySprite.transform.parent;
                this.shinningEffect.transform.localPosition = this.retinueBackRaritySprite.transform.localPosition;
                this.shinningEffect.transform.localScale = Vector3.one;
                UISprite component = this.shinningEffect.GetComponent<UISprite>();
                UISprite sprite2 = this.retinueBackRaritySprite.GetComponent<UISprite>();
                // One depth above the back sprite makes the glow draw on top of it, and the
                // matching width and height cover it exactly.
                component.depth = sprite2.depth + 1;
                component.width = sprite2.width;
                component.height = sprite2.height;
            }
            else
            {
                this.shinningEffect.SetActive(true);
            }
            // The colour is reapplied on every call, whether the effect was just created or
            // reused, so it follows the current rank.
            HelperTools.SetShinningEffectColor(this.shinningEffect, RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank).rarityColorID);
        }
        else if (this.shinningEffect != null)
        {
            // A lower rarity only hides an existing effect, so a later high-rarity retinue can
            // reuse it.
            this.shinningEffect.SetActive(false);
        }
    }
}
