/*
 * Fills an item detail card for either a weapon or a retinue. Each ApplyInfo overload shows its
 * own rarity frame and icon and hides the other type's, then sets the name, rarity suffix, stars
 * and bonus text. At a rarityColorID above 8, a shining effect is cloned from a prefab on GameMain
 * the first time it is needed and is reused with SetActive after that. There is one effect for
 * each item type, and each overload hides the other type's effect so that only the effect for the
 * current item can show.
 */
using UnityEngine;

public class RankRaiseItemDetail : MonoBehaviour
{
    public UISprite itemRarityForEquipment;

    public UISprite itemRarityForRetinue;

    public UISprite itemIconForEquipemnt;

    public UISprite itemIconForRetinue;

    public UILabel rarityLabel;

    public UILabel itemNameLabel;

    public RankRaiseItemStarRoot theRankRaiseItemRoot;

    public UILabel attributeLabel;

    /// <summary>
    /// Created on first need and kept for reuse; null until then.
    /// </summary>
    private GameObject weaponShinningEffect = null;
    private GameObject retinueShinningEffect = null;

    /// <summary>
    /// Shows the equipment frame and icon and hides the retinue ones. The icon sprite name is the
    /// item ID as text.
    /// </summary>
    public void ApplyInfo(C_Weapon targetWeapon, int weaponChangeType)
    {
        this.itemRarityForEquipment.gameObject.SetActive(true);
        this.itemRarityForRetinue.gameObject.SetActive(false);

        this.itemIconForEquipemnt.gameObject.SetActive(true);
        this.itemIconForRetinue.gameObject.SetActive(false);

        EquipmentConfigManger.EquipmentConfig myAnimalConfig = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);

        this.itemIconForEquipemnt.spriteName = targetWeapon.ItemID.ToString();
        this.itemRarityForEquipment.spriteName = HelperTools.GetEquipmentRaritySpriteName(targetWeapon.rank);

        // The effect starts at colour ID 9. For ID 8 or below, an existing effect is hidden and no
        // new one is created.
        if (EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank).rarityColorID > 8)
        {
            if (weaponShinningEffect == null)
            {
                weaponShinningEffect = GameObject.Instantiate(GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO) as GameObject;
                // It is parented to this card and placed at the rarity frame's local position, at
                // unit scale.
                weaponShinningEffect.transform.parent = this.transform;
                weaponShinningEffect.transform.localPosition = this.itemRarityForEquipment.transform.localPosition;
                weaponShinningEffect.transform.localScale = Vector3.one;

                UISprite myShinningUISprite = weaponShinningEffect.GetComponent<UISprite>();
                UISprite myOriginalUISprite = this.itemRarityForEquipment.GetComponent<UISprite>();
                // Drawn one depth above the frame and shrunk to fit inside it. A 90x120 frame
                // gives 78x112; integer division rounds down.
                myShinningUISprite.depth = myOriginalUISprite.depth + 1;
                myShinningUISprite.width = myOriginalUISprite.width * 78 / 90;
                myShinningUISprite.height = myOriginalUISprite.height * 112 / 120;
            }
            else
            {
                weaponShinningEffect.SetActive(true);
            }
            // The colour is set on every call, whether the effect is new or reused, so it follows
            // the current rank.
            HelperTools.SetShinningEffectColor(weaponShinningEffect, EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank).rarityColorID);
        }
        else
        {
            if (weaponShinningEffect != null)
                weaponShinningEffect.SetActive(false);
        }
        // Hides an effect left over from an earlier retinue shown on this card.
        if (retinueShinningEffect != null)
        { 
            retinueShinningEffect.SetActive(false);
        }
        EquipmentConfigManger.EquipmentRankConfig myEquipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank);
        this.rarityLabel.text = myEquipmentRankConfig.suffix;

        this.itemNameLabel.text = HelperTools.AssembleEquimentName(targetWeapon.rank, myAnimalConfig.name);
        this.theRankRaiseItemRoot.SetStarNum(targetWeapon.raise);

        // The bonus is computed for this single weapon and turned into the label text.
        BonusBattleInfo myBonus = BattleLogic.CalculateSingleEquipmentBonus(targetWeapon);

		if (weaponChangeType == 2)
        {
			attributeLabel.text = myBonus.GetChineseString();
        }
        else
        {
            attributeLabel.text = myBonus.GetChineseString();
        }
    }

    /// <summary>
    /// Mirrors the weapon overload with the retinue frame and icon. The name joins the config's
    /// prefix and name before the rank is added.
    /// </summary>
    public void ApplyInfo(C_Retinue targetRetinue)
    {
        this.itemRarityForEquipment.gameObject.SetActive(false);
        this.itemRarityForRetinue.gameObject.SetActive(true);

        this.itemIconForEquipemnt.gameObject.SetActive(false);
        this.itemIconForRetinue.gameObject.SetActive(true);

        RetinueConfigManger.RetinueConfig myAnimalConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);

        this.itemNameLabel.text = HelperTools.AssembleRetinueName(targetRetinue.rank, myAnimalConfig.prefix + myAnimalConfig.name);
        RetinueConfigManger.RetinueRankConfig myRetinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);

        // The frame sprite is "ItemBack_" followed by the rarity name for the rank's colour ID.
        // The icon comes from the config portrait.
        this.itemRarityForRetinue.spriteName = "ItemBack_" + HelperTools.GetRarityName(myRetinueRankConfig.rarityColorID);
        this.itemIconForRetinue.spriteName = myAnimalConfig.portrait; 
        
        if (RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank).rarityColorID > 8)
        {
            if (retinueShinningEffect == null)
            {
                retinueShinningEffect = GameObject.Instantiate(GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO) as GameObject;
                // It is parented to the frame's parent, not to this card, so the copied local
                // position and the unchanged size match the frame in the same space.
                retinueShinningEffect.transform.parent = this.itemRarityForRetinue.transform.parent;
                retinueShinningEffect.transform.localPosition = this.itemRarityForRetinue.transform.localPosition;
                retinueShinningEffect.transform.localScale = Vector3.one;

                UISprite myShinningUISprite = retinueShinningEffect.GetComponent<UISprite>();
                UISprite myOriginalUISprite = this.itemRarityForRetinue.GetComponent<UISprite>();
                myShinningUISprite.depth = myOriginalUISprite.depth + 1;
                myShinningUISprite.width = myOriginalUISprite.width;
                myShinningUISprite.height = myOriginalUISprite.height;
            }
            else
            {
                retinueShinningEffect.SetActive(true);
            }
            HelperTools.SetShinningEffectColor(retinueShinningEffect, RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank).rarityColorID);
        }
        else
        {
            if (retinueShinningEffect != null)
                retinueShinningEffect.SetActive(false);
        }
        
        // Hides the weapon effect so it does not linger over a retinue.
        if (weaponShinningEffect != null)
            weaponShinningEffect.SetActive(false);

        this.theRankRaiseItemRoot.SetStarNum(targetRetinue.raise);
        this.rarityLabel.text = myRetinueRankConfig.suffix;

        BonusBattleInfo myBonus = BattleLogic.CalculateSingleRetinueBonus(targetRetinue);
        this.attributeLabel.text = myBonus.GetChineseString();
    }
}
