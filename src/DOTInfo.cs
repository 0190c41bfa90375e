/*
 * Ticks one damage-over-time effect and asks BattleManager to apply its skill whenever the
 * accumulated time reaches the interval.
 */
using UnityEngine;

public class DOTInfo
{
	public int skillID;
	public float damageIntervalInMilliSecond;
	private float accumulatedTime;

	public DOTInfo()
	{

	}

	public void Update(float deltaTime)
	{
		accumulatedTime += deltaTime;

		// Fires at most once per call and keeps the remainder: interval 0.5 with deltas 0.3 and
		// 0.3 fires once and keeps 0.1.
		if (accumulatedTime >= damageIntervalInMilliSecond)
		{
			accumulatedTime -= damageIntervalInMilliSecond;
			Trigger();
		}
	}

	private void Trigger()
	{
		BattleManager.Instance.DOTTriggerEnemySkill(skillID);
	}
}
