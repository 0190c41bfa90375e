/*
 * Zoomed view of one retinue. It shows battle power with all bonuses, the rank-prefixed name,
 * stars from its raise level, type icon, texture and a border chosen by its starting raise. ZoomIn
 * activates the object and plays the zoom-in animation. ZoomOut only plays the zoom-out animation,
 * and the object is deactivated in OnZoomOutAnimationFinished.
 */
using UnityEngine;

public class RetinueZoomInPanel : MonoBehaviour
{
	public UILabel battlePowerLabel;
	public EntourageStarRoot theStarRoot;
	public UILabel entourageNameLabel;
	public UISprite retinueTypeIcon;
	public UITexture retinueTexture;
	public UISprite retinueBorder;

    public void ApplyInfo(C_Retinue targetRetinue)
    {
        BonusBattleInfo b = GameData.Instance.playerInfo.CalculateSingleRetinueBattleInfoWithAllBonus(targetRetinue);
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(b.battlePower);
        RetinueConfigManger.RetinueConfig rc = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        RetinueConfigManger.RetinueRankConfig rankRC = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);
        entourageNameLabel.text = HelperTools.AssembleRetinueName(rankRC.rankID, rc.prefix + rc.name);
        theStarRoot.SetStarNum(targetRetinue.raise);
        // The sprite name is the type value's ToString text.
        retinueTypeIcon.spriteName = rc.smallHeroType.ToString();
        RetinueConfigManger.RetinueConfig rConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        HelperTools.SetRetinueTextures(rConfig.relatedPrefabName,retinueTexture);
        // The border sprite is named by the config's starting raise number, so a startRaise of 3
        // selects sprite "3"; the stars above use the retinue's current raise instead.
        retinueBorder.spriteName = rConfig.startRaise.ToString();
    }

    public void ZoomIn()
    {
        this.gameObject.SetActive(true);
        this.gameObject.GetComponent<Animation>().Play("RetinueDetailZoomInAnim");
    }

    public void ZoomOut()
    {
        this.gameObject.GetComponent<Animation>().Play("RetinueDetailZoomOutAnim");
    }

    /// <summary>
    /// Deactivation is separate from ZoomOut so the zoom-out animation can finish playing first.
    /// </summary>
    public void OnZoomOutAnimationFinished()
    {
        this.gameObject.SetActive(false);
    }
}
