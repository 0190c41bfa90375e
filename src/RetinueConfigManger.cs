/*
 * Loads retinue configuration tables into static lists and dictionaries and serves lookups over
 * them. Init runs ReadData once, which turns each retinue, exp, rank, raise and shine row into a
 * wrapper object keyed by its ID or level. Retinue configs are built in one pass and
 * post-processed in a second, so that set-bonus entries can resolve other retinues by ID. The Get
 * methods read these static collections and, on a miss, return a new default object rather than
 * null. UpdateRetinueENnum reads the player's retinue list from GameData and writes a count into
 * each shared RetinueConfig.
 */
using UnityEngine;
using System.Collections.Generic;
using m;


public class RetinueConfigManger :ProtoBase
{
	/// <summary>
	/// Holds retinue configs in load order, alongside retinueConfigDic, which maps the same objects
	/// by ID. GetRetinueConfigForTargetCrack and UpdateRetinueENnum scan this list.
	/// </summary>
	public static List<RetinueConfig> retinueConfigList = new List<RetinueConfig>();
	public static Dictionary<int,RetinueConfig> retinueConfigDic = new Dictionary<int, RetinueConfig>();
	public static Dictionary<int,RetinueExpConfig> retinueExpConfigDic = new Dictionary<int, RetinueExpConfig>();
	public static Dictionary<int,RetinueRankConfig> retinueRankConfigDic = new Dictionary<int, RetinueRankConfig>();
	public static Dictionary<int,RetinueRaiseConfig> retinueRaiseConfigDic = new Dictionary<int, RetinueRaiseConfig>();
	public static Dictionary<int,RetinueShinningConfig> retinueShinningConfigDic = new Dictionary<int, RetinueShinningConfig>();

	
	
	/// <summary>
	/// One parsed entry of a retinue's SetInfo: the ID of another retinue plus a percentage
	/// attribute bonus held in bonusBattleInfo. targetRetinueName is filled in only by PostProcess,
	/// and this file only ever sets isTriggered to false.
	/// </summary>
	public class RetinueSetInfo {
		public int targetRetinueID;
		string targetRetinueName;
		public bool isTriggered;
		public BonusBattleInfo bonusBattleInfo;
		
		/// <summary>
		/// Built from one "target:type:value" triple. For example, "1002:3:10" gives
		/// targetRetinueID 1002 and a percentage-up of 10 for attribute type 3.
		/// </summary>
		public RetinueSetInfo(int inputTargetRetinueID,int targetAttributeType,int targetAttributeValue){
			targetRetinueID = inputTargetRetinueID;
			bonusBattleInfo = new BonusBattleInfo();
			bonusBattleInfo.AddAttributePercentageUP(targetAttributeType,targetAttributeValue);
		}
		
		public RetinueSetInfo(){
			
		}
		
		/// <summary>
		/// Must run after every RetinueConfig is in retinueConfigDic, because it looks the target
		/// up by ID. A missing target logs an error and yields a default config, so the name comes
		/// out empty (a null prefix plus an empty name). It also resets isTriggered to false.
		/// </summary>
		public void PostProcess(){
			RetinueConfig tmpRetinueConfig = GetRetinueConfig(targetRetinueID);
			targetRetinueName = tmpRetinueConfig.prefix + tmpRetinueConfig.name;
			isTriggered = false;
		}
		
		/// <summary>
		/// Returns the target's name on its own line, with a leading markup tag that differs
		/// between triggered and untriggered entries.
		/// </summary>
		public override string ToString ()
		{
			string tmpString = string.Empty;
			if(isTriggered){
				tmpString = "[00FF00]" + targetRetinueName + "\n";
			}
			else{
				tmpString = "[808080]" + targetRetinueName + "\n";
			}
			
			return tmpString;
		}
		
