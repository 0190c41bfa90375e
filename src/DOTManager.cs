/*
 * Singleton list of active damage-over-time effects, all advanced together by ExternalUpdate with
 * the frame's deltaTime.
 */
using UnityEngine;
using System.Collections.Generic;

public class DOTManager
{
	List<DOTInfo> activatedBuffList = new List<DOTInfo>();

	public DOTManager()
	{

	}

	private static DOTManager _instance = new DOTManager();
	public static DOTManager Instance
	{
		get
		{
			return _instance;
		}
	}

	public void ExternalUpdate(float deltaTime)
	{
		for (int i = 0; i < activatedBuffList.Count; i++)
		{
			activatedBuffList[i].Update(deltaTime);
		}
	}

	public void AddDOT(int skillID)
	{
		MosASkillConfigManager.MonsterActiveSkillConfig activeSkillConfig = MosASkillConfigManager.GetMonsterActiveSkill(skillID);
		DOTInfo newDotInfo = new DOTInfo();
		newDotInfo.skillID = activeSkillConfig.ID;
		// The config interval is in milliseconds; dividing by 1000 stores seconds to match
		// deltaTime, so 1500 becomes 1.5.
		newDotInfo.damageIntervalInMilliSecond = (float)(activeSkillConfig.damageIntervalInMilliSecond / 1000.0f);
		activatedBuffList.Add(newDotInfo);
	}

	public void RemoveDOT(int skillID)
	{
		int pickedBuffIndex = -1;

		// AddDOT allows duplicates, and this loop keeps overwriting the index, so only the last
		// matching entry is removed.
		for (int i = 0; i < activatedBuffList.Count; i++)
		{
			if (activatedBuffList[i].skillID == skillID)
			{
				pickedBuffIndex = i;
			}
		}

		if (pickedBuffIndex >= 0)
		{
			activatedBuffList.RemoveAt(pickedBuffIndex);
		}
	}

	public void Clear()
	{
		activatedBuffList.Clear();
	}
}
