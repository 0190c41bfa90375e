/*
 * Counts boss rage over battle time. Every 30 seconds of accumulated update time adds one level
 * and fires the trigger skills of timing type 11. The level then scales damage on boss stages.
 * Init must run before each battle to zero both the level and the timer.
 */
using UnityEngine;

public class BattleManagerBossRageManager
{
	private int bossRageLevel;

	private float accumulatedTime;

	private float bossRageLevelUpThreshold = 30f;

	public void Init()
	{
		bossRageLevel = 0;
		accumulatedTime = 0f;
	}

	public void Update(float inputDeltaTime)
	{
		accumulatedTime += inputDeltaTime;
		// Subtracting the threshold instead of zeroing keeps the overshoot, so 30.5s leaves 0.5s
		// toward the next level; at most one level is gained per call.
		if (accumulatedTime >= bossRageLevelUpThreshold)
		{
			accumulatedTime -= bossRageLevelUpThreshold;
			bossRageLevel++;
			BattleManagerTriggerSkillManager.Instance.ExternalTriggerSkillOfType(11);
		}
	}

	public string GetRageInfoString()
	{
		string rageInfo = string.Empty;
		if (bossRageLevel > 0)
		{
			rageInfo = rageInfo + LSCManager.GetLS(LSInfo.狂暴) + "x" + bossRageLevel.ToString() + "\n";
		}
		rageInfo = rageInfo + LSCManager.GetLS(LSInfo.下次狂暴) + "\n";
		return rageInfo + (bossRageLevelUpThreshold - accumulatedTime).ToString("F3") + "s";
	}

	public float GetRageMultiplierForDamage()
	{
		// Returns level + 1 on both boss stage types, e.g. level 2 gives a 3x damage multiplier;
		// every other stage gets 1.
		if (BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.BossStage || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.DModeBossStage)
		{
			return bossRageLevel + 1;
		}
		return 1f;
	}
}
