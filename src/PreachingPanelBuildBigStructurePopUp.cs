/*
 * Opens for one board tile, given by its index in the player's block list, and chooses between two
 * views. An empty large tile shows the kind choice. Any other tile shows its current structure
 * text, plus the next level when one exists. Each button sends a build request with the cached
 * index and a kind code, where 0 means upgrade, and the pop-up waits for the server. Closing plays
 * an animation, and the object is deactivated only when that animation finishes.
 */
using UnityEngine;
using lanmetia;

/// <summary>
/// Build pop-up for the tile landed on. An empty large tile offers the three kinds of special
/// structure (alliance, horde, neutral); any other tile offers its next level.
/// </summary>
public class PreachingPanelBuildBigStructurePopUp : UIBasePopUpPanel
{
    public UILabel contentLabel;
    public GameObject chooseKindRoot;
    public GameObject upgradeRoot;

    /// <summary>
    /// Set on each ApplyInfo and read by Build, so the buttons always act on the tile last shown.
    /// </summary>
    private int indexCache;

    private void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void ApplyInfo(int inputIndex)
    {
        PopUp();
        indexCache = inputIndex;
        // inputIndex must be a valid index into blockList, or this read throws.
        C_BeliefBlockInfo blockInfo = GameData.Instance.playerInfo.beliefInfo.blockList[inputIndex];
        // Only an empty large tile lets the kind be chosen; anything else is built up a level.
        bool chooseKind = blockInfo.isBigBlock && blockInfo.specialStructureId == 0;
        chooseKindRoot.SetActive(chooseKind);
        upgradeRoot.SetActive(!chooseKind);
        if (chooseKind)
        {
            contentLabel.text = LSCManager.GetLS(LSInfo.传教大型空地描述);
        }
        else if (blockInfo.isBigBlock)
        {
            PreachingConfigManager.BeliefSpecialConstructionConfig config = PreachingConfigManager.GetBeliefSpecialConstructionConfig(blockInfo.specialStructureId);
            PreachingConfigManager.BeliefSpecialConstructionConfig nextConfig = PreachingConfigManager.GetNextBeliefSpecialConstructionConfig(blockInfo.specialStructureId);
            string text = LSCManager.GetLS(LSInfo.当前等级) + config.constructionName + "\n" + config.constructionDescription;
            // The next level is shown only while it stays within the same kind, because a
            // different type means the next ID starts another structure.
            if (config.constructionType == nextConfig.constructionType)
            {
                text = text + "\n\n" + LSCManager.GetLS(LSInfo.下一等级) + nextConfig.constructionName + "\n" + nextConfig.constructionDescription;
            }
            contentLabel.text = text;
        }
        else if (blockInfo.structureId == 0)
        {
            contentLabel.text = LSCManager.GetLS(LSInfo.传教空地描述);
        }
        else
        {
            PreachingConfigManager.BeliefConstructionConfig config = PreachingConfigManager.GetBeliefConstructionConfig(blockInfo.structureId);
            PreachingConfigManager.BeliefConstructionConfig nextConfig = PreachingConfigManager.GetBeliefConstructionConfig(blockInfo.structureId + 1);
            string text = LSCManager.GetLS(LSInfo.当前等级) + config.structureName + "\n" + config.structureDescription;
            // The next row is the current ID + 1 when it exists. If it is missing, its ID is -1.
            // Example: with structure 3 and row 4 present, 4 >= 3 shows the next level, and with
            // row 4 missing, -1 >= 3 hides it.
            if (nextConfig.ID >= config.ID)
            {
                text = text + "\n\n" + LSCManager.GetLS(LSInfo.下一等级) + nextConfig.structureName + "\n" + nextConfig.structureDescription;
            }
            contentLabel.text = text;
        }
    }

    public void OnAllianceBtnClicked()
    {
        // Codes 1, 2 and 3 stand for alliance, horde and neutral and match the three kind buttons.
        // Build sends them unchanged.
        Build(1);
    }

    public void OnHordeBtnClicked()
    {
        Build(2);
    }

    public void OnNeutralBtnClicked()
    {
        Build(3);
    }

    /// <summary>
    /// Kind 0 upgrades the structure already standing there.
    /// </summary>
    public void OnUpgradeBtnClicked()
    {
        Build(0);
    }

    void Build(int specialStructureType)
    {
        // The wait panel opens before the send. This pop-up neither closes nor handles the reply.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefBuild(indexCache, specialStructureType);
    }

    public void OnCloseBtnClickd()
    {
        PlayCloseAnimation();
    }

    /// <summary>
    /// Deactivation waits for the close animation to end, because the base class calls this when it
    /// does.
    /// </summary>
    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
    }
}
