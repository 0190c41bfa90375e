/*
 * Renders one godhood entry: the name and icon from the deity config, a background sprite chosen
 * by quality, and an effect text with one line per positive stat. The two-argument ApplyInfo also
 * compares each stat with a former godhood and colors its line green, white or red. Both overloads
 * cache the shown godhood, which GetRecentShowingGodHoodInfo returns.
 */
using UnityEngine;
using Framework;

public class RetinueDetailSingleDeityProp : MonoBehaviour
{
    public UISprite deityBack;

    public UISprite deityIcon;

    public UILabel deityNameLabel;
    public UILabel deityEffectLabel;

    private C_GodHoodInfo godHoodInfoCache;

    public void ApplyInfo(C_GodHoodInfo inputGodHoodInfo)
    {
        this.godHoodInfoCache = inputGodHoodInfo;

        DeityConfigManager.DeityConfig deityConfig = DeityConfigManager.GetDeityConfig(inputGodHoodInfo.ID);

        this.deityNameLabel.text = deityConfig.deityName;

        // Only stats above zero get a line, and the HP and ATK lines end in a newline. For
        // example, HP 100, ATK 0 and recover 5 give two lines, HP then recover. With recover at 0,
        // a trailing newline is left.
        string strGodHood = string.Empty;
        if(inputGodHoodInfo.HP > 0)
        {
            strGodHood += LSCManager.GetLS(LSInfo.生命) + "+" + inputGodHoodInfo.HP + "\n";
        }
        if (inputGodHoodInfo.ATK > 0)
        {
            strGodHood += LSCManager.GetLS(LSInfo.攻击) + "+" + inputGodHoodInfo.ATK + "\n";
        }
        if (inputGodHoodInfo.recover > 0)
        {
            strGodHood += LSCManager.GetLS(LSInfo.恢复) + "+" + inputGodHoodInfo.recover;
        }
        this.deityEffectLabel.text = strGodHood;

        this.deityIcon.spriteName = deityConfig.deityIcon;
        this.deityBack.spriteName = "DeityBack_" + inputGodHoodInfo.quality;
        // The sprite is resized to its native size, since the background sprite changes with
        // quality.
        this.deityBack.MakePixelPerfect();
    }

    public void ApplyInfo(C_GodHoodInfo inputGodHoodInfo, C_GodHoodInfo inputFormerGodHoodInfo)
    {
        this.godHoodInfoCache = inputGodHoodInfo;

        DeityConfigManager.DeityConfig deityConfig = DeityConfigManager.GetDeityConfig(inputGodHoodInfo.ID);

        this.deityNameLabel.text = deityConfig.deityName;

        // Prefixes are computed for all three stats, but each is used only if its stat line is
        // written.
        string prefixHP = GetColorPrefix(inputGodHoodInfo.HP, inputFormerGodHoodInfo.HP);
        string prefixATK = GetColorPrefix(inputGodHoodInfo.ATK, inputFormerGodHoodInfo.ATK);
        string prefixRecover = GetColorPrefix(inputGodHoodInfo.recover, inputFormerGodHoodInfo.recover);

        string strGodHood = string.Empty;
        if (inputGodHoodInfo.HP > 0)
        {
            strGodHood += prefixHP + LSCManager.GetLS(LSInfo.生命) + "+" + inputGodHoodInfo.HP + "\n";
        }
        if (inputGodHoodInfo.ATK > 0)
        {
            strGodHood += prefixATK + LSCManager.GetLS(LSInfo.攻击) + "+" + inputGodHoodInfo.ATK + "\n";
        }
        if (inputGodHoodInfo.recover > 0)
        {
            strGodHood += prefixRecover + LSCManager.GetLS(LSInfo.恢复) + "+" + inputGodHoodInfo.recover;
        }
        
        this.deityEffectLabel.text = strGodHood;
        // This overload resets the label color to white; the single-argument overload leaves the
        // color unchanged.
        this.deityEffectLabel.color = Color.white;

        this.deityIcon.spriteName = deityConfig.deityIcon;
        this.deityBack.spriteName = "DeityBack_" + inputGodHoodInfo.quality;
        this.deityBack.MakePixelPerfect();
    }

    /// <summary>
    /// A higher value returns the green tag, an equal value the white tag and a lower value the red
    /// tag. For example, new 120 against former 100 gives green.
    /// </summary>
    private string GetColorPrefix(int newValue, int formerValue)
    {
        if (newValue > formerValue)
        {
            return "[00FF00]";
        }
        else if (newValue == formerValue)
        {
            return "[FFFFFF]";
        }
        else
        {
            return "[FF0000]";
        }
    }
    /// <summary>
    /// Returns the godhood from the last ApplyInfo call of either overload, or null if neither has
    /// run.
    /// </summary>
    public C_GodHoodInfo GetRecentShowingGodHoodInfo()
    {
        return this.godHoodInfoCache;
    }
}
