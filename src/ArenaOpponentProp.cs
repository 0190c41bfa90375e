/*
 * Fills one opponent slot from C_OpponentInfo and forwards a click to the arena panel.
 */
using UnityEngine;

/// <summary>
/// One arena opponent: rank, name, level, reborns and battle power. A click opens the challenge.
/// </summary>
public class ArenaOpponentProp : MonoBehaviour
{
    public UISprite portraitSprite;
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel rebornTimesLabel;
    public UILabel battlePowerLabel;

    /// <summary>
    /// Kept so OnClick passes the same opponent on. After the slot is hidden it is null and clicks
    /// are ignored.
    /// </summary>
    C_OpponentInfo opponentCache;

    /// <summary>
    /// Null hides the slot.
    /// </summary>
    public void ApplyInfo(C_OpponentInfo inputOpponent)
    {
        opponentCache = inputOpponent;
        gameObject.SetActive(inputOpponent != null);
        if (inputOpponent == null)
        {
            return;
        }
        // The portrait is chosen by the isMale flag.
        portraitSprite.spriteName = inputOpponent.isMale ? "MalePortrait" : "FemalePortrait";
        rankLabel.text = inputOpponent.rank.ToString();
        nameLabel.text = inputOpponent.name;
        levelLabel.text = inputOpponent.level.ToString();
        rebornTimesLabel.text = inputOpponent.rebornTimes.ToString();
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(inputOpponent.battlePower);
    }

    public void OnClick()
    {
        if (opponentCache != null)
        {
            UIMain.Instance.theArenaPanel.OnOpponentClicked(opponentCache);
        }
    }
}
