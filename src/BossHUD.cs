/*
 * Drives the enemy or boss HUD during a battle. The EnemyBattleInfo overload of Init fills the
 * name, type and level area and the skill slots, then uses BattleManager's cached stage type to
 * choose which stage root is visible. The PlayerBattleInfo overload only sets a name and hides
 * every slot. ApplyInfo is then called with the current battle info to refresh the HP label and
 * slider, or the damage and point labels. Pause, resume, stun and cooldown reset are passed on to
 * each BossSkillHUD, and each slot calls back through OnSkillClicked to fire its skill.
 */
using UnityEngine;

public class BossHUD : MonoBehaviour
{
	public GameObject normalBOSSHUDRoot;
	public UILabel bossHPLabel;
	public UISlider bossHPSlider;
	
	public UIGrid bossSkillHUDRootUIGrid;
	public Transform skillIconRootForNormal;
	public Transform skillIconRootForLadder;
	/// <summary>
	/// Fixed pool of slots. Init shows the first skillIDList.Count of them and hides the rest,
	/// while the pass-through methods reach every slot, shown or not.
	/// </summary>
	public BossSkillHUD[] bossSkillHUDs;
	
	public EnemySkillDetailPanel theEnemySkillDetailPanel;

	public GameObject enemyInfoRoot;
	public UISprite enemyTypeSprite;
	public UILabel enemyNameLabel;
	public UILabel enemyLevelLabel;

	/// <summary>
	/// Write-only. The value is clamped to the range 0 to 1 before it reaches the slider, so 1.3
	/// shows full and -0.2 shows empty.
	/// </summary>
	public float BossHPSliderValue
	{
		set
		{
			float percentage = Mathf.Min(1f, value);
			percentage = Mathf.Max(0f, percentage);
			bossHPSlider.value = percentage;
		}
	}

