/*
 * Singleton that holds the player's active buffs. The Add methods append entries; debuffs are
 * skipped while any active buff's config grants immunity, and trigger buffs are dropped if their
 * ID is already present. Update and the Clear methods remove entries. Most changes then ask
 * BattleManager to reapply the camera FOV and refresh player battle info, and removals also send
 * the list to BattleManagerTriggerSkillManager. Query methods add up values for specific buff IDs
 * into multipliers, shield and avoid values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuffManager
{
	public List<BuffInfo> activatedBuffList = new List<BuffInfo>();

	private static BuffManager _instance = new BuffManager();
	public static BuffManager Instance
	{
		get
		{
			return _instance;
		}
	}
	
	public void Update()
	{
		// Removals are gathered first and applied afterwards, so the list is not changed while it
		// is being indexed.
		List<BuffInfo> tempBuffList = new List<BuffInfo>();
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			// Entries marked lastTillBattle never expire by time; only the Clear methods remove
			// them.
			if(activatedBuffList[i].lastTillBattle == false && GameTimeManager.instance.Local_MS > activatedBuffList[i].buffTillTime)
			{
				Debug.Log("Remove Buff");
				tempBuffList.Add(activatedBuffList[i]);
			}
		}
		
		for(int i = 0; i < tempBuffList.Count; i++)
		{
			activatedBuffList.Remove(tempBuffList[i]);
		}
		
		// Nothing is refreshed when no entry expired.
		if(tempBuffList.Count > 0)
		{
			BattleManager.Instance.ApplyCameraFOVChange();
			BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
			BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(activatedBuffList);
		}
	}
	
	public bool ImmuneToDebuff()
	{
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(activatedBuffList[i].buffID);
			if(buffConfig.immuneToDebuff == true)
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// The value is fixed at 1. The method makes no immunity check and only informs the trigger
	/// manager, not BattleManager.
	/// </summary>
	public void AddTriggerBuff(int buffID, string inputBuffName, float duration, int inputTriggerID, int inputRetinueID)
	{
		BuffInfo buffInfo = new BuffInfo(buffID, inputBuffName, duration, 1);
		buffInfo.isTrigger = true;
		buffInfo.triggerID = inputTriggerID;
		buffInfo.retinueID = inputRetinueID;
		
		for(int i = 0 ; i < activatedBuffList.Count; i++)
		{
			// The new buff is dropped if any entry, trigger or not, already has this ID.
			if(activatedBuffList[i].buffID == buffInfo.buffID)
			{
				return;
			}
		}
		
		activatedBuffList.Add(buffInfo);
		
		BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(activatedBuffList);
	}
	
	/// <summary>
	/// Repeated calls with the same ID add separate entries. Stacking limits are applied only in
	/// GetTotalBonusBattleInfo and in the display panel.
	/// </summary>
	public void AddBuff(int buffID, string inputBuffName, float duration, double inputBuffValue)
	{
		MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(buffID);
		if(buffConfig.buffDisplayType == 2 && ImmuneToDebuff() == true)
		{
			return;
		}
		
		BuffInfo buffInfo = new BuffInfo(buffID, inputBuffName, duration, inputBuffValue);
		
		activatedBuffList.Add(buffInfo);
		
		BattleManager.Instance.ApplyCameraFOVChange();
		BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
	}
	
	public void AddBuff(int inputBuffID, string inputBuffName, float inputDuration, BonusBattleInfo inputBonusBattleInfo)
	{
		MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(inputBuffID);
		if(buffConfig.buffDisplayType == 2 && ImmuneToDebuff() == true)
		{
			return;
		}
		
		BuffInfo buffInfo = new BuffInfo(inputBuffID, inputBuffName, inputDuration, inputBonusBattleInfo);
		
		activatedBuffList.Add(buffInfo);
		
		BattleManager.Instance.ApplyCameraFOVChange();
		BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
	}
	
	public void ClearAllBuffAndDebuff()
	{
		activatedBuffList.Clear();
		
		BattleManager.Instance.ApplyCameraFOVChange();
		BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
		BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(activatedBuffList);
	}
	
	public void ClearAllBuff()
	{
		List<BuffInfo> tempList = new List<BuffInfo>();
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(activatedBuffList[i].buffID);
			
			// An entry is removed if its bonus reports isBuff or if its config display type is 1.
			if(activatedBuffList[i].bonusBattleInfo.isBuff() == true)
			{
				tempList.Add(activatedBuffList[i]);
			}
			else if(buffConfig.buffDisplayType == 1)
			{
				tempList.Add(activatedBuffList[i]);
			}
		}
		
		for(int i = 0; i < tempList.Count; i++)
		{
			activatedBuffList.Remove(tempList[i]);
		}
		
		if(tempList.Count > 0)
		{
			BattleManager.Instance.ApplyCameraFOVChange();
			BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
			BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(activatedBuffList);
		}
	}
	
	public void ClearAllDebuff()
	{
		List<BuffInfo> tempList = new List<BuffInfo>();
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(activatedBuffList[i].buffID);
			
			if(activatedBuffList[i].bonusBattleInfo.isDebuff() == true)
			{
				tempList.Add(activatedBuffList[i]);
			}
			else if(activatedBuffList[i].buffID == 20004)
			{
				tempList.Add(activatedBuffList[i]);
			}
			else if(buffConfig.buffDisplayType == 2)
			{
				tempList.Add(activatedBuffList[i]);
			}
		}
		
		for(int i = 0; i < tempList.Count; i++)
		{
			activatedBuffList.Remove(tempList[i]);
		}
		
		if(tempList.Count > 0)
		{
			BattleManager.Instance.ApplyCameraFOVChange();
			BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
			BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(activatedBuffList);
		}
	}
	
	public void ClearAllLastTillBattleBuff()
	{
		List<BuffInfo> tempList = new List<BuffInfo>();
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].lastTillBattle == true)
			{
				tempList.Add(activatedBuffList[i]);
			}
		}
		
		for(int i = 0; i < tempList.Count; i++)
		{
			activatedBuffList.Remove(tempList[i]);
		}
		
		if(tempList.Count > 0)
		{
			BattleManager.Instance.ApplyCameraFOVChange();
			BattleManager.Instance.SimplyRefreshThePlayerBattleInfo();
			BattleManagerTriggerSkillManager.Instance.AddTriggerFromBuffManager(activatedBuffList);
		}
	}
	
	public int GetExtraAvoidDifficulty()
	{
		int extraAvoidDifficulty = 0;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 20008)
			{
				// Each value is truncated before it is added, so 2.7 and 1.5 give 2 + 1 = 3.
				extraAvoidDifficulty += (int)(activatedBuffList[i].buffValue);
			}
		}
		
		return extraAvoidDifficulty;
	}
	
	public double CheckBuffDealDMGMultiple()
	{
		double DMGMultiple = 1;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 22021)
			{
				// Each value point adds 0.01 to the multiplier. Values 30 and 20 give 1.5, which
				// is then capped at 1 plus the maxStackTimes of config 22021 and floored at 0.
				DMGMultiple += 0.01f * activatedBuffList[i].buffValue;
			}
		}
		
		MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(22021);
		
		DMGMultiple = System.Math.Min(1 + buffConfig.maxStackTimes, DMGMultiple);

		DMGMultiple = System.Math.Max(DMGMultiple, 0);
		
		return DMGMultiple;
	}
	
	public double CheckBuffReceiveDMGMultiple()
	{
		double DMGMultiple = 1;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 22022)
			{
				// Each value point removes 0.01. Values 40 and 70 give -0.1, which the floor turns
				// into 0.
				DMGMultiple -= 0.01 * activatedBuffList[i].buffValue;
			}
		}
		
		DMGMultiple = System.Math.Max(0, DMGMultiple);
		
		return DMGMultiple;
	}
	
	public double CheckBuffReceiveExtraDMG()
	{
		double extraDMG = 0;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 20004)
			{
				// Each value point adds 0.1 percent of playerBattleInfo.HP. HP 20000 with value 5
				// gives 100.
				extraDMG += BattleManager.Instance.playerBattleInfo.HP * 0.1 * 0.01 * activatedBuffList[i].buffValue;
			}
		}
		
		return extraDMG;
	}
	
	public double GetPlayerShieldValue()
	{
		double variable = 0;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 9001)
			{
				variable += activatedBuffList[i].buffValue;
			}
		}
		
		return variable;
	}
	
	public void ClearPlayerShield()
	{
		// Setting the till time to now lets Update remove these entries once time moves past it,
		// unless they are lastTillBattle.
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 9001)
			{
				activatedBuffList[i].buffValue = 0;
				activatedBuffList[i].buffTillTime = GameTimeManager.instance.Local_MS;
			}
		}
	}
	
	/// <summary>
	/// Shield entries absorb damage in list order, and the leftover is returned. Shields of 30 and
	/// 50 against 60 damage: the first is emptied, the second drops to 20, and 0 is returned.
	/// Against 100 damage both are emptied and 20 is returned. A shield equal to the damage is
	/// emptied and marked expired.
	/// </summary>
	public double DealDMGToPlayerShield(double inputDMG)
	{
		double DMGHasNotTaken = inputDMG;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffID == 9001)
			{
				if(activatedBuffList[i].buffValue > DMGHasNotTaken)
				{
					activatedBuffList[i].buffValue -= DMGHasNotTaken;
					
					DMGHasNotTaken = 0;
					return DMGHasNotTaken;
				}
				else
				{
					DMGHasNotTaken -= activatedBuffList[i].buffValue;
					
					activatedBuffList[i].buffValue = 0;
					activatedBuffList[i].buffTillTime = GameTimeManager.instance.Local_MS;
				}
			}
		}
		
		return DMGHasNotTaken;
	}
	
	public string GetBuffStateString()
	{
		string content = string.Empty;
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].buffTillTime - GameTimeManager.instance.Local_MS > 0)
			{
				// Timed entries show the remaining milliseconds followed by hppsPercentageUp.
				// Untimed or expired entries show their value and a localized word.
				content += activatedBuffList[i].buffName + " " + (activatedBuffList[i].buffTillTime - GameTimeManager.instance.Local_MS).ToString() + "ms" + activatedBuffList[i].bonusBattleInfo.hppsPercentageUp.ToString() + "\n";
			}
			else
			{
				content += activatedBuffList[i].buffName + " value " + activatedBuffList[i].buffValue + " " + LSCManager.GetLS(LSInfo.永续) + "\n";
			}
		}
		
		return content;
	}
	
	/// <summary>
	/// Entries are first merged per buffID and then added up across IDs. An entry is included if it
	/// is a buff and containsBuff is set, or a debuff and containsDebuff is set.
	/// </summary>
	public BonusBattleInfo GetTotalBonusBattleInfo(bool containsBuff, bool containsDebuff)
	{
		Dictionary<int, BonusBattleInfo> tempBuffDic = new Dictionary<int, BonusBattleInfo>();
		
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if((activatedBuffList[i].bonusBattleInfo.isBuff() == true && containsBuff == true) || (activatedBuffList[i].bonusBattleInfo.isDebuff() == true && containsDebuff == true))
			{
				if(tempBuffDic.ContainsKey(activatedBuffList[i].buffID) == false)
				{
					BonusBattleInfo tempBonusBattleInfo = new BonusBattleInfo();
					tempBonusBattleInfo.CopyFrom(activatedBuffList[i].bonusBattleInfo);
					tempBuffDic.Add(activatedBuffList[i].buffID, tempBonusBattleInfo);
				}
				else
				{
					BonusBattleInfo tempBonusBattleInfo = new BonusBattleInfo();
					tempBonusBattleInfo.CopyFrom(tempBuffDic[activatedBuffList[i].buffID]);
					
					BuffInfo tempBuff = activatedBuffList[i];
					MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(activatedBuffList[i].buffID);
					// From the second entry of an ID on, each addition is capped against the
					// config bonus multiplied by maxStackTimes, using Min for a positive
					// singleEffectValue and Max otherwise. This matches the display panel.
					BonusBattleInfo limitBonusBattleInfo = BonusBattleInfo.Multiply(buffConfig.buffBonusBattleInfo, buffConfig.maxStackTimes);
					
					tempBonusBattleInfo.Add(tempBuff.bonusBattleInfo);
					
					if(buffConfig.singleEffectValue > 0)
					{
						tempBonusBattleInfo = BonusBattleInfo.Min(tempBonusBattleInfo, limitBonusBattleInfo);
					}
					else
					{
						tempBonusBattleInfo = BonusBattleInfo.Max(tempBonusBattleInfo, limitBonusBattleInfo);
					}
					
					// The result is copied into the object already held in the dictionary instead
					// of replacing it.
					tempBuffDic[activatedBuffList[i].buffID].CopyFrom(tempBonusBattleInfo);
				}
			}
		}
		
		BonusBattleInfo[] buffCalcList = new BonusBattleInfo[tempBuffDic.Values.Count];
		tempBuffDic.Values.CopyTo(buffCalcList, 0);
		
		BonusBattleInfo totalBuff = new BonusBattleInfo();
		
		for(int i = 0; i < buffCalcList.Length; i++)
		{
			totalBuff.Add(buffCalcList[i]);
		}
		
		return totalBuff;
	}
	
	/// <summary>
	/// Counts individual entries, not distinct IDs, so three stacks of one debuff count as 3.
	/// </summary>
	public int GetTotalDebuffNum()
	{
		int count = 0;
		for(int i = 0; i < activatedBuffList.Count; i++)
		{
			if(activatedBuffList[i].bonusBattleInfo.isDebuff() == true)
			{
				count++;
			}
		}
		return count;
	}
}
