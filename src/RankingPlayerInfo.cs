using UnityEngine;

/// <summary>
/// One row of a ranking list: place, portrait, name, level, reborn count and score.
/// </summary>
public class RankingPlayerInfo : MonoBehaviour
{
    public UILabel rankLabel;
    public UISprite portraitSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel rebornTimesLabel;
    public UILabel scoreLabel;
    public UILabel battlePowerLabel;
    /// <summary>
    /// Marks the row that is the player's own.
    /// </summary>
    public GameObject selfMark;

    public void ApplyInfo(C_RankListResponseDetail detail)
    {
        rankLabel.text = detail.rank.ToString();
        portraitSprite.spriteName = detail.isMale ? "MalePortrait" : "FemalePortrait";
        nameLabel.text = detail.playerName;
        levelLabel.text = detail.playerLevel.ToString();
        rebornTimesLabel.text = detail.reborns.ToString();
        scoreLabel.text = HelperTools.TranslateDoubleToGString(detail.damage);
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(detail.battlePower);
        selfMark.SetActive(detail.playerID == GameData.Instance.playerInfo.ID);
    }
}
