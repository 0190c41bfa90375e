using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the skill trigger table. Init must run once before any lookup.
/// </summary>
public class TriggerConfigManager : ProtoBase
{
	public static Dictionary<int, TriggerConfig> triggerConfigDic = new Dictionary<int, TriggerConfig>();

	public class TriggerConfig
	{
		public int ID;
		public int triggerTiming;
		public int triggerActiveSkillID;
		public int triggerCoolDownInMilliSecond;
		/// <summary>
		/// -1 for no cap.
		/// </summary>
		public int maxTriggerTimesEveryBattle;

		public TriggerConfig(m.TriggerConfig s)
		{
			ID = s.ID;
			triggerTiming = s.TriggerTiming;
			triggerActiveSkillID = s.TriggerActiveSkillID;
			triggerCoolDownInMilliSecond = s.TriggerCoolDownInMilliSecond;
			maxTriggerTimesEveryBattle = s.MaxTriggerTimesEveryBattle;
		}

		/// <summary>
		/// The miss value: ID -1, a trigger that never fires.
		/// </summary>
		public TriggerConfig()
		{
			ID = -1;
			triggerTiming = -1;
			triggerActiveSkillID = -1;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<m.TriggerConfig>("TriggerConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same ID.
	/// </summary>
	public static void ReceiveNewData(m.TriggerConfig[] triggerConfigs)
	{
		if (triggerConfigs == null)
		{
			return;
		}

		for (int i = 0; i < triggerConfigs.Length; i++)
		{
			TriggerConfig tmpConfig = new TriggerConfig(triggerConfigs[i]);
			triggerConfigDic[tmpConfig.ID] = tmpConfig;
		}
	}

	public static TriggerConfig GetTriggerConfig(int ID)
	{
		TriggerConfig tmpConfig;
		if (triggerConfigDic.TryGetValue(ID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetTriggerConfig failed ID = " + ID);
		return new TriggerConfig();
	}
}
