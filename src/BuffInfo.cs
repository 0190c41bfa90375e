/*
 * Describes one active buff: an ID, a display name, an absolute expiry time in local milliseconds,
 * and either a flat value or a BonusBattleInfo of per-stat modifiers. The constructors turn a
 * duration in seconds into that expiry time. CopyFrom makes an independent copy, and GetBuffValue
 * reduces the buff to a single number.
 */
using UnityEngine;

public class BuffInfo
{
	public int buffID;
	public string buffName;
	/// <summary>
	/// Absolute end time on the GameTimeManager.Local_MS clock, not a remaining duration.
	/// </summary>
	public long buffTillTime;
	public double buffValue;
	public bool lastTillBattle;
	public bool isTrigger;
	public int triggerID;
	public int retinueID;

	public BonusBattleInfo bonusBattleInfo = new BonusBattleInfo();

	/// <summary>
	/// Duration is in seconds: 2.5 at Local_MS 10000 gives buffTillTime 12500. This overload never
	/// sets lastTillBattle, and buffValue stays 0.
	/// </summary>
	public BuffInfo(int inputBuffID, float inputDuration)
	{
		buffID = inputBuffID;
		buffName = buffID.ToString();
		buffTillTime = GameTimeManager.instance.Local_MS + ((long)(inputDuration * 1000));
	}

	public BuffInfo(int inputBuffID, string inputBuffName, float inputDuration, double inputBuffValue)
	{
		buffID = inputBuffID;
		buffName = inputBuffName;

		// A zero or negative duration marks the buff as lasting until the battle ends, but
		// buffTillTime is still computed and is already at or before now.
		if (inputDuration <= 0)
		{
			lastTillBattle = true;
		}

		buffTillTime = GameTimeManager.instance.Local_MS + ((long)(inputDuration * 1000)); ;
		buffValue = inputBuffValue;
	}

	public BuffInfo(int inputBuffID, string inputBuffName, float inputDuration, BonusBattleInfo inputBonusBattleInfo)
	{
		buffID = inputBuffID;
		buffName = inputBuffName;

		// Unlike the previous constructor, a non-positive duration here leaves buffTillTime at 0.
		if (inputDuration <= 0)
		{
			lastTillBattle = true;
		}
		else
		{
			lastTillBattle = false;
			buffTillTime = GameTimeManager.instance.Local_MS + ((long)(inputDuration * 1000)); ;
		}

		bonusBattleInfo = inputBonusBattleInfo;
	}

	public BuffInfo()
	{
	}

	public void CopyFrom(BuffInfo targetBuffInfo)
	{
		buffID = targetBuffInfo.buffID;
		buffName = targetBuffInfo.buffName;
		buffTillTime = targetBuffInfo.buffTillTime;
		// A fresh BonusBattleInfo is created before copying, so this buff never holds the same
		// instance as the source.
		bonusBattleInfo = new BonusBattleInfo();
		bonusBattleInfo.CopyFrom(targetBuffInfo.bonusBattleInfo);
		buffValue = targetBuffInfo.buffValue;
		lastTillBattle = targetBuffInfo.lastTillBattle;
		isTrigger = targetBuffInfo.isTrigger;
		triggerID = targetBuffInfo.triggerID;
		retinueID = targetBuffInfo.retinueID;
	}

	public float GetBuffValue()
	{
		// A positive flat value wins; zero or negative falls through to the bonus fields.
		if (buffValue > 0)
		{
			return (float)buffValue;
		}

		// Otherwise it returns the magnitude of the first nonzero bonus in this fixed order. With
		// no flat value, HPPercentageUp 0 and damagePercentageUp -0.2, the result is 0.2. It
		// returns 0 when every field is zero.
		if (Mathf.Abs(bonusBattleInfo.HPPercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.HPPercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.damagePercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.damagePercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.damageReducePercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.damageReducePercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.criticalRatePercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.criticalRatePercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.criticalDamagePercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.criticalDamagePercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.parryRatePercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.parryRatePercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.parryDamagePercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.parryDamagePercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.dpsPercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.dpsPercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.hppsPercentageUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.hppsPercentageUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.goldDropRateUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.goldDropRateUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.expDropRateUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.expDropRateUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.MFUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.MFUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.exploreUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.exploreUp);
		}
		else if (Mathf.Abs(bonusBattleInfo.talentUp) > 0)
		{
			return Mathf.Abs(bonusBattleInfo.talentUp);
		}

		return 0;
	}
}
