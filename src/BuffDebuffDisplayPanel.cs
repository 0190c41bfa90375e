/*
 * Builds the buff and debuff display lists from BuffManager.activatedBuffList. Entries with config
 * buffDisplayType 1 go to the buff list and type 2 to the debuff list; any other type is not
 * shown. Entries that share a buffID are merged into one new BuffInfo, which is then capped
 * against its config's stack limits. The two lists go to their prop roots, which rebuild the rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuffDebuffDisplayPanel : MonoBehaviour
{
	public BuffDebuffDisplayPropRoot theBuffDisplayPropRoot;
	public BuffDebuffDisplayPropRoot theDebuffDisplayPropRoot;
	
	public GameObject buffDispelStringDisplayParentRoot;
	public GameObject debuffDispelStringDisplayParentRoot;
	
	public void ApplyInfo()
	{
		List<BuffInfo> tempOriBuffList = new List<BuffInfo>();
		List<BuffInfo> tempOriDebuffList = new List<BuffInfo>();
		
		for(int i = 0; i < BuffManager.Instance.activatedBuffList.Count; i++)
		{
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(BuffManager.Instance.activatedBuffList[i].buffID);
			if(buffConfig.buffDisplayType == 1)
			{
				tempOriBuffList.Add(BuffManager.Instance.activatedBuffList[i]);
			}
			else if(buffConfig.buffDisplayType == 2)
			{
				tempOriDebuffList.Add(BuffManager.Instance.activatedBuffList[i]);
			}
		}
		
		List<BuffInfo> tempBuffList = new List<BuffInfo>();
		List<BuffInfo> tempDebuffList = new List<BuffInfo>();
		
		// The first entry for an ID is copied into a new BuffInfo. Later entries with that ID add
		// their buffValue and bonusBattleInfo to the copy. Three entries of one ID with value 1
		// each become one entry with value 3, placed where the ID first appeared.
		for(int i = 0; i < tempOriBuffList.Count; i++)
		{
			bool containedBuff = false;
			for(int j = 0; j < tempBuffList.Count; j++)
			{
				if(tempBuffList[j].buffID == tempOriBuffList[i].buffID)
				{
					containedBuff = true;
					
					tempBuffList[j].buffValue += tempOriBuffList[i].buffValue;
					tempBuffList[j].bonusBattleInfo.Add(tempOriBuffList[i].bonusBattleInfo);
				}
			}
			
			if(containedBuff == false)
			{
				BuffInfo newBuff = new BuffInfo();
				newBuff.CopyFrom(tempOriBuffList[i]);
				
				tempBuffList.Add(newBuff);
			}
		}
		
		for(int i = 0; i < tempOriDebuffList.Count; i++)
		{
			bool containedBuff = false;
			for(int j = 0; j < tempDebuffList.Count; j++)
			{
				if(tempDebuffList[j].buffID == tempOriDebuffList[i].buffID)
				{
					containedBuff = true;
					
					tempDebuffList[j].buffValue += tempOriDebuffList[i].buffValue;
					tempDebuffList[j].bonusBattleInfo.Add(tempOriDebuffList[i].bonusBattleInfo);
				}
			}
			
			if(containedBuff == false)
			{
				BuffInfo newBuff = new BuffInfo();
				newBuff.CopyFrom(tempOriDebuffList[i]);
				
				tempDebuffList.Add(newBuff);
			}
		}
		
		// buffValue is capped at maxStackTimes, so 5 stacked against a limit of 3 shows 3. The
		// bonus is compared with the config bonus multiplied by maxStackTimes, using Min when
		// singleEffectValue is positive and Max otherwise.
		for(int i = 0; i < tempBuffList.Count; i++)
		{
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(tempBuffList[i].buffID);
			BonusBattleInfo limitBonusBattleInfo = BonusBattleInfo.Multiply(buffConfig.buffBonusBattleInfo, buffConfig.maxStackTimes);
			
			if(buffConfig.singleEffectValue > 0)
			{
				tempBuffList[i].buffValue = System.Math.Min(tempBuffList[i].buffValue, buffConfig.maxStackTimes);
				tempBuffList[i].bonusBattleInfo.CopyFrom(BonusBattleInfo.Min(tempBuffList[i].bonusBattleInfo, limitBonusBattleInfo));
			}
			else
			{
				tempBuffList[i].buffValue = System.Math.Min(tempBuffList[i].buffValue, buffConfig.maxStackTimes);
				tempBuffList[i].bonusBattleInfo.CopyFrom(BonusBattleInfo.Max(tempBuffList[i].bonusBattleInfo, limitBonusBattleInfo));
			}
		}
		
		// Debuffs follow the same capping rule as buffs.
		for(int i = 0; i < tempDebuffList.Count; i++)
		{
			MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(tempDebuffList[i].buffID);
			BonusBattleInfo limitBonusBattleInfo = BonusBattleInfo.Multiply(buffConfig.buffBonusBattleInfo, buffConfig.maxStackTimes);
			
			if(buffConfig.singleEffectValue > 0)
			{
				tempDebuffList[i].buffValue = System.Math.Min(tempDebuffList[i].buffValue, buffConfig.maxStackTimes);
				tempDebuffList[i].bonusBattleInfo.CopyFrom(BonusBattleInfo.Min(tempDebuffList[i].bonusBattleInfo, limitBonusBattleInfo));
			}
			else
			{
				tempDebuffList[i].buffValue = System.Math.Min(tempDebuffList[i].buffValue, buffConfig.maxStackTimes);
				tempDebuffList[i].bonusBattleInfo.CopyFrom(BonusBattleInfo.Max(tempDebuffList[i].bonusBattleInfo, limitBonusBattleInfo));
			}
		}
		

		
		theBuffDisplayPropRoot.ApplyInfo(tempBuffList);
		theDebuffDisplayPropRoot.ApplyInfo(tempDebuffList);
	}
	
	public void Clear()
	{
		theBuffDisplayPropRoot.ExternalClear();
		theDebuffDisplayPropRoot.ExternalClear();
	}
}
