/*
 * Draws one formation entry in one of three states and routes its clicks. ApplyInfo with a retinue
 * shows portrait, rarity back, rank suffix, alert and aptitude. ApplyInfo without arguments shows
 * the plus sign for an open slot, and SetToLocked shows the lock and the rebirth count. The state
 * set by these calls decides in OnClick whether the list receives a retinue click with slotNum or
 * a locked click with the cached rebirth count.
 */
using UnityEngine;

//Unit attached to the templates for each entry of the list of owned entourage, take care if a redundant item(an item the player already have) is getting under review.
public class EntourageSingleDetail : MonoBehaviour {

    //Main child content of the template: ---------------------------------
    public UISprite retinueIcon;

    public UISprite retinueRarityMark;

    public UILabel retinueNameLabel;
    public UILabel rarityPlusNumLabel;

    public GameObject lockMark;

    public GameObject plusSign;

    public GameObject highLightMark;

    public EntourageDetailTopEntourageList theTopRetinueList;

    /// <summary>
    /// Passed to the list on click, where the detail panel stores it as operatingFormationSlot.
    /// </summary>
    public int slotNum;

    public SingleAlertMark theSingleAlertMark;

    public UISprite apptitudeMark;
    //---------------------------------
    public C_Retinue operatingRetinue;

    /// <summary>
    /// Set to true only by SetToLocked, together with needRebornTimesCache; both ApplyInfo
    /// overloads set it back to false.
    /// </summary>
    private bool isLocked;
    private int needRebornTimesCache;

    /// <summary>
    /// Created on first need, then reused and toggled, so each entry owns at most one effect
    /// instance.
    /// </summary>
    private GameObject shinningEffect;

    /// <summary>
    /// Needs a non-null retinue, since its ItemID and rank are read at once.
    /// </summary>
    public void ApplyInfo(C_Retinue targetRetinue)
    {
        operatingRetinue = targetRetinue;
        RetinueConfigManger.RetinueConfig targetRetinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);

        retinueIcon.gameObject.SetActive(true);
        plusSign.gameObject.SetActive(false);

        retinueIcon.spriteName = targetRetinueConfig.portrait;

        retinueRarityMark.gameObject.SetActive(true);
        RetinueConfigManger.RetinueRankConfig targetRetinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);

        // The back sprite name is ItemBack_ followed by the rarity name of the rank config's
        // rarityColorID.
        retinueRarityMark.spriteName = "ItemBack_" + HelperTools.GetRarityName(targetRetinueRankConfig.rarityColorID);

        //Special case: Yellow, Green and Red need to assign shinning effect at top of the back.
        if (RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank).rarityColorID > (int)ItemRarity.Black + 1)
        {
            if(shinningEffect == null)
            {
                // The effect is parented beside the rarity back and placed at its local position.
                // It is sized to match the back and drawn one depth above it, so it covers the
                // back.
                shinningEffect = (GameObject)Instantiate(GameMain.instance.GetComponent<UpdateRarityShinningEffect>().shinningEffectGO);
                shinningEffect.transform.parent = retinueRarityMark.transform.parent;
                shinningEffect.transform.localPosition = retinueRarityMark.transform.localPosition;
                shinningEffect.transform.localScale = Vector3.one;
                UISprite shinningEffectSprite = shinningEffect.GetComponent<UISprite>();
                UISprite itemBackSprite = retinueRarityMark.GetComponent<UISprite>();
                shinningEffectSprite.depth = itemBackSprite.depth + 1;
                shinningEffectSprite.width = itemBackSprite.width;
                shinningEffectSprite.height = itemBackSprite.height;
            }
            else
            {
                shinningEffect.SetActive(true);
            }
            HelperTools.SetShinningEffectColor(shinningEffect, RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank).rarityColorID);
        }
        else
        {
            if (shinningEffect != null)
            {
                shinningEffect.SetActive(false);
            }
        }

        retinueNameLabel.text = string.Empty;
        lockMark.SetActive(false);
        rarityPlusNumLabel.text = targetRetinueRankConfig.suffix;
        isLocked = false;

        theSingleAlertMark.ApplyInfo(targetRetinue.needToShowWarningMark);
        // The aptitude mark is chosen from the sum of the config's hp, dps and hps multipliers.
        HelperTools.SetApptitudeMarkSprite(apptitudeMark, targetRetinueConfig.hpMultiplier + targetRetinueConfig.dpsMultiplier + targetRetinueConfig.hpsMultiplier);
    }

    /// <summary>
    /// Open empty slot: clears the retinue so a click passes null, which the list treats as a
    /// request to change retinue.
    /// </summary>
    public void ApplyInfo()
    {
        operatingRetinue = null;

        retinueIcon.gameObject.SetActive(false);

        retinueRarityMark.gameObject.SetActive(false);
        if (shinningEffect != null)
        {
            shinningEffect.SetActive(false);
        }
        plusSign.gameObject.SetActive(true);

        retinueNameLabel.text = string.Empty;
        lockMark.SetActive(false);
        rarityPlusNumLabel.text = string.Empty;
        isLocked = false;

        theSingleAlertMark.ApplyInfo(false);
        if(apptitudeMark != null)
        {
            apptitudeMark.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Locked slot: the name label shows the unlock text with the count, and the count is kept for
    /// OnClick.
    /// </summary>
    public void SetToLocked(int inputNeedRebornTimes)
    {
        operatingRetinue = null;

        retinueIcon.gameObject.SetActive(false);

        retinueRarityMark.gameObject.SetActive(false);
        if (shinningEffect != null)
        {
            shinningEffect.SetActive(false);
        }
        plusSign.gameObject.SetActive(false);

        retinueNameLabel.text = string.Format(LSCManager.GetLS(LSInfo.转生_次以解锁), inputNeedRebornTimes);

        lockMark.SetActive(true);
        rarityPlusNumLabel.text = string.Empty;
        isLocked = true;
        needRebornTimesCache = inputNeedRebornTimes;

        theSingleAlertMark.ApplyInfo(false);
        if (apptitudeMark != null)
        {
            apptitudeMark.gameObject.SetActive(false);
        }
    }

    public void OnClick()
    {
        if (!isLocked)
        {
            theTopRetinueList.OnSingleRetinueClicked(operatingRetinue, slotNum);
        }
        else
        {
            theTopRetinueList.OnSingleRetinueLockedClicked(needRebornTimesCache);
        }
    }

    /// <summary>
    /// Re-reads the retinue from player data by ItemID so the mark reflects the current warning
    /// flag. Entries without a retinue are left unchanged.
    /// </summary>
    public void UpdateAlertMark()
    {
        if(operatingRetinue != null)
        {
            C_Retinue targetRetinue = GameData.Instance.playerInfo.GetRetinue(operatingRetinue.ItemID);
            theSingleAlertMark.ApplyInfo(targetRetinue.needToShowWarningMark);
        }
    }
}
