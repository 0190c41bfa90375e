/*
 * Holds the triggers active in the current battle and fires them. Entries come from two sources:
 * AddTrigger adds them from parallel ID lists, and AddTriggerFromBuffManager rebuilds the
 * buff-sourced ones. ExternalTriggerSkillOfType fires every entry whose timing matches, each
 * guarded by its own cooldown and per-battle limit. ExternalUpdate counts cooldowns down each
 * frame, and ResetTriggerTimes restores cooldowns and counts for a new battle. One shared instance
 * is reached through Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleManagerTriggerSkillManager
{
	/// <summary>
	/// Holds one trigger's config values plus its running state: remaining cooldown in milliseconds
	/// and times fired this battle.
	/// </summary>
	public class TriggerSkillInfo
	{
		public int relatedRetinueID;

		public int TriggerID;

		public int triggerTiming;

		public int triggerActiveSkillID;

		public int timeNeededToCoolDownInMilliSecond;

		public int triggerCoolDownInMilliSecond;

		public int alreadyTriggerTimesInThisBattle;

		public int maxTriggerTimesEveryBattle;

		public bool isFromBuff;

		public TriggerSkillInfo(int inputRelatedRetinueID, int inputTriggerID)
		{
			TriggerConfigManager.TriggerConfig triggerConfig = TriggerConfigManager.GetTriggerConfig(inputTriggerID);
			relatedRetinueID = inputRelatedRetinueID;
			TriggerID = inputTriggerID;
			triggerTiming = triggerConfig.triggerTiming;
			triggerActiveSkillID = triggerConfig.triggerActiveSkillID;
			// Starts ready, with no cooldown and zero uses.
			timeNeededToCoolDownInMilliSecond = 0;
			triggerCoolDownInMilliSecond = triggerConfig.triggerCoolDownInMilliSecond;
			alreadyTriggerTimesInThisBattle = 0;
			maxTriggerTimesEveryBattle = triggerConfig.maxTriggerTimesEveryBattle;
		}

		public void Trigger()
		{
			// Fires only when cooled down and under the per-battle limit. A limit of -1 means no
			// limit; with a limit of 2, the third call does nothing.
			if (timeNeededToCoolDownInMilliSecond <= 0 && (alreadyTriggerTimesInThisBattle < maxTriggerTimesEveryBattle || maxTriggerTimesEveryBattle == -1))
			{
				// Cooldown and count are updated before the skill fires, so any re-entry into
				// Trigger during that call sees the entry as already used.
				timeNeededToCoolDownInMilliSecond = triggerCoolDownInMilliSecond;
				alreadyTriggerTimesInThisBattle++;
				BattleManager.Instance.TriggerSkill(relatedRetinueID, triggerActiveSkillID, false, true);
				List<TriggerSkillInfo> triggeredList = new List<TriggerSkillInfo>();
				triggeredList.Add(this);
				AttributeChangeManager.PopUpTriggerInfo(triggeredList);
			}
		}

		public override string ToString()
		{
			return "triggerID = " + TriggerID.ToString() + " triggerTiming = " + triggerTiming.ToString() + " triggerActiveSkillID = " + triggerActiveSkillID.ToString() + " timeNeededToCoolDownInMilliSecond = " + timeNeededToCoolDownInMilliSecond.ToString() + " triggerCoolDownInMilliSecond = " + triggerCoolDownInMilliSecond.ToString() + " alreadyTriggerTimesInThisBattle = " + alreadyTriggerTimesInThisBattle.ToString() + " maxTriggerTimesEveryBattle = " + maxTriggerTimesEveryBattle.ToString();
		}
	}

	public List<TriggerSkillInfo> activatedTriggerSkillInfoList = new List<TriggerSkillInfo>();

	private static BattleManagerTriggerSkillManager _instance = new BattleManagerTriggerSkillManager();

	public static BattleManagerTriggerSkillManager Instance
	{
		get
		{
			return _instance;
		}
	}

	public void ExternalTriggerSkillOfType(int inputType)
	{
		for (int i = 0; i < activatedTriggerSkillInfoList.Count; i++)
		{
			if (activatedTriggerSkillInfoList[i].triggerTiming == inputType)
			{
				activatedTriggerSkillInfoList[i].Trigger();
			}
		}
	}

	public void ExternalUpdate(float inputDeltaTime)
	{
		for (int i = 0; i < activatedTriggerSkillInfoList.Count; i++)
		{
			if (activatedTriggerSkillInfoList[i].timeNeededToCoolDownInMilliSecond > 0)
			{
				// Seconds are converted and truncated to whole milliseconds, e.g. 0.0167s removes
				// 16ms. The result is then clamped so the countdown stops at 0.
				activatedTriggerSkillInfoList[i].timeNeededToCoolDownInMilliSecond -= (int)(inputDeltaTime * 1000f);
				activatedTriggerSkillInfoList[i].timeNeededToCoolDownInMilliSecond = Mathf.Max(activatedTriggerSkillInfoList[i].timeNeededToCoolDownInMilliSecond, 0);
			}
		}
	}

	public void ResetTriggerTimes()
	{
		for (int i = 0; i < activatedTriggerSkillInfoList.Count; i++)
		{
			activatedTriggerSkillInfoList[i].timeNeededToCoolDownInMilliSecond = 0;
			activatedTriggerSkillInfoList[i].alreadyTriggerTimesInThisBattle = 0;
		}
	}

	public void Clear()
	{
		activatedTriggerSkillInfoList.Clear();
	}

	public void AddTrigger(List<int> inputTriggerRelatedRetinueIDList, List<int> inputTriggerIDList)
	{
		// The two lists are parallel: entry i pairs retinue ID i with trigger ID i, so the retinue
		// list must be at least as long as the trigger list.
		for (int i = 0; i < inputTriggerIDList.Count; i++)
		{
			TriggerSkillInfo triggerSkillInfo = new TriggerSkillInfo(inputTriggerRelatedRetinueIDList[i], inputTriggerIDList[i]);
			activatedTriggerSkillInfoList.Add(triggerSkillInfo);
		}
	}

	public void AddTriggerFromBuffManager(List<BuffInfo> inputBuffInfoList)
	{
		// Rebuilds rather than merges: buff triggers are removed first, so each call resets their
		// cooldowns and counts.
		ClearAllTriggerFromBuff();
		for (int i = 0; i < inputBuffInfoList.Count; i++)
		{
			if (!inputBuffInfoList[i].isTrigger)
			{
				continue;
			}
			bool alreadyExists = false;
			// Skips a trigger ID that is already present, whether it came from AddTrigger or from
			// an earlier buff in this list.
			for (int j = 0; j < activatedTriggerSkillInfoList.Count; j++)
			{
				if (activatedTriggerSkillInfoList[j].TriggerID == inputBuffInfoList[i].triggerID)
				{
					alreadyExists = true;
				}
			}
			if (!alreadyExists)
			{
				TriggerSkillInfo triggerSkillInfo = new TriggerSkillInfo(inputBuffInfoList[i].retinueID, inputBuffInfoList[i].triggerID);
				triggerSkillInfo.isFromBuff = true;
				activatedTriggerSkillInfoList.Add(triggerSkillInfo);
			}
		}
	}

	private void ClearAllTriggerFromBuff()
	{
		// Matches are collected first and removed afterwards, so the list is not changed while it
		// is being indexed.
		List<TriggerSkillInfo> toRemoveList = new List<TriggerSkillInfo>();
		for (int i = 0; i < activatedTriggerSkillInfoList.Count; i++)
		{
			if (activatedTriggerSkillInfoList[i].isFromBuff)
			{
				toRemoveList.Add(activatedTriggerSkillInfoList[i]);
			}
		}
		for (int j = 0; j < toRemoveList.Count; j++)
		{
			activatedTriggerSkillInfoList.Remove(toRemoveList[j]);
		}
	}

	public string GetTriggerStateString()
	{
		string stateText = string.Empty;
		for (int i = 0; i < activatedTriggerSkillInfoList.Count; i++)
		{
			stateText += activatedTriggerSkillInfoList[i].ToString();
		}
		return stateText;
	}
}
