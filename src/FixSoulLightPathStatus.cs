/*
 * Draws the light-path progress for the current soul level: talent marks, lit bars, per-point
 * bonus labels and the button caption. ApplyInfo first resets everything through Init. It then
 * marks points below fillNum as activated, the point at fillNum as the frontier, and the rest as
 * locked. The burst plays only on the newest lit point, and only when not initializing. Bonus
 * labels read configs whose keys advance six per soul level, with flat values scaled by the battle
 * multipliers.
 */
using UnityEngine;

public class FixSoulLightPathStatus : MonoBehaviour 
{
	public FixSoulPointTips[] talentArray;

	public UISprite[] lightPathIcon;

	public UILabel lightBtnLabel;
	
	public UILabel[] tipsLabels;
	
	public void ApplyInfo(int fillNum,bool isInit)
	{
		Init ();
		//设置 填充状态
		for (int i = 0; i < talentArray.Length; i++) {
			
			// For example, with fillNum = 3, points 0 to 2 are activated, point 3 is the frontier,
			// the rest are locked, and point 2 bursts. With fillNum = 0, no point bursts.
			if (i < fillNum) {
				talentArray[i].SetToActivatedVersion();
			} else if (i == fillNum) {
				talentArray[i].SetToFrontierVersion();
			}else {
				talentArray[i].SetToLockedVersion();
			}
			
			if (!isInit) 
			{
				if(i == fillNum-1)//点亮了才爆炸
				{
					talentArray[i].Boooom();
				}else{
					talentArray[i].HideBoomLight();
				}
			}else{
				//初始化的时候，不爆炸
				talentArray[i].HideBoomLight();
			}
		}
		
		//设置断光之路光带的颜色
		for (int i=0;i<fillNum;i++) {
			
			talentArray[i].SetToActivatedVersion ();
			
			// lightPathIcon must hold at least fillNum entries, since bars 0 to fillNum-1 are lit.
			if(i <= (fillNum - 1)){
				lightPathIcon[i].spriteName = "LightBar";//fillNum = 1是 第一个框里的光带 才亮
			}
		}
		
		for (int i = 0; i < tipsLabels.Length; i++) {
			
			// Config keys run six per soul level, so at level 2 the first label (i = 0) reads key
			// 7.
			int realIndex = 6 * (GameData.Instance.playerInfo.fixSoulInfo.soulLevel - 1) + (i + 1);
			FixSoulConfigManager.FixSoulConfig ret = FixSoulConfigManager.fixSoulConfigDic[realIndex];
			
			if (ret.attributeValue > 0) {
				tipsLabels[i].text = FixSoulConfigManager.TransFixSoulType(realIndex) + "+" + HelperTools.TranslateDoubleToGString(GetFixSoulAttributeRealValue(ret.attributeType, ret.attributeValue));
			}
			
			// A percentage overwrites the flat text, so when a config has both, the percentage is
			// what shows.
			if (FixSoulConfigManager.fixSoulConfigDic[realIndex].attributePercent > 0) {
				
				tipsLabels[i].text = FixSoulConfigManager.TransFixSoulType(realIndex) + "+" + HelperTools.TranslateFloatToGString(FixSoulConfigManager.fixSoulConfigDic[realIndex].attributePercent) + "%";
			}
		}
		
		// Once every point is lit, the button offers a level-up instead of lighting.
		if (fillNum == talentArray.Length) {
			
			lightBtnLabel.text = LSCManager.GetLS(LSInfo.升级);//升级
		}else {
			lightBtnLabel.text = LSCManager.GetLS(LSInfo.点亮);//点亮
		}
		
		
	}
	
	public void Init()
	{
		for (int i = 0; i < talentArray.Length; i++) {
			
			talentArray[i].SetToLockedVersion();
		}
		
		for (int i = 0; i < lightPathIcon.Length; i++) {
			
			lightPathIcon[i].spriteName = "DarkBar";
		}
		
		for (int i = 0; i < tipsLabels.Length; i++) {
			tipsLabels[i].text = string.Empty;
		}
		
	}
	
	
	//实际命中的
	public double GetFixSoulAttributeRealValue(int attributeType, double attributeValue)
	{
		//生命
		if (attributeType == 1) {
			return attributeValue*BattleLogic.Instance.HPMultiplier;
		}
		
		//伤害
		if (attributeType == 2) {
			return attributeValue*BattleLogic.Instance.damageMultiplier;
		}
		
		//减伤
		if (attributeType == 3) {
			return attributeValue*BattleLogic.Instance.damageReduction;
		}
		
		//暴击
		if (attributeType == 4) {
			return attributeValue*BattleLogic.Instance.criticalLevel;
		}
		
		//爆伤
		if (attributeType == 5) {
			return attributeValue*BattleLogic.Instance.criticalDamage;
		}
		
		//格挡
		if (attributeType == 6) {
			return attributeValue*BattleLogic.Instance.parryLevel;
		}
		
		//反效果
		if (attributeType == 7) {
			return attributeValue*BattleLogic.Instance.parryDamage;
		}
		
		//DPS
		if (attributeType == 8) {
			return attributeValue*BattleLogic.Instance.dpsMultiplier;
		}
		
		//HPPS
		if (attributeType == 9) {
			return attributeValue*BattleLogic.Instance.hppsMultiplier;
		}
		
		// Types outside 1 to 9 are logged and returned unscaled.
		Debug.LogError("Unexpected type = " + attributeType);
		
		return attributeValue;
	}
	
	public void HideFx()
	{
		for (int i = 0; i< talentArray.Length;i++)
		{
			talentArray[i].HideStaticFx();
		}
	}
	
	public void RestoreFx()
	{
		for (int i = 0; i< talentArray.Length;i++)
		{
			talentArray[i].ShowStaticFx();
		}
	}
}
