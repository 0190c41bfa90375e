/*
 * Lists the stat gains between two BonusBattleInfo values as rows in a panel.
 * EquipmentAttributeChangeRoot first hides every row. It then checks nine bonus fields in a fixed
 * order: HP, damage, damage reduction, dps, hpps, critical rate, critical damage, parry rate and
 * parry damage. Each field that rose fills the next free EquipmentAttributeChangeProp with its
 * localized name and its before, after and difference values. Rows that receive no stat stay
 * hidden.
 */
using UnityEngine;

public class EquipmentAttributeChangeProp : MonoBehaviour
{
	public UILabel changingAttributeNameLabel;
	public UILabel beforeValueLabel;
	public UILabel afterValueLabel;
	public UILabel deltaValueLabel;
	
	/// <summary>
	/// Activates its own row, so callers never need to show it first. The delta is after minus
	/// before, always with a "+" in front. For example, 120 and 150 give "+" followed by
	/// HelperTools' text for 30. The root below only calls this for gains.
	/// </summary>
	public void ApplyInfo(string attributeName,double beforeValue,double afterValue)
	{
		this.gameObject.SetActive(true);
		this.changingAttributeNameLabel.text = attributeName;
		this.beforeValueLabel.text = HelperTools.TranslateDoubleToGString(beforeValue);
		this.afterValueLabel.text = HelperTools.TranslateDoubleToGString(afterValue);
		this.deltaValueLabel.text = "+"+HelperTools.TranslateDoubleToGString(afterValue - beforeValue);
	}
	
	public void Hide()
	{
		this.gameObject.SetActive(false);
	}
}



public class EquipmentAttributeChangeRoot : MonoBehaviour
{
	public EquipmentAttributeChangeProp[] attributeChangeProps;
	
	public void ApplyInfo(BonusBattleInfo baseBattleInfo,BonusBattleInfo targetBattleInfo)
	{
		// Hiding every row first keeps rows filled by an earlier call from staying on screen when
		// fewer stats rise this time.
		for(int i=0;i<this.attributeChangeProps.Length;i++)
		{
			this.attributeChangeProps[i].Hide();
		}
		
		// Counts the stats that qualify and picks the next slot, so shown rows are packed from
		// index 0 with no gaps.
		int showIndex = 0;
		
		// A stat qualifies only when the target value is positive and strictly above the base.
		// Base 100 with target 100 is skipped, as is base 0 with target 0. The same test is
		// repeated for every field below.
		if(targetBattleInfo.HPBonus > 0 && targetBattleInfo.HPBonus - baseBattleInfo.HPBonus > 0)
		{
			// showIndex still increases past the array length, so any stat beyond the number of
			// rows is dropped. With 6 rows and 8 gains, the last two are not shown.
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.生命),baseBattleInfo.HPBonus,targetBattleInfo.HPBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.damageBonus > 0 && targetBattleInfo.damageBonus - baseBattleInfo.damageBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.攻击),baseBattleInfo.damageBonus,targetBattleInfo.damageBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.damageReductionBonus > 0 && targetBattleInfo.damageReductionBonus - baseBattleInfo.damageReductionBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.防御),baseBattleInfo.damageReductionBonus,targetBattleInfo.damageReductionBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.dpsBonus > 0 && targetBattleInfo.dpsBonus - baseBattleInfo.dpsBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.秒伤),baseBattleInfo.dpsBonus,targetBattleInfo.dpsBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.hppsBonus > 0 && targetBattleInfo.hppsBonus - baseBattleInfo.hppsBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.恢复),baseBattleInfo.hppsBonus,targetBattleInfo.hppsBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.criticalRateBonus > 0 && targetBattleInfo.criticalRateBonus - baseBattleInfo.criticalRateBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.暴击等级),baseBattleInfo.criticalRateBonus,targetBattleInfo.criticalRateBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.CriticalDamageBonus > 0 && targetBattleInfo.CriticalDamageBonus - baseBattleInfo.CriticalDamageBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.暴击伤害),baseBattleInfo.CriticalDamageBonus,targetBattleInfo.CriticalDamageBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.parryRateBonus > 0 && targetBattleInfo.parryRateBonus - baseBattleInfo.parryRateBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.格挡等级),baseBattleInfo.parryRateBonus,targetBattleInfo.parryRateBonus);
			}
			showIndex++;
		}
		
		if(targetBattleInfo.parryDamageBonus > 0 && targetBattleInfo.parryDamageBonus - baseBattleInfo.parryDamageBonus > 0)
		{
			if(showIndex < this.attributeChangeProps.Length)
			{
				this.attributeChangeProps[showIndex].ApplyInfo(LSCManager.GetLS(LSInfo.格挡减伤),baseBattleInfo.parryDamageBonus,targetBattleInfo.parryDamageBonus);
			}
			showIndex++;
		}
	}
}