		/// <summary>
		/// Wraps the name in the localized LSInfo.与 and LSInfo.同时上阵 texts, followed by the bonus
		/// text. Triggered entries close each tagged span with [-]. Untriggered entries use a
		/// single tagged span and GetPercentageUpGrayChineseString.
		/// </summary>
		public string ToStringWithPercentage(){
			string tmpString = string.Empty;
			
			if(isTriggered){
				tmpString = "[00FF00]·  " + LSCManager.GetLS(LSInfo.与) + "[-] [ffd995]" + targetRetinueName + "[-] [00FF00]" + LSCManager.GetLS(LSInfo.同时上阵) + "[-]" + bonusBattleInfo.GetPercentageUpChineseString();
			}
			else{
				tmpString = "[808080]·  " + LSCManager.GetLS(LSInfo.与) + " " + targetRetinueName + " " + LSCManager.GetLS(LSInfo.同时上阵) + bonusBattleInfo.GetPercentageUpGrayChineseString() + "[-]";
			}
			
			return tmpString;
		}
	}
	
	/// <summary>
	/// Exp table row keyed by expID; GetRetinueLevelUpNeedExpBookNum reads expBookCost from it.
	/// </summary>
	public class RetinueExpConfig {
		public int expID;
		public double expBase;
		public int expBookCost; 
		
		
		public RetinueExpConfig(EntourageExpConfig s){
			expID = s.ExpID;
			expBase = s.ExpBase;
			expBookCost = s.ExpBookCost; 
		}
		
		public RetinueExpConfig(){
			
		}
	}
	
	/// <summary>
	/// Rank table row. When built from data, runeSlots always has four entries copied from
	/// RuneSlot1 to RuneSlot4. The parameterless constructor leaves runeSlots null and the numbers
	/// at 0.
	/// </summary>
	public class RetinueRankConfig {
		public int rankID;
		public int rarityColorID;
		public string suffix;
		public double attributeMultiplier;
		public int[] runeSlots;
		public int needPlayerRebornTimes;
		
		public RetinueRankConfig(EntourageRankConfig s){
			rankID = s.RankID;
			rarityColorID = s.RarityColorID;
			suffix = s.suffix;
			attributeMultiplier = s.AttributeMultiplier;
			
			runeSlots = new int[4];
			runeSlots[0] = s.RuneSlot1;
			runeSlots[1] = s.RuneSlot2;
			runeSlots[2] = s.RuneSlot3;
			runeSlots[3] = s.RuneSlot4;

			needPlayerRebornTimes = s.NeedPlayerRebornTimes;
		}
		
		public RetinueRankConfig(){
			
		}
	}
	
	/// <summary>
	/// Raise table row keyed by raiseID. The parameterless constructor, used as the fallback for
	/// unknown IDs, leaves every field at 0.
	/// </summary>
	public class RetinueRaiseConfig {
		public int raiseID;
		public int crackNumNeeded;
		public int raiseStoneNum;
		public double attributeMultiplier;
		public int needPlayerRebornTimes;
		
		public RetinueRaiseConfig(EntourageRaiseConfig s){
			raiseID = s.RaiseID;
			crackNumNeeded = s.CrackNumNeeded;
			raiseStoneNum = s.RaiseStoneNum;
			attributeMultiplier = s.AttributeMultiplier;

			needPlayerRebornTimes = s.NeedPlayerRebornTimes;
		}
		
		public RetinueRaiseConfig(){
			
		}
	}
	
	/// <summary>
	/// Skill reference held by RetinueConfig: a skill ID plus the ranks stored for unlocking and
	/// advancing it.
	/// </summary>
	public class RetinueSkill {
		public int SkillID;
		public int SkillUnlockRank;
		public int skillAdvanceRank;
	}
	
	public class RetinueConfig {
		public int ID;
		public int realID;
		public string prefix;
		public string name;
		public string relatedPrefabName;
		public float YOffest;
		public string portrait;
		public int heroType;
		public int smallHeroType;
		
		public string apptitudeTypeName;
		
		public int startLevel;
		public int startRaise;
		public int needCrackNum;
		public string aptitude;
		public float dpsMultiplier;
		public float hpsMultiplier;
		public float hpMultiplier;
		public float totalAptitude;
		public int[] runeSlots;
		public RetinueSkill retinueActiveSkill = new RetinueSkill();
		public RetinueSkill[] retinuePassiveSkill = new RetinueSkill[]{};
		public int relatedCrackNumID;
		public int exclusiveEquipment;
		public int soulContractPartner;
		
