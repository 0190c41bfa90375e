/*
 * Fills a retinue detail card from the retinue config looked up by the given item's ID. It shows
 * the name, owned crack count, star row, aptitudes, type icon, four skill icons with their detail
 * panels, portrait, border and score sprite. ApplyInfo does the lookups, pushes the results into
 * the serialized UI references and calls SetStarNum for the star row. Each skill detail panel
 * starts hidden and appears only while its OnSkillNPress/Release pair holds it open.
 * SetTitleToPreview only swaps the title text, so calling it after ApplyInfo replaces the title
 * ApplyInfo set.
 */
using UnityEngine;

public class RetinueEntireCardInfo : MonoBehaviour {

    public UILabel titleLabel;
    public GameObject showIfItIsCrackRoot;
    public UILabel entireCardToClipLabel;
    public GameObject showIfItIsEntireCardRoot;

    public UILabel retinueNameLabel;
    /// <summary>
    /// SetStarNum addresses indices 0 to 4 directly, so this array needs at least five entries.
    /// </summary>
    public GameObject[] retinueStar;
    public UIGrid starRootUIGrid;
	public UISprite retinueTypeIcon;

    public RetinueAptitudeRoot theRetinueAptitudeRoot;
    public UILabel detailAptitudeLabel;

    /// <summary>
    /// Index 0 is the active skill and 1 to 3 are the three passive skills; each index pairs with
    /// the same index in skillSmallDetailPanels.
    /// </summary>
    public UISprite[] retinueSkillIcons;
    public SkillSmallDetailPanel[] skillSmallDetailPanels;

    public UILabel recebtOwnCrackNumInfoLabel;
    public UILabel recentOwnCrackNumLabel;

    public UISprite battlePowerLabel;

    public UITexture retinueTexture;
    public UISprite retinueBorder;

    public void ApplyInfo(C_Item result)
    {
        this.ApplyInfo(result, false);
    }

    public void ApplyInfo(C_Item result, bool isFragMent)
    {
        titleLabel.text = LSCManager.GetLS(LSInfo.获得新随从);

        isFragMent = false;
        // Only result.ItemID is read from the item; every value shown below comes from the config
        // it selects.
        RetinueConfigManger.RetinueConfig targetRetinueConfig = RetinueConfigManger.GetRetinueConfig(result.ItemID);

        retinueNameLabel.text = targetRetinueConfig.name;
        recebtOwnCrackNumInfoLabel.text = LSCManager.GetLS(LSInfo.拥有碎片);
        // Inventory count of the crack item the config links through relatedCrackNumID, read once
        // at call time, so the label does not update on its own.
        recentOwnCrackNumLabel.text = GameData.Instance.playerInfo.GetItemNum(targetRetinueConfig.relatedCrackNumID).ToString();
        SetStarNum(targetRetinueConfig.startRaise);

        if (isFragMent)
        {
            showIfItIsCrackRoot.SetActive(true);
            showIfItIsEntireCardRoot.SetActive(false);
            entireCardToClipLabel.text = string.Format(LSCManager.GetLS(LSInfo.你已拥有该随从_该随从自动转化成_个碎片), targetRetinueConfig.needCrackNum);
        }
        else
        {
            showIfItIsCrackRoot.SetActive(false);
            showIfItIsEntireCardRoot.SetActive(true);

            theRetinueAptitudeRoot.ApplyInfo(targetRetinueConfig);
            // Builds one line of three localized captions, each followed by its multiplier and
            // separated by runs of spaces, e.g. captions A, B, C with 1.2, 3, 0.8 give "A:1.2
            // B:3            C:0.8".
            detailAptitudeLabel.text = string.Format(LSCManager.GetLS(LSInfo.攻击资质) + ":{0}            " + LSCManager.GetLS(LSInfo.生命资质) + ":{1}            " + LSCManager.GetLS(LSInfo.恢复资质) + ":{2}", targetRetinueConfig.dpsMultiplier, targetRetinueConfig.hpMultiplier, targetRetinueConfig.hpsMultiplier);

			// The sprite name is the enum name of smallHeroType, so the atlas needs a sprite named
			// after each value.
			retinueTypeIcon.spriteName = targetRetinueConfig.smallHeroType.ToString();

			

            // Each skill slot looks up its config, sets the icon and preloads the detail panel,
            // then hides the panel so it shows only while the icon is pressed.
            RetinueSkillConfigManager.RetinueActiveSkillConfig retinueActiveSkillConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(targetRetinueConfig.retinueActiveSkill.SkillID);
            retinueSkillIcons[0].spriteName = retinueActiveSkillConfig.icon;
            skillSmallDetailPanels[0].ApplyInfo(retinueActiveSkillConfig);
            skillSmallDetailPanels[0].gameObject.SetActive(false);

            // Passive entries 0 to 2 are read, so the config's retinuePassiveSkill list needs at
            // least three entries.
            RetinueSkillConfigManager.RetinuePassiveSkillConfig retinuePassiveSkillConfig1 = RetinueSkillConfigManager.GetRetinuePassiveSkill(targetRetinueConfig.retinuePassiveSkill[0].SkillID);
            retinueSkillIcons[1].spriteName = retinuePassiveSkillConfig1.icon;
            skillSmallDetailPanels[1].ApplyInfo(retinuePassiveSkillConfig1);
            skillSmallDetailPanels[1].gameObject.SetActive(false);

            RetinueSkillConfigManager.RetinuePassiveSkillConfig retinuePassiveSkillConfig2 = RetinueSkillConfigManager.GetRetinuePassiveSkill(targetRetinueConfig.retinuePassiveSkill[1].SkillID);
            retinueSkillIcons[2].spriteName = retinuePassiveSkillConfig2.icon;
            skillSmallDetailPanels[2].ApplyInfo(retinuePassiveSkillConfig2);
            skillSmallDetailPanels[2].gameObject.SetActive(false);

            RetinueSkillConfigManager.RetinuePassiveSkillConfig retinuePassiveSkillConfig3 = RetinueSkillConfigManager.GetRetinuePassiveSkill(targetRetinueConfig.retinuePassiveSkill[2].SkillID);
            retinueSkillIcons[3].spriteName = retinuePassiveSkillConfig3.icon;
            skillSmallDetailPanels[3].ApplyInfo(retinuePassiveSkillConfig3);
            skillSmallDetailPanels[3].gameObject.SetActive(false);
        }

        HelperTools.SetRetinueTextures(targetRetinueConfig.relatedPrefabName, this.retinueTexture);
        // The border sprite is picked by the star count as text, e.g. startRaise 3 selects sprite
        // "3".
        this.retinueBorder.spriteName = targetRetinueConfig.startRaise.ToString();

        this.battlePowerLabel.spriteName = HelperTools.GetRetinueScore(targetRetinueConfig.startRaise);
        // Resizes the widget to the new sprite's native pixel size, since score sprites can differ
        // in size.
        this.battlePowerLabel.MakePixelPerfect();
    }