	public void Init(EnemyBattleInfo enemyInfo)
	{
		// ShowHUD runs first so the info area and skill grid are active and every slot is resumed.
		// The rage text is then blanked so an earlier boss's text stays hidden until
		// SetBossRageInfo runs.
		ShowHUD();
		
		rageInfoLabel.text = string.Empty;
		
		// ApplyInfo uses the same threshold. Below 4 the type, name and level are shown; at 4 or
		// more they are hidden and blanked, and the HP label shows the name instead.
		if(enemyInfo.type < 4)
		{
			enemyInfoRoot.SetActive(true);
			enemyTypeSprite.gameObject.SetActive(true);
			enemyTypeSprite.spriteName = enemyInfo.enemyType.ToString();
			enemyNameLabel.text = enemyInfo.name + enemyInfo.decayString;
			enemyLevelLabel.text = enemyInfo.levelToShow;
		}
		else
		{
			enemyInfoRoot.SetActive(false);
			enemyTypeSprite.gameObject.SetActive(false);
			enemyNameLabel.text = string.Empty;
			enemyLevelLabel.text = string.Empty;
		}
			
		// Slot i shows skillIDList[i] when that entry exists. With 5 slots and 3 skills, slots 0
		// to 2 are set up and slots 3 and 4 are hidden. Skills beyond the slot count get no slot.
		for(int i = 0; i < bossSkillHUDs.Length; i++)
		{
			if(i < enemyInfo.skillIDList.Count)
			{
				bossSkillHUDs[i].gameObject.SetActive(true);
				bossSkillHUDs[i].Init(enemyInfo.skillIDList[i], enemyInfo);
			}
			else
			{
				bossSkillHUDs[i].gameObject.SetActive(false);
			}
		}
		
		// Each branch turns on at most one stage root and places the skill grid. All seven listed
		// stage types share the normal root. A stage type not named in any branch leaves the roots
		// as the previous Init left them.
		if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.NormalStage
		   || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.TestStage
		   || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.BossStage
		   || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.DModeBossStage
		   || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.SecretPlace
		   || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.WantedStage
		   || BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.PreachingBattle)
		{
			normalBOSSHUDRoot.SetActive(true);
			ladderBossHUDRoot.SetActive(false);
			SkillBossHUDRoot.SetActive(false);
			guildBossHUDRoot.SetActive(false);
			survivorBossHUDRoot.SetActive(false);
			this.bossSkillHUDRootUIGrid.transform.localPosition = this.skillIconRootForNormal.localPosition;
		}
		else if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.LadderStage)
		{
			normalBOSSHUDRoot.SetActive(false);
			ladderBossHUDRoot.SetActive(true);
			SkillBossHUDRoot.SetActive(false);
			guildBossHUDRoot.SetActive(false);
			survivorBossHUDRoot.SetActive(false);
			// The ladder stage is the only one that moves the grid to the ladder anchor.
			this.bossSkillHUDRootUIGrid.transform.localPosition = this.skillIconRootForLadder.localPosition;
		}
		else if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.SkillBattle)
		{
			normalBOSSHUDRoot.SetActive(false);
			ladderBossHUDRoot.SetActive(false);
			SkillBossHUDRoot.SetActive(true);
			guildBossHUDRoot.SetActive(false);
			survivorBossHUDRoot.SetActive(false);
			this.bossSkillHUDRootUIGrid.transform.localPosition = this.skillIconRootForNormal.localPosition;
		}
		else if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.GoblinBattleStage)
		{
			// Goblin battles hide all five roots, so only the enemy info area and the skill grid
			// remain.
			normalBOSSHUDRoot.SetActive(false);
			ladderBossHUDRoot.SetActive(false);
			SkillBossHUDRoot.SetActive(false);
			guildBossHUDRoot.SetActive(false);
			survivorBossHUDRoot.SetActive(false);
			this.bossSkillHUDRootUIGrid.transform.localPosition = this.skillIconRootForNormal.localPosition;
		}
		else if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.GuildBoss)
		{
			normalBOSSHUDRoot.SetActive(false);
			ladderBossHUDRoot.SetActive(false);
			SkillBossHUDRoot.SetActive(false);
			guildBossHUDRoot.SetActive(true);
			survivorBossHUDRoot.SetActive(false);
			this.bossSkillHUDRootUIGrid.transform.localPosition = this.skillIconRootForNormal.localPosition;
		}
		else if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.SurvivorTrial)
		{
			normalBOSSHUDRoot.SetActive(false);
			ladderBossHUDRoot.SetActive(false);
			SkillBossHUDRoot.SetActive(false);
			guildBossHUDRoot.SetActive(false);
			survivorBossHUDRoot.SetActive(true);
			this.bossSkillHUDRootUIGrid.transform.localPosition = this.skillIconRootForNormal.localPosition;
		}
	}
	
	/// <summary>
	/// Only the name label and the slots change here. Roots, type sprite, level and rage text keep
	/// whatever the last enemy Init set.
	/// </summary>
	public void Init(PlayerBattleInfo inputBattleInfo)
	{
		ShowHUD();
		
		enemyNameLabel.text = inputBattleInfo.playerName;
 
		for(int i = 0; i < bossSkillHUDs.Length; i++)
		{
			bossSkillHUDs[i].gameObject.SetActive(false);
		}
	}
	
	public void ApplyInfo(BaseBattleInfo enemyBattleInfo)
	{
		// There are three paths. A mortal, non-goblin entry with type below 4 shows HP. Type 4 or
		// above shows a name with a full bar, and that path casts to EnemyBattleInfo. Any other
		// entry, immortal or goblin, shows accumulated damage.
		if(enemyBattleInfo.isImmortal == false && enemyBattleInfo.isGoblin == false && enemyBattleInfo.type < 4)
		{
			bossHPLabel.text = HelperTools.TranslateDoubleToGString(enemyBattleInfo.recentHP) + "/" + HelperTools.TranslateDoubleToGString(enemyBattleInfo.HP);
			// The ratio is taken in double and then clamped by the setter. For example, recentHP
			// 250 and HP 1000 give a quarter-filled slider.
			this.BossHPSliderValue = (float)(enemyBattleInfo.recentHP / enemyBattleInfo.HP);
		}
		else
		{
			if(enemyBattleInfo.type >= 4)
			{
				bossHPLabel.text = (enemyBattleInfo as EnemyBattleInfo).name;
				this.BossHPSliderValue = 1f;
			}
			else
			{
				// This ladder label is written whatever the stage. The guild labels below are
				// written only for guild boss stages.
				accumulatedDamageLabel.text = HelperTools.TranslateDoubleToGString(enemyBattleInfo.accumulatedDamage);
				
				if(BattleManager.Instance.RecentBattleStageTypeCache == BattleStageType.GuildBoss)
				{
					this.guildBossAccumulatedDamageLabel.text = HelperTools.TranslateDoubleToGString(enemyBattleInfo.accumulatedDamage);
	
					// The next-threshold label shows the damage of the config returned for the
					// next mark. The point label shows the point value of the config matched to
					// the current damage.
					GuildConfigManager.GuildBossMarkConfig guildBossMarkConfig = GuildConfigManager.GetNextGuildBossMarkConfig(enemyBattleInfo.accumulatedDamage);
					this.nextPtThresholdLabel.text = HelperTools.TranslateDoubleToGString(guildBossMarkConfig.damage);
	
					GuildConfigManager.GuildBossMarkConfig guildBossMarkConfig2 = GuildConfigManager.GetGuildBossMarkConfig(enemyBattleInfo.accumulatedDamage);
					this.recentPtLabel.text = HelperTools.TranslateDoubleToGString(guildBossMarkConfig2.point);
				}
			}
		}
		
		// These skill-battle labels are refreshed on every call, whatever the stage. They are
		// visible only while SkillBossHUDRoot is active. The click count adds normal and critical
		// clicks from the stopwatch.
		skillDamageLabel.text = HelperTools.TranslateDoubleToGString(enemyBattleInfo.accumulatedDamage);
		skillClickNumLabel.text = (BattleManager.Instance.skillBattleStopWatch.GetClickTimes() + BattleManager.Instance.skillBattleStopWatch.GetCriticalClickTimes()).ToString();
	}
	
	public void OnSkillClicked(int skillID)
	{
		// BossSkillHUD.TriggerAction calls this once a slot's cooldown fills.
		BattleManager.Instance.TriggerEnemySkill(skillID);
	}
	
	public void HideHUD()
	{
		// Pausing every slot stops cooldowns from building up while the HUD is hidden. ShowHUD
		// undoes both the hiding and the pause.
		enemyInfoRoot.gameObject.SetActive(false);
		this.bossSkillHUDRootUIGrid.gameObject.SetActive(false);
		
		for(int i = 0; i < this.bossSkillHUDs.Length; i++)
		{
			this.bossSkillHUDs[i].Pause();
		}
	}
	
	public void ShowHUD()
	{
		enemyInfoRoot.gameObject.SetActive(true);
		this.bossSkillHUDRootUIGrid.gameObject.SetActive(true);
		
		for(int i = 0; i < this.bossSkillHUDs.Length; i++)
		{
			this.bossSkillHUDs[i].Resume();
		}
	}
	
	public void ResetCoolDown()
	{
		for(int i = 0; i < this.bossSkillHUDs.Length; i++)
		{
			this.bossSkillHUDs[i].ResetCoolDown();
		}
	}
	
	public void Stun(float inputTime)
	{
		for(int i = 0; i < this.bossSkillHUDs.Length; i++)
		{
			// Every slot receives the subtraction, but only active slots on enabled objects count
			// back up from it.
			this.bossSkillHUDs[i].Stun(inputTime);
		}
	}
	
	public UILabel rageInfoLabel;
	
	public void SetBossRageInfo(BattleManagerBossRageManager inputBossRageManager)
	{
		this.rageInfoLabel.text = inputBossRageManager.GetRageInfoString();
	}
	
	public void ShowSkillDetail()
	{
		this.theEnemySkillDetailPanel.gameObject.SetActive(true);
		// The panel is given this HUD itself and reads its state.
		this.theEnemySkillDetailPanel.ApplyInfo(this);
	}
	
	public void HideSkillDetail()
	{
		this.theEnemySkillDetailPanel.gameObject.SetActive(false);
	}
	
	#region Ladder
	
	public GameObject ladderBossHUDRoot;
	public UILabel accumulatedDamageLabel;
	
	#endregion
	
	#region For Skill Battle
	
	public GameObject SkillBossHUDRoot;
	public UILabel skillDamageLabel;
	public UILabel skillClickNumLabel;
	
	#endregion
	
	#region For Guild Boss
	
	public GameObject guildBossHUDRoot;
	public UILabel guildBossAccumulatedDamageLabel;
	public UILabel nextPtThresholdLabel;
	public UILabel recentPtLabel;
	
	#endregion
	
	#region For Survivor
	
	public GameObject survivorBossHUDRoot;
	
	#endregion
	

}