		/// <summary>
		/// Count of this retinue's set entries whose target is among the player's placed retinues.
		/// It is recomputed only by UpdateRetinueENnum and stays 0 until that runs.
		/// </summary>
		public int ENnum;
		public List<RetinueSetInfo> retinueSetInfoList = new List<RetinueSetInfo>();
		
		public bool showInList = true;
		
		
		/// <summary>
		/// Copies one EntourageConfig row. totalAptitude is derived as the sum of the three
		/// multipliers, for example 1.2 + 0.8 + 1.0 = 3.0.
		/// </summary>
		public RetinueConfig(EntourageConfig s){
			ID = s.ID;
			realID = s.RealID;
			prefix = s.Prefix;
			name = s.Name;
			relatedPrefabName = s.relatedPrefabName;
			YOffest = s.YAxisOffset;
			portrait = s.Portrait;
			heroType = s.HeroType;
			smallHeroType = s.SmallHeroType;
			
			apptitudeTypeName = s.ApptitudeTypeName;
			startLevel = s.StartLevel;
			startRaise = s.StartRaise;
			needCrackNum = s.NeedCrackNum;
			aptitude = s.Aptitude;
			dpsMultiplier = s.dpsMultiplier;
			hpsMultiplier = s.hpsMultiplier;
			hpMultiplier = s.hpMultiplier;
			totalAptitude = dpsMultiplier + hpsMultiplier + hpMultiplier;
			
			retinueSetInfoList = new List<RetinueSetInfo>();
			// SetInfo holds ';'-separated "target:type:value" entries, so "1002:3:10;1005:1:5"
			// yields two RetinueSetInfo objects. An entry with fewer than three parts or a
			// non-numeric part throws inside the try and is logged as raw text and skipped. The
			// empty piece left by a trailing ';' is handled the same way.
			if(s.SetInfo != string.Empty){
				string[] targetRetinueSetArray = s.SetInfo.Split(new char[]{';'});
			
				for (int i = 0; i < targetRetinueSetArray.Length; i++) {
					string[] targetRetinueSetArraySplit = targetRetinueSetArray[i].Split(new char[]{':'});
					try{
						RetinueSetInfo tmpRetinueSetInfo = new RetinueSetInfo(System.Int32.Parse(targetRetinueSetArraySplit[0]),System.Int32.Parse(targetRetinueSetArraySplit[1]),System.Int32.Parse(targetRetinueSetArraySplit[2]));
						retinueSetInfoList.Add(tmpRetinueSetInfo);
					}
					catch{
						Debug.Log(targetRetinueSetArray[i]);
					}
				}
			}
			
			retinueActiveSkill = new RetinueSkill();
			retinueActiveSkill.SkillID = s.ActiveSkillID;
			retinueActiveSkill.SkillUnlockRank = s.ActiveSkillUnlockRank;
			retinueActiveSkill.skillAdvanceRank = s.ActiveSkillAdvanceRank;
			
			// The passive array always has three slots, each filled with a new RetinueSkill even
			// when the row's skill IDs are 0.
			retinuePassiveSkill = new RetinueSkill[3];
				retinuePassiveSkill[0] = new RetinueSkill();
				retinuePassiveSkill[0].SkillID = s.PassiveSkill1IS;
				retinuePassiveSkill[0].SkillUnlockRank = s.PassiveSkill1UnlockRank;
				retinuePassiveSkill[0].skillAdvanceRank = s.PassiveSkill1AdvanceRank;

				retinuePassiveSkill[1] = new RetinueSkill();
				retinuePassiveSkill[1].SkillID = s.PassiveSkill2ID;
				retinuePassiveSkill[1].SkillUnlockRank = s.PassiveSkill2UnlockRank;
				retinuePassiveSkill[1].skillAdvanceRank = s.PassiveSkill2AdvanceRank;

				retinuePassiveSkill[2] = new RetinueSkill();
				retinuePassiveSkill[2].SkillID = s.PassiveSkill3ID;
				retinuePassiveSkill[2].SkillUnlockRank = s.PassiveSkill3UnlockRank;
				retinuePassiveSkill[2].skillAdvanceRank = s.PassiveSkill3AdvanceRank;

			runeSlots = new int[4];
			runeSlots[0] = s.RuneSlot1;
			runeSlots[1] = s.RuneSlot2;
			runeSlots[2] = s.RuneSlot3;
			runeSlots[3] = s.RuneSlot4;
			
			relatedCrackNumID = s.RelatedCrackNumID;
			
			exclusiveEquipment = s.ExclusiveEquipment;
			
			soulContractPartner = s.SoulContractPartner;
			
		}
		
