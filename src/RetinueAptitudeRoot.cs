/*
 * Shows a colored aptitude grade for a retinue or a piece of equipment. Each ApplyInfo overload
 * adds a set of config values and bonuses into one total and passes it to the float overload. The
 * float overload looks up the grade text and colors for that total and decides whether the label
 * animates. It also makes the root visible, and Hide turns it off again.
 */
using UnityEngine;


public class RetinueAptitudeRoot : MonoBehaviour {

    public GameObject aptitudeInfo;
    public UILabel aptitudeLabel;
    public TweenColor tweenColor;

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// The total is the three config multipliers plus the HP, ATK and recover sums of the retinue's
	/// activated godhoods. For example, multipliers 3, 4 and 2 with godhood sums 1, 0 and 2 give
	/// 12.
	/// </summary>
	public void ApplyInfo(C_Retinue targetRetinue,RetinueConfigManger.RetinueConfig inputConfig)
	{ 
		float finalPt = 0;
		finalPt += inputConfig.hpMultiplier;
		finalPt += inputConfig.dpsMultiplier;
		finalPt += inputConfig.hpsMultiplier;
			
		C_GodHoodInfo sumInfo = targetRetinue.godHoodsInfo.GetActivatedGodHoodInfoSum();
		finalPt += sumInfo.HP;
		finalPt += sumInfo.ATK;
		finalPt += sumInfo.recover;
        ApplyInfo(finalPt,inputConfig.aptitude);
	}

    /// <summary>
    /// Gives the same sum as the retinue overload but without godhood bonuses, for when only the
    /// config is at hand.
    /// </summary>
    public void ApplyInfo(RetinueConfigManger.RetinueConfig inputConfig)
    {
        float finalPt = 0;
        finalPt += inputConfig.dpsMultiplier;
        finalPt += inputConfig.hpsMultiplier;
        finalPt += inputConfig.hpMultiplier;
        ApplyInfo(finalPt, inputConfig.aptitude);
    }

	/// <summary>
	/// Sums the weapon's seven alchemy attributes as an int first, then adds the seven matching
	/// config stats, so alchemy bonuses raise the grade on top of the base stats.
	/// </summary>
	public void ApplyInfo(C_Weapon targetWeapon,EquipmentConfigManger.EquipmentConfig inputConfig)
	{
		int alchemyPt = 0;
		alchemyPt += targetWeapon.alchemyAttribute.HP;
		alchemyPt += targetWeapon.alchemyAttribute.damageATK;
		alchemyPt += targetWeapon.alchemyAttribute.damageReduction;
		alchemyPt += targetWeapon.alchemyAttribute.criticalRate;
		alchemyPt += targetWeapon.alchemyAttribute.criticalDamage;
		alchemyPt += targetWeapon.alchemyAttribute.parryRate;
		alchemyPt += targetWeapon.alchemyAttribute.parryDamage;

		float finalPt = 0;
		finalPt += alchemyPt;
		finalPt += inputConfig.HP;
		finalPt += inputConfig.damage;
		finalPt += inputConfig.damageReduction;
		finalPt += inputConfig.criticalRate;
		finalPt += inputConfig.criticalDamage;
		finalPt += inputConfig.parryRate;
		finalPt += inputConfig.parryDamage;
        ApplyInfo(finalPt, inputConfig.aptitude);
	}

    /// <summary>
    /// Gives the same config sum as the weapon overload but without alchemy bonuses.
    /// </summary>
    public void ApplyInfo(EquipmentConfigManger.EquipmentConfig inputConfig)
    {
        float finalPt = 0;
        finalPt += inputConfig.HP;
        finalPt += inputConfig.damage;
        finalPt += inputConfig.damageReduction;
        finalPt += inputConfig.criticalRate;
        finalPt += inputConfig.criticalDamage;
        finalPt += inputConfig.parryRate;
        finalPt += inputConfig.parryDamage;
        ApplyInfo(finalPt, inputConfig.aptitude);
    }

    

    public void ApplyInfo(float inputTotalAptitudePt, string inputApptitudeString)
    {

        gameObject.SetActive(true);
        
        bool animationNeeded = HelperTools.TargetAptitudeValueNeedsAnimation(inputTotalAptitudePt);



        // The cast truncates toward zero, so a total of 12.9 looks up the grade config for 12.
        AptitudeStringConfigManager.AptitudeStringConfig asConfig = AptitudeStringConfigManager.GetAptitudeStringConfig((int)inputTotalAptitudePt);

        aptitudeLabel.text = asConfig.aptitudeString;

        // When animated, the tween runs between the grade's start and end colors. Otherwise the
        // tween is stopped and the label is reset to white, so no color left by an earlier call
        // remains.
        if (animationNeeded)
        {
            tweenColor.enabled = true;
            tweenColor.from = asConfig.startColor;
            tweenColor.to = asConfig.endColor;
        }
        else
        {
            tweenColor.enabled = false;
            aptitudeLabel.color = Color.white;
        }
    }
}
