/*
 * Loads active and passive retinue skill tables into two static dictionaries and serves lookups
 * that fall back to default objects on a miss. Active skills are keyed by ID * 100 + rank, so one
 * skill ID can hold several ranks, while passive skills are keyed by ID alone. Init reads the
 * tables once, skipping duplicate keys with an error log. ReceiveNewData later replaces entries in
 * place from arrays supplied at runtime. Buff strings on active skills are parsed into BuffStruct
 * lists as each config is built.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

public class RetinueSkillConfigManager : ProtoBase
{
	public static Dictionary<int,RetinueActiveSkillConfig> retinueActiveSkillConfigDic = new Dictionary<int, RetinueActiveSkillConfig>();
	public static Dictionary<int,RetinuePassiveSkillConfig> retinuePassiveSkillConfigDic= new Dictionary<int, RetinuePassiveSkillConfig>();
	
	public class BuffStruct {
		public int buffID;
		public int buffValue;
		public int buffDurationInSecond;
		
		/// <summary>
		/// Parses one "id:value:duration" buff string, for example "12:30:5". Parsing stops at the
		/// first failure, which logs the first part. Fields parsed before the failure keep their
		/// values and the rest stay 0, so "12:30" gives buffID 12, buffValue 30 and duration 0.
		/// </summary>
		public BuffStruct(string inputBuffString){
			string[] tmpArray = inputBuffString.Split(new char[]{':'});
			try{
				buffID = System.Convert.ToInt32(tmpArray[0]);
				buffValue = System.Convert.ToInt32(tmpArray[1]);
				buffDurationInSecond = System.Convert.ToInt32(tmpArray[2]);
			}
			catch{
				Debug.Log(tmpArray[0]);
			}
			
		}
	}

	//战斗技能类型配置数据.
	public class RetinueActiveSkillConfig {
		/// <summary>
		/// ID and rank together form this config's dictionary key.
		/// </summary>
		public int ID;
		public string icon;
		public int rank;
		public string skillName;
		public string skillDescription;
		public string skillDescriptionWithNoBBCode;
		public int coolDownTimeInSecond;
		public int maxChargeTimes;
		public int timePauseInMilliSecond;
		
		public bool breakEnemySkill;
		public float stunTime;
		
		public float sacrifiMultiplier;
		
		public int gravityTypeDMGPercentage;
		public float damageMultiplier;
		public int damageBasedOn;
		
		public float shieldMultiplier;
		public int shieldBaseOn;
		public int shieldTimeInMilliSecond;
		
		public string selfBuff;
		public List<BuffStruct> selfBuffStructList = new List<BuffStruct>();
		
		public string enemyDebuff;
		public List<BuffStruct> enemyDebuffStructList = new List<BuffStruct>();
		
		public int fastCoolDownTimeInMilliSecond;
		public int fastCoolDownTarget;
		
		public bool dispel;
		
		/// <summary>
		/// Copies one EntASkillConfig row; the cooldown is taken from the row's PVE cooldown field.
		/// </summary>
		public RetinueActiveSkillConfig(EntASkillConfig s){
			ID = s.ID;
			icon = s.SkillIcon;
			rank = s.Rank;
			skillName = s.SkillName;
			skillDescription = s.SkillDescription;
			skillDescriptionWithNoBBCode = s.SkillDescriptionWithOutBBCode;
			coolDownTimeInSecond = s.PVECoolDownTimeInSecound;
			maxChargeTimes = s.MaxChargeTimes;
			timePauseInMilliSecond = s.TimePauseInMilliSecond;
			
			breakEnemySkill = s.BreakEnemySkill;
			stunTime = s.StunTime;
			
			sacrifiMultiplier = s.SacrificeMultiplier;
			
			gravityTypeDMGPercentage = s.GravityTypeDMGPercentage;
			damageMultiplier = s.DamageMultiplier;
			damageBasedOn = s.DamageBaseOn;
			
			shieldMultiplier = s.ShieldMultiplier;
			shieldBaseOn = s.ShieldBaseOn;
			shieldTimeInMilliSecond = s.ShieldTimeInMilliSecond;
		
			selfBuff = s.SelfBuff;
			selfBuffStructList = new List<BuffStruct>();
			
			// Self buffs and enemy debuffs are ';'-separated buff strings, and every piece becomes
			// a BuffStruct. A malformed piece is still added with partial or zero values rather
			// than skipped.
			if(selfBuff != string.Empty){
				string[] selfBufftmpStrings = selfBuff.Split(new char[]{';'});
				
				for (int i = 0; i < selfBufftmpStrings.Length; i++) {
					BuffStruct tmpStruct = new BuffStruct(selfBufftmpStrings[i]);
					selfBuffStructList.Add(tmpStruct);
				}
			}
			
			enemyDebuff = s.EnemyDebuff;
			enemyDebuffStructList = new List<BuffStruct>(0);
			if(enemyDebuff != string.Empty){
				string[] enemyBufftmpStrings = enemyDebuff.Split(new char[]{';'});
			
				for (int i = 0; i < enemyBufftmpStrings.Length; i++) {
					BuffStruct tmpStruct = new BuffStruct(enemyBufftmpStrings[i]);
					enemyDebuffStructList.Add(tmpStruct);
				}
			}
			
			
			fastCoolDownTimeInMilliSecond = s.FastCoolDownTimeInMilliSecond;
			fastCoolDownTarget = s.FastCoolDownTarget;	
			
			
			dispel = s.Dispel;
		}

		/// <summary>
		/// Fallback for unknown skills: ID -1, a 30 second cooldown, one charge and no buffs.
		/// skillDescriptionWithNoBBCode is left null.
		/// </summary>
		public RetinueActiveSkillConfig(){
			ID = -1;
			icon = string.Empty;
			skillName = string.Empty;
			skillDescription = string.Empty;
			coolDownTimeInSecond = 30;
			maxChargeTimes = 1;
			timePauseInMilliSecond = 0;
			
			breakEnemySkill = false;
			stunTime = 0f;
			
			sacrifiMultiplier = 0f;
			
			gravityTypeDMGPercentage = 0;
			damageMultiplier = 0f;
			damageBasedOn = 0;
			
			shieldMultiplier = 0f;
			shieldBaseOn = 0;
			shieldTimeInMilliSecond = 0;
			
			selfBuff = string.Empty;
			
			enemyDebuff = string.Empty;
			fastCoolDownTimeInMilliSecond = 0;
			fastCoolDownTarget = 0;	
			
			dispel = false;
		}

	}
	
	//被动技能类型配置数据.
	public class RetinuePassiveSkillConfig {
		/// <summary>
		/// Passive skill row keyed by ID alone. It stores value and advancedValue, and triggerID
		/// and advancedTriggerID, as pairs.
		/// </summary>
		public int ID;
		public string icon;
		public string name;
		public string description;
		public string descriptionWithNoBBCode;

		public int extraActivatedConditionType;
		
		public float value;
		public float advancedValue;
		public int valueType;
		
		public int triggerID;
		public int advancedTriggerID;
		
		public RetinuePassiveSkillConfig(EntPSkillConfig s){
			ID = s.ID;
			icon = s.SkillIcon;
			icon = s.SkillIcon;
			name = s.Name;
			description = s.description;
			descriptionWithNoBBCode = s.DescriptionWithOutBBCode;
			
			extraActivatedConditionType = s.ExtraActivatedConditionType;
			
			value = s.Value;
			advancedValue = s.AdvancedValue;
			valueType = s.ValueType;
			
			triggerID = s.TriggerID;
			advancedTriggerID = s.AdvancedTriggerID;
		}
		
		/// <summary>
		/// Fallback for unknown passive IDs: ID -1 and empty texts, with descriptionWithNoBBCode
		/// null and every number 0.
		/// </summary>
		public RetinuePassiveSkillConfig(){
			ID = -1;
			icon = string.Empty;
			icon = string.Empty;
			name = string.Empty;
			description = string.Empty;
		}
	}
	
	public static void Init(){
		ReadData();
	}
	
	/// <summary>
	/// Duplicate keys are logged and the first row is kept, unlike the retinue tables, which throw
	/// on a repeat.
	/// </summary>
	static void ReadData(){
		
		List<EntASkillConfig> tmpActiveSkill = LoadPoto<EntASkillConfig>("EntASkillConfig");
		
		for(int i=0;i<tmpActiveSkill.Count;i++){
			EntASkillConfig tmpConfig = tmpActiveSkill[i] ;
			RetinueActiveSkillConfig tmpActiveSkillConfig = new RetinueActiveSkillConfig(tmpConfig);
			
			// Key example: skill 1203 at rank 2 becomes 120302. Keys stay distinct only while rank
			// is below 100.
			if(retinueActiveSkillConfigDic.ContainsKey(tmpActiveSkillConfig.ID * 100 + tmpActiveSkillConfig.rank)){
				Debug.LogError(tmpActiveSkillConfig.ID);
			}
			else{
				retinueActiveSkillConfigDic.Add(tmpActiveSkillConfig.ID * 100 + tmpActiveSkillConfig.rank,tmpActiveSkillConfig);
			}
		}
		
		List<EntPSkillConfig> tmpPassiveSkill = LoadPoto<EntPSkillConfig>("EntPSkillConfig");
		
		for(int i=0;i<tmpPassiveSkill.Count;i++){
			EntPSkillConfig tmpConfig = tmpPassiveSkill[i] ;
			RetinuePassiveSkillConfig tmpActiveSkillConfig = new RetinuePassiveSkillConfig(tmpConfig);
			
			if(retinuePassiveSkillConfigDic.ContainsKey(tmpActiveSkillConfig.ID)){
				Debug.LogError(tmpActiveSkillConfig.ID);
			}
			else{
				retinuePassiveSkillConfigDic.Add(tmpActiveSkillConfig.ID,tmpActiveSkillConfig);
			}
		}
		
	}
	
	public static RetinueActiveSkillConfig GetRetinueActiveSkill(int skillID){
		// The single-argument form asks for rank 1.
		return GetRetinueActiveSkill(skillID,1);
	}
	
	/// <summary>
	/// On a miss, ranks 1 and 2 are swapped and retried, with an error logged if the other rank
	/// exists. For example, asking for 1203 rank 2 when only 120301 is loaded returns the rank 1
	/// config. Any other rank is retried unchanged, so it falls through to the error log and a
	/// default config.
	/// </summary>
	public static RetinueActiveSkillConfig GetRetinueActiveSkill(int skillID,int rankID){
		if(retinueActiveSkillConfigDic.ContainsKey(skillID * 100 + rankID)){
			return retinueActiveSkillConfigDic[skillID * 100 + rankID];
		}
		else{
			if(rankID == 2){
				rankID = 1;
			}
			else if(rankID == 1){
				rankID = 2;
			}
			
			if(retinueActiveSkillConfigDic.ContainsKey(skillID * 100 + rankID)){
				Debug.LogError("可能有部分随从技能阶次配置错误 skillID = " + skillID + " rankID = " + rankID);
				return retinueActiveSkillConfigDic[skillID * 100 + rankID];
			}
			
			Debug.LogError("try to GetRetinueActiveSkill failed skillID = " + skillID + " rankID = " + rankID);
			return new RetinueActiveSkillConfig();
		}
	}
	
	/// <summary>
	/// A miss logs an error and returns a fresh default that is not stored.
	/// </summary>
	public static RetinuePassiveSkillConfig GetRetinuePassiveSkill(int skillID){
		if(retinuePassiveSkillConfigDic.ContainsKey(skillID)){
			return retinuePassiveSkillConfigDic[skillID];
		}
		else{
			Debug.LogError("try to GetRetinuePassiveSkill failed skillID = " + skillID);
			return new RetinuePassiveSkillConfig();
		}
	}
	
	/// <summary>
	/// Each non-null array is applied in two passes: all matching keys are removed first, then
	/// every row is added, so existing entries are replaced. Two rows with the same key in one
	/// array make the second Add throw. A null array leaves its dictionary untouched.
	/// </summary>
	public static void ReceiveNewData(EntASkillConfig[] entASkillConfig,EntPSkillConfig[] entPSkillConfig){
		
		if(entASkillConfig != null){
			for (int i = 0; i < entASkillConfig.Length; i++) {
				EntASkillConfig tmpConfig	= entASkillConfig[i] ;
				
				if(retinueActiveSkillConfigDic.ContainsKey(tmpConfig.ID * 100 + tmpConfig.Rank)){
					retinueActiveSkillConfigDic.Remove(tmpConfig.ID * 100 + tmpConfig.Rank);
				}
			}
			
			for (int i = 0; i < entASkillConfig.Length; i++) {
				RetinueActiveSkillConfig tmpActiveSkillConfig = new RetinueActiveSkillConfig(entASkillConfig[i]);
				retinueActiveSkillConfigDic.Add(tmpActiveSkillConfig.ID * 100 + tmpActiveSkillConfig.rank,tmpActiveSkillConfig);
			}
		}
		if(entPSkillConfig != null){
			for (int i = 0; i < entPSkillConfig.Length; i++) {
				EntPSkillConfig tmpConfig	= entPSkillConfig[i] ;
				
				if(retinuePassiveSkillConfigDic.ContainsKey(tmpConfig.ID)){
					retinuePassiveSkillConfigDic.Remove(tmpConfig.ID);
				}
			}
			
			for (int i = 0; i < entPSkillConfig.Length; i++) {
				RetinuePassiveSkillConfig tmpActiveSkillConfig = new RetinuePassiveSkillConfig(entPSkillConfig[i]);
				retinuePassiveSkillConfigDic.Add(tmpActiveSkillConfig.ID,tmpActiveSkillConfig);
			}
		}
		
	}
	
}