		/// <summary>
		/// Fallback config returned by lookups on a miss: ID -1, empty name, start level and raise
		/// 1, zero multipliers and four zero rune slots. The field initializers leave an empty set
		/// list and an empty passive skill array.
		/// </summary>
		public RetinueConfig(){
			ID = -1;
			name = string.Empty;

			startLevel = 1;
			startRaise = 1;
			needCrackNum = 0;
			aptitude = string.Empty;
			dpsMultiplier = 0f;
			hpsMultiplier = 0f;
			hpMultiplier = 0f;
			totalAptitude = 0f;
			relatedCrackNumID = 0;
			
			exclusiveEquipment = 0;
			
			soulContractPartner = 0;
			
			runeSlots = new int[4];
		}
		
		public override string ToString (){
			return string.Format("ID = {0} name = {1} startLevel {2} startRaise {3} needCrackNum {4} dpsMultiplier {5} hpsMultiplier {6} hpMultiplier {7} relatedCrackNumID {8} aptitude{9} exclusiveEquipment{10} soulContractPartner{11}", new object[]{ID, name, startLevel, startRaise, needCrackNum, dpsMultiplier, hpsMultiplier, hpMultiplier, relatedCrackNumID, aptitude, exclusiveEquipment, soulContractPartner});
		}
		
		/// <summary>
		/// Resolves the names of all set entries. ReadData calls it for each config only after
		/// every config is registered.
		/// </summary>
		public void PostProcess(){
			for (int i = 0; i < retinueSetInfoList.Count; i++) {
				retinueSetInfoList[i].PostProcess();
			}
		}
	}	
	
	
	/// <summary>
	/// Shine level row; totalApptitude is the threshold that GetRetinueShinConfigByTotalApptitude
	/// compares against.
	/// </summary>
	public class RetinueShinningConfig {
		public int shinningLevel;
		public int totalApptitude;
		public double attributeValueUp;
		
		
		public RetinueShinningConfig(EntourageShineConfig s){
			shinningLevel = s.ShinningLevel;
			totalApptitude = s.TotalApptitude;
			attributeValueUp = s.AttributeValueUp;
		}
		
		/// <summary>
		/// All-zero entry. ReadData stores one under level 0, and GetRetinueShinConfig returns a
		/// new one on a miss.
		/// </summary>
		public RetinueShinningConfig(){
			shinningLevel = 0;
			totalApptitude = 0;
			attributeValueUp = 0;
		}
	}
	
	public static void Init(){
		ReadData();
	}
	
