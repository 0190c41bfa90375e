/*
 * Draws one tile of the preaching board from a block info, or hides the view when given null. The
 * structure level comes from the special structure ID on large tiles and from the ordinary
 * structure ID otherwise. That level picks both the config used for the label and the sprite name.
 * While the tile is pressed, the shared detail view shows the tile, and it is hidden on release.
 */
using UnityEngine;

/// <summary>
/// One tile of the preaching board. It shows the tile's kind and the level of the structure on it;
/// holding it shows the tile's description.
/// </summary>
public class PreachingSingleArea : MonoBehaviour
{
    public UISprite tileSprite;
    public UISprite structureSprite;
    public UILabel structureLevelLabel;
    public GameObject levelUpEffect;
    public GameObject levelDownEffect;
    public PreachingPanelBlockDetail theBlockDetail;

    C_BeliefBlockInfo blockInfoCache;

    /// <summary>
    /// Null hides the tile; the board may have more tile views than the map has tiles.
    /// </summary>
    public void ApplyInfo(C_BeliefBlockInfo inputBlockInfo)
    {
        blockInfoCache = inputBlockInfo;
        // Both effects are turned off first, so a reused view does not keep an effect from a
        // previous tile.
        levelUpEffect.SetActive(false);
        levelDownEffect.SetActive(false);
        if (inputBlockInfo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The tile sprite is named from the type, so type 1 uses "PreachingTile1", and each type
        // needs a matching sprite.
        tileSprite.spriteName = "PreachingTile" + inputBlockInfo.type.ToString();
        int structureLevel = inputBlockInfo.isBigBlock ? inputBlockInfo.specialStructureId : inputBlockInfo.structureId;
        // A structure is drawn only on type 1 tiles with a level above 0. All other tiles get an
        // empty label.
        structureSprite.gameObject.SetActive(inputBlockInfo.type == 1 && structureLevel > 0);
        if (inputBlockInfo.type == 1 && structureLevel > 0)
        {
            if (inputBlockInfo.isBigBlock)
            {
                PreachingConfigManager.BeliefSpecialConstructionConfig config = PreachingConfigManager.GetBeliefSpecialConstructionConfig(structureLevel);
                structureLevelLabel.text = config.constructionName;
            }
            else
            {
                PreachingConfigManager.BeliefConstructionConfig config = PreachingConfigManager.GetBeliefConstructionConfig(structureLevel);
                structureLevelLabel.text = config.structureName;
            }
            // Example: a large tile with specialStructureId 4 uses "PreachingBigStructure4", and a
            // small tile with structureId 2 uses "PreachingStructure2".
            structureSprite.spriteName = (inputBlockInfo.isBigBlock ? "PreachingBigStructure" : "PreachingStructure") + structureLevel.ToString();
        }
        else
        {
            structureLevelLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Turning the other effect off first means at most one effect is visible at a time.
    /// </summary>
    public void PlayLevelUpEffect()
    {
        levelDownEffect.SetActive(false);
        levelUpEffect.SetActive(true);
    }

    public void PlayLevelDownEffect()
    {
        levelUpEffect.SetActive(false);
        levelDownEffect.SetActive(true);
    }

    /// <summary>
    /// Press callback, true on press and false on release. It does nothing for a tile hidden by a
    /// null ApplyInfo.
    /// </summary>
    void OnPress(bool isPressed)
    {
        if (blockInfoCache == null)
        {
            return;
        }
        if (isPressed)
        {
            theBlockDetail.ApplyInfo(blockInfoCache);
        }
        else
        {
            theBlockDetail.Hide();
        }
    }
}