    public void SetTitleToPreview()
    {
        titleLabel.text = LSCManager.GetLS(LSInfo.随从详情);
    }

    public void SetStarNum(int inputStarNum)
    {
        Debug.Log("Star Num : " + inputStarNum.ToString());

        // Hide every star first so stars left from an earlier, higher count don't stay visible.
        for (int i = 0; i < retinueStar.Length; i++)
        {
            retinueStar[i].SetActive(false);
        }

        // Counts at or above the slot count show every slot; lower counts show only the first
        // inputStarNum slots, e.g. 3 of 5 shows slots 0 to 2.
        if (inputStarNum >= retinueStar.Length)
        {
            for (int i = 0; i < retinueStar.Length; i++)
            {
                retinueStar[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < inputStarNum; i++)
            {
                retinueStar[i].SetActive(true);
            }
        }

        for (int i = 0; i < retinueStar.Length; i++)
        {
            // Splits inputStarNum over five slots so the five values sum to it, with the extra
            // going to the leftmost slots: 7 gives 11/5=2, 10/5=2, 9/5=1, 8/5=1, 7/5=1 (total 7),
            // and 3 gives 1, 1, 1, 0, 0.
            int numFive = (inputStarNum + 4) / 5;
            int numFour = (inputStarNum + 3) / 5;
            int numThree = (inputStarNum + 2) / 5;
            int numTwo = (inputStarNum + 1) / 5;
            int numOne = (inputStarNum + 0) / 5;

            HelperTools.SetStarSprite(retinueStar[0].GetComponent<UISprite>(), numFive);
            HelperTools.SetStarSprite(retinueStar[1].GetComponent<UISprite>(), numFour);
            HelperTools.SetStarSprite(retinueStar[2].GetComponent<UISprite>(), numThree);
            HelperTools.SetStarSprite(retinueStar[3].GetComponent<UISprite>(), numTwo);
            HelperTools.SetStarSprite(retinueStar[4].GetComponent<UISprite>(), numOne);
        }

        // Asks the grid to lay out its children again on its next update, since the set of active
        // stars may have changed.
        starRootUIGrid.repositionNow = true;
    }

    /// <summary>
    /// Press and release pairs for skill slots 1 to 4 show the matching detail panel only while the
    /// icon is held.
    /// </summary>
    public void OnSkill1Press()
    {
        skillSmallDetailPanels[0].gameObject.SetActive(true);
    }

    public void OnSkill1Release()
    {
        skillSmallDetailPanels[0].gameObject.SetActive(false);
    }

    public void OnSkill2Press()
    {
        skillSmallDetailPanels[1].gameObject.SetActive(true);
    }

    public void OnSkill2Release()
    {
        skillSmallDetailPanels[1].gameObject.SetActive(false);
    }

    public void OnSkill3Press()
    {
        skillSmallDetailPanels[2].gameObject.SetActive(true);
    }

    public void OnSkill3Release()
    {
        skillSmallDetailPanels[2].gameObject.SetActive(false);
    }

    public void OnSkill4Press()
    {
        skillSmallDetailPanels[3].gameObject.SetActive(true);
    }

    public void OnSkill4Release()
    {
        skillSmallDetailPanels[3].gameObject.SetActive(false);
    }
}