	/// <summary>
	/// Each table is converted row by row into its dictionary with Add. A repeated ID or level in
	/// the data throws ArgumentException and stops the rest of the loading.
	/// </summary>
	static void ReadData(){
		
		List<EntourageConfig> tmpEntourageConfigs = LoadPoto<EntourageConfig>("EntourageConfig");
		for(int i=0;i<tmpEntourageConfigs.Count;i++){
			EntourageConfig tmpEnt = tmpEntourageConfigs[i];
			RetinueConfig tmpRetiConfig = new RetinueConfig(tmpEnt);
			retinueConfigDic.Add(tmpRetiConfig.ID,tmpRetiConfig);
			retinueConfigList.Add(tmpRetiConfig);
		}
		// Second pass: set entries look up other retinues by ID, so name resolution waits until
		// all configs are in retinueConfigDic. Doing it in the first loop would log errors for
		// targets that appear later in the data.
		for (int i = 0; i < tmpEntourageConfigs.Count; i++) {
			retinueConfigList[i].PostProcess();
		}
		
		List<EntourageExpConfig> tmpEntourageExpConfigs = LoadPoto<EntourageExpConfig>("EntourageExpConfig");
		for(int i=0;i<tmpEntourageExpConfigs.Count;i++){
			EntourageExpConfig tmpEnt = tmpEntourageExpConfigs[i];
			RetinueExpConfig tmpRetiConfig = new RetinueExpConfig(tmpEnt);
			retinueExpConfigDic.Add(tmpRetiConfig.expID,tmpRetiConfig);
		}
		
		List<EntourageRankConfig> tmpEntourageRankConfigs = LoadPoto<EntourageRankConfig>("EntourageRankConfig");
		for(int i=0;i<tmpEntourageRankConfigs.Count;i++){
			EntourageRankConfig tmpEnt = tmpEntourageRankConfigs[i];
			RetinueRankConfig tmpRetiConfig = new RetinueRankConfig(tmpEnt);
			retinueRankConfigDic.Add(tmpRetiConfig.rankID,tmpRetiConfig);
		}
		
		List<EntourageRaiseConfig> tmpEntourageRaiseConfigs = LoadPoto<EntourageRaiseConfig>("EntourageRaiseConfig");
		for(int i=0;i<tmpEntourageRaiseConfigs.Count;i++){
			EntourageRaiseConfig tmpEnt = tmpEntourageRaiseConfigs[i];
			RetinueRaiseConfig tmpRetiConfig = new RetinueRaiseConfig(tmpEnt);
			retinueRaiseConfigDic.Add(tmpRetiConfig.raiseID,tmpRetiConfig);
		}
		
		List<EntourageShineConfig> tmpEntourageShineConfigs = LoadPoto<EntourageShineConfig>("EntourageShineConfig");
		
		// Level 0 is preset to an all-zero entry, so a shine table that also contains level 0
		// throws on Add.
		retinueShinningConfigDic.Add(0,new RetinueShinningConfig());
		
		for (int i = 0; i < tmpEntourageShineConfigs.Count; i++) {
			EntourageShineConfig tmpEnt = tmpEntourageShineConfigs[i];
			RetinueShinningConfig tmpRetiConfig = new RetinueShinningConfig(tmpEnt);
			retinueShinningConfigDic.Add(tmpRetiConfig.shinningLevel,tmpRetiConfig);
		}
	}
	
	/// <summary>
	/// On a miss this logs an error and returns a fresh default config with ID -1. The default is
	/// not stored, so changes made to it are lost.
	/// </summary>
	public static RetinueConfig GetRetinueConfig(int ID){
		if(retinueConfigDic.ContainsKey(ID)){
			return retinueConfigDic[ID];
		}
		else{
			Debug.LogError("GetRetinueConfig failed ID = " + ID);
			return new RetinueConfig();
		}
	}
		
	public static RetinueExpConfig GetRetinueExpConfig(int expID){
		if(retinueExpConfigDic.ContainsKey(expID)){
			return retinueExpConfigDic[expID];
		}
		else{
			Debug.LogError("GetRetinueExpConfig failed ID = " + expID);
			return new RetinueExpConfig();
		}
	}
		
	/// <summary>
	/// Unlike GetRetinueConfig, rank and raise misses return a default without logging.
	/// </summary>
	public static RetinueRankConfig GetRetinueRankConfig(int rankID){
		if(retinueRankConfigDic.ContainsKey(rankID)){
			return retinueRankConfigDic[rankID];
		}
		else{
			return new RetinueRankConfig();
		}
	}
	
	public static RetinueRaiseConfig GetRetinueRaiseConfig(int raiseID){
		if(retinueRaiseConfigDic.ContainsKey(raiseID)){
			return retinueRaiseConfigDic[raiseID];
		}
		else{
			return new RetinueRaiseConfig();
		}
	}
	
	/// <summary>
	/// Linear scan in load order, where the first config whose relatedCrackNumID matches is
	/// returned. If nothing matches, it logs an error and returns a default config.
	/// </summary>
	public static RetinueConfig GetRetinueConfigForTargetCrack(int crackItemID){
		for (int i = 0; i < retinueConfigList.Count; i++) {
			if(retinueConfigList[i].relatedCrackNumID == crackItemID){
				return retinueConfigList[i];
			}
		}
		
		Debug.LogError("RetinuConfigManager GetRetinueConfigForTargetCrack called notFound crackItemID = " + crackItemID);
		return new RetinueConfig();
	}
	
	public static RetinueShinningConfig GetRetinueShinConfig(int inputLevel){
		if(retinueShinningConfigDic.ContainsKey(inputLevel)){
			return retinueShinningConfigDic[inputLevel];
		}
		else{
			return new RetinueShinningConfig();
		}
		
		
	}
	
	/// <summary>
	/// The level 1 entry must exist, since it is read by indexer before the loop. The method keeps
	/// the last entry, in dictionary enumeration order, whose totalApptitude threshold is at or
	/// below the input. With levels 1, 2 and 3 at thresholds 0, 10 and 20 enumerated in that order,
	/// an input of 15 ends on level 2. The level 0 entry has a threshold of 0, so it qualifies for
	/// any input of 0 or more.
	/// </summary>
	public static RetinueShinningConfig GetRetinueShinConfigByTotalApptitude(float inputTotalApptitude){
		
		RetinueShinningConfig tmpRetinueShinningConfig = retinueShinningConfigDic[1];
		
		foreach(KeyValuePair<int, RetinueShinningConfig> kvp in retinueShinningConfigDic)
		{
			if (inputTotalApptitude >= kvp.Value.totalApptitude){
				tmpRetinueShinningConfig = kvp.Value;
			}
		}
		
		return tmpRetinueShinningConfig;
	}
	
	/// <summary>
	/// Exp rows are keyed per hundred levels. Integer division maps level 250 to expID 2 and any
	/// level under 100 to expID 0. A missing row logs an error and returns 0 books.
	/// </summary>
	public static int GetRetinueLevelUpNeedExpBookNum(int levelUpFrom){
		int associatedkkxNum = levelUpFrom / 100;
		RetinueExpConfig associatedConfig = GetRetinueExpConfig(associatedkkxNum);
		return associatedConfig.expBookCost;
	}
	
	/// <summary>
	/// ENnum is refreshed only here, so each config's count reflects the roster as of the last
	/// call.
	/// </summary>
	public static void UpdateRetinueENnum(){
		List<int> tmpRetinueIDs = new List<int>();
		
		for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++) {
			// A relatedFormationID above -1 marks a retinue as placed. Its specialRetinueID, when
			// positive, also counts as present.
			if(GameData.Instance.playerInfo.retinueList[i].relatedFormationID > -1){
				tmpRetinueIDs.Add(GameData.Instance.playerInfo.retinueList[i].ItemID);
				
				if(GameData.Instance.playerInfo.retinueList[i].specialRetinueID > 0){
					tmpRetinueIDs.Add(GameData.Instance.playerInfo.retinueList[i].specialRetinueID);
				}
			}
		}
		
		// Each set entry counts once if its target ID is present. For example, targets 5 and 7
		// against present IDs {5, 9} give ENnum 1, and duplicate IDs in the roster do not raise
		// the count.
		for (int i = 0; i < retinueConfigList.Count; i++) {
			int tmpENnum = 0;
			
			for (int j = 0; j < retinueConfigList[i].retinueSetInfoList.Count; j++) {
				int tmpTargetID = retinueConfigList[i].retinueSetInfoList[j].targetRetinueID;
				if(tmpRetinueIDs.Contains(tmpTargetID)){
					tmpENnum++;
				}
			}
			
			retinueConfigList[i].ENnum = tmpENnum;
		}
	}
}
