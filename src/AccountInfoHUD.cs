/*
 * Drives the battle-screen header: player account figures, the area progress bar, the boss-fight
 * button and the area title for each battle mode. ApplyPlayerInfo refreshes name, currencies,
 * level, XP, stamina and the reborn mark, and stores the level so a later call can play the
 * level-up sound and particle. Each Apply…Info or Apply…Brief method sets the header for one mode;
 * the normal-stage one goes through UpdateProgressBar, which stores a target that Update eases the
 * bar toward every frame. PlayStageCompleteEffect pauses battle, then two seconds later resumes it
 * and starts the boss fight.
 */
using UnityEngine;
using System.Collections;

public class AccountInfoHUD : MonoBehaviour {
	public GameObject accountHeadMale;
	public GameObject accountHeadFemale;
    public UILabel nameLabel;
	public UILabel goldLabel;
	public UILabel crystalLabel;
	public UILabel accountLevelLabel;

    /// <summary>
    /// Written only by ApplyPlayerInfo and read by OnGoToRebornBtnClicked, so the button acts on
    /// the state from the most recent player refresh.
    /// </summary>
    bool canGotoReborn = false;
    public UILabel battlePowerLabel;
    public GameObject gotoRebornMark;
    public GameObject xpBarRoot;
	public UISlider xpSlider;
	public UILabel xpLabel;
    public GameObject rebornStoneProgressBarRoot;
    public UISlider rebornStoneProgressBarSlider;
    public UILabel rebornStoneProgressBarLabel;
    public UILabel rebornTimesLabel;
    public UISlider bossChallengeTimesSlider;
    public UILabel bossChallengeTimesLabel;
    
	public UILabel areaNameLabel;
	public UILabel areaProgressLabel;
	public UIProgressBar areaProgressBar;
    /// <summary>
    /// Value the bar is easing toward; written by UpdateProgressBar.
    /// </summary>
    float targetAreaProgressBarValueCache;
    /// <summary>
    /// Unclamped value currently shown; Update moves it toward the target and stops once the two
    /// are equal.
    /// </summary>
    float recentAreaProgressBarValue;
    /// <summary>
    /// Write-only; clamps to the range 0.013 to 0.975 before touching the bar, so 1.0 shows as
    /// 0.975 and 0 as 0.013. Code that assigns areaProgressBar.value directly skips this clamp.
    /// </summary>
    public float AreaProgressBarValue 
	{
		set{
			float modifyValue = Mathf.Min(0.975f, value);
            modifyValue = Mathf.Max(0.013f,modifyValue);
			areaProgressBar.value = modifyValue;
		}
	}
    public GameObject areaProgressBarThumb;
	
	public GameObject fightBossBtnRoot;
    public UIButton fightBossBtn;
	public GameObject challengeBossAvailableRoot;
	public UILabel fightBossLabel;



	public Transform levelUpParent;
	public ParticleSystem levelUpParticle;

    public GameObject returnBtn;
	void Update ()
	{
        // The exact float comparison ends the animation because the snap branch below copies the
        // target, making the two values equal.
        if (this.recentAreaProgressBarValue != this.targetAreaProgressBarValueCache)
        {
            // Within 0.001 of the target the value snaps to it, since the Lerp below only ever
            // closes part of the gap.
            if (Mathf.Abs(this.targetAreaProgressBarValueCache - this.recentAreaProgressBarValue) < 0.001f)
            {
                this.recentAreaProgressBarValue = this.targetAreaProgressBarValueCache;
				this.AreaProgressBarValue = this.recentAreaProgressBarValue;
				this.areaProgressLabel.text = string.Empty;
                
            } else {
				// Closes 5% of the remaining gap per frame, so the speed depends on frame rate.
				// Example: easing from 0.2 toward 0.6 gives 0.22, then 0.238, and so on.
				this.recentAreaProgressBarValue = Mathf.Lerp(this.recentAreaProgressBarValue, this.targetAreaProgressBarValueCache,0.05f);
				this.AreaProgressBarValue = this.recentAreaProgressBarValue;
				this.areaProgressLabel.text = string.Empty;
            }
            
        }
	}

    /// <summary>
    /// Level seen on the previous ApplyPlayerInfo call; starts at 0.
    /// </summary>
    private int lastPlayerLevel;
	public void ApplyPlayerInfo(C_PlayerInfo inputInfo,bool checkLevelUp)
	{
		// A null input leaves every label unchanged.
		if (inputInfo != null)
		{
            this.accountHeadMale.SetActive(inputInfo.IsMale);
            this.accountHeadFemale.SetActive(!inputInfo.IsMale);
			this.nameLabel.text = inputInfo.Name;
			this.goldLabel.text = HelperTools.TranslateDoubleToGString(inputInfo.Gold);
			this.crystalLabel.text = inputInfo.Diamond.ToString();
			this.accountLevelLabel.text = inputInfo.Lv.ToString ();
            int currentLevelWithinReborn = inputInfo.Lv;
            int requiredLevelFormaxLevel = (inputInfo.rebornTimes + 1) * 100;
            // f reduces to (Lv - rebornTimes*100) / 100. Example: with rebornTimes 1 and Lv 200,
            // the requirement is 200 and f = (200 - 200 + 100) / 100 = 1; at Lv 150, f = 0.5.
            float f = ((float)currentLevelWithinReborn - requiredLevelFormaxLevel + 100) / 100;
            // When checkLevelUp is true, any difference from the stored level triggers the effect,
            // a drop included; while lastPlayerLevel is still 0, the first such call fires too.
            if (checkLevelUp && lastPlayerLevel != inputInfo.Lv)
            {
                this.PlayLevelUpEffect();
            }
            // Stored even when checkLevelUp is false, so a silent refresh does not cause the
            // effect on the next checked call.
            this.lastPlayerLevel = inputInfo.Lv;
            PlayerEXPConfigManager.RebornConfig rebornConfig = PlayerEXPConfigManager.GetRebornConfig(inputInfo.rebornTimes);
            // a is the count from GetItemNum(50002), checked against needRebornStoneNum from the
            // reborn config for the current rebornTimes.
            double a = inputInfo.GetItemNum(50002);
            bool d = a >= rebornConfig.needRebornStoneNum;
            // The mark shows only when f is at least 1 and the item count is met; if either falls
            // short, it is cleared.
            if (f >= 1f && d)
            {
                this.canGotoReborn = true;
                this.gotoRebornMark.SetActive(true);
            }
            else {
                this.canGotoReborn = false;
                this.gotoRebornMark.SetActive(false);
            }
            double num2 = PlayerEXPConfigManager.GetExpNeedForLevel(inputInfo.Lv);
            // Fill is Exp divided by the amount needed for the current level, e.g. 50 of 200 gives
            // 0.25.
            float num3 = (float)(inputInfo.Exp / num2);
            this.xpSlider.value = num3;
            this.xpLabel.text = HelperTools.TranslateDoubleToGString(inputInfo.Exp) + "/" + HelperTools.TranslateDoubleToGString(num2);
            this.rebornStoneProgressBarLabel.text = a.ToString() + "/" + rebornConfig.needRebornStoneNum.ToString();
            if (this.rebornTimesLabel != null)
            {
				this.rebornTimesLabel.text = inputInfo.rebornTimes.ToString() + LSCManager.GetLS(LSInfo.转);
            }
            // Stamina is read from GameData.Instance.playerInfo, not from inputInfo, against a
            // fixed cap of 200; 150 gives a fill of 0.75.
            this.bossChallengeTimesSlider.value = (float)GameData.Instance.playerInfo.Stamina / 200f;
            this.bossChallengeTimesLabel.text = GameData.Instance.playerInfo.Stamina.ToString() + " / 200";
            // Battle power is also read from GameData rather than from inputInfo.
            this.SetBattlePowerLabel();
		}
	}
	

	/// <summary>
	/// The only mode that shows the fight-boss button and the bar thumb. When a brief exists, it
	/// titles the area as 【difficulty】name and snaps the bar with UpdateProgressBar(true).
	/// </summary>
	public void ApplyNormalStageBrief()
	{
        this.fightBossBtnRoot.SetActive(true);
        this.areaProgressBarThumb.SetActive(true);
        if (GameData.Instance.recentNormalStageBrief != null)
        {
            StageConfigManager.SmallStageConfig theSmallStageConfig = StageConfigManager.GetSmallStageConfig(GameData.Instance.recentNormalStageBrief.stageID);
            string difficult = HelperTools.GetLevelDifficultName(GameData.Instance.recentNormalStageBrief.rankID);
            areaNameLabel.text = "【" + difficult + "】" +  theSmallStageConfig.name;
            this.UpdateProgressBar(true);
        }
        this.returnBtn.SetActive(true);
        // Each mode setter hides the level-up particle, cutting short any effect still showing.
        levelUpParticle.gameObject.SetActive(false);
    }
	
	/// <summary>
	/// Hides the boss button and thumb and fills the bar through the clamped setter, so it shows
	/// 0.975.
	/// </summary>
	public void ApplyBossStageBrief()
	{
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        if (GameData.Instance.recentBossStageBrief != null)
        {
            StageConfigManager.SmallStageConfig theSmallStageConfig = StageConfigManager.GetSmallStageConfig(GameData.Instance.recentBossStageBrief.stageID);
            string difficult = HelperTools.GetLevelDifficultName(GameData.Instance.recentBossStageBrief.rankID);
            areaNameLabel.text = "【" + difficult + "】" + theSmallStageConfig.name;
            UpdateProgressBarForBossBattle();
        }
        this.returnBtn.SetActive(true);
        levelUpParticle.gameObject.SetActive(false);
    }
    /// <summary>
    /// Here recentBossStageBrief.stageID is looked up as a big stage, and the title uses the last
    /// small stage in its containingSmallStageList; an empty list would throw at that index.
    /// </summary>
    public void ApplyDModeBossStageBrief()
    {
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        if (GameData.Instance.recentBossStageBrief != null)
        {
            StageConfigManager.BigStageConfig theBigStageConfig = StageConfigManager.GetBigStageConfig(GameData.Instance.recentBossStageBrief.stageID);
            StageConfigManager.SmallStageConfig theSmallStageConfig = StageConfigManager.GetSmallStageConfig(theBigStageConfig.containingSmallStageList[theBigStageConfig.containingSmallStageList.Count- 1]);
            string difficult = HelperTools.GetLevelDifficultName(GameData.Instance.recentBossStageBrief.rankID);
            areaNameLabel.text = "【" + difficult + "】" + theSmallStageConfig.name;
            UpdateProgressBarForBossBattle();
        }
        this.returnBtn.SetActive(true);
        levelUpParticle.gameObject.SetActive(false);
    }
    
	/// <summary>
	/// Fixed-title modes set the bar straight to 1, skipping the clamp, though Update keeps
	/// overwriting it through the setter while an earlier easing is still under way. Only this mode
	/// and the wanted, guild-boss and preaching modes hide the return button.
	/// </summary>
	public void ApplyGoblinStageInfo()
	{
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        this.areaNameLabel.text = LSCManager.GetLS(LSInfo.石川五右卫门的宝藏库);
        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(false);
        levelUpParticle.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// The title is the boss name looked up from GameData.Instance.damageLadderEnemyID.
    /// </summary>
    public void ApplyLadderStageInfo()
    {
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(GameData.Instance.damageLadderEnemyID);
        this.areaNameLabel.text = bossConfig.name;

        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(true);
        levelUpParticle.gameObject.SetActive(false);
    }
    
    public void ApplySkillStageInfo()
    {
		this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        this.areaNameLabel.text = LSCManager.GetLS(LSInfo.技巧试炼);

        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(true);
        levelUpParticle.gameObject.SetActive(false);
    }
	
    public void ApplySecretPlaceInfo()
    {
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        this.areaNameLabel.text = LSCManager.GetLS(LSInfo.秘境);

        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(true);
        levelUpParticle.gameObject.SetActive(false);
    }
	
	public void ApplyWantedStageInfo()
	{
		this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
        this.areaNameLabel.text = LSCManager.GetLS(LSInfo.悬赏任务);

        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(false);
        levelUpParticle.gameObject.SetActive(false);
    }

    public void ApplyGuildBossStageInfo()
    {
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
      
        // The title is the name of the boss in GameData.Instance.unionBossInfo.
        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(GameData.Instance.unionBossInfo.bossID);
        areaNameLabel.text = bossConfig.name;
        
        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(false);
        levelUpParticle.gameObject.SetActive(false);
    }

    public void ApplySurvivorTrialStageInfo(int waveNum, string bossName)
    {
        this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);

        // The localized template is followed by "-{1}", so bossName always appears after a dash;
        // waveNum fills {0} only if the template contains that placeholder.
        areaNameLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_波)+"-{1}", waveNum, bossName);
        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
        this.returnBtn.SetActive(true);
        levelUpParticle.gameObject.SetActive(false);
    }
    
	public void ApplyPreachingStageInfo()
	{
		this.fightBossBtnRoot.SetActive(false);
        this.areaProgressBarThumb.SetActive(false);
       
        // The title is the name of the boss in GameData.Instance.preachingBossID.
        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(GameData.Instance.preachingBossID);
        areaNameLabel.text = bossConfig.name;

        this.areaProgressLabel.text = string.Empty;
        this.areaProgressBar.value = 1f;
		this.returnBtn.SetActive(false);
        levelUpParticle.gameObject.SetActive(false);
    }

    /// <summary>
    /// The sound plays on every call. The particle restarts only if it is inactive, so repeated
    /// level-ups within the one-second window start no extra coroutine.
    /// </summary>
    void PlayLevelUpEffect()
    {
        NGUITools.PlaySound(BattleManager.Instance.levelUpClip,0.1f);
        if (!levelUpParticle.gameObject.activeSelf)
        {
            levelUpParticle.gameObject.SetActive(true);
            levelUpParticle.Play();
            StartCoroutine(DelayedHideLevelUpParticle());
        }
    }
    
    IEnumerator DelayedHideLevelUpParticle()
    {
        // WaitForSeconds runs on scaled time, so a time scale of zero delays the hide.
        yield return new WaitForSeconds(1);

        levelUpParticle.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Reads GameData.Instance.recentNormalStageBrief without a null check, so a brief must be in
    /// place. With isInit true, the bar and both caches snap to the new value; with false, only the
    /// target is set and Update animates toward it.
    /// </summary>
    public void UpdateProgressBar(bool isInit)
    {
        StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(GameData.Instance.recentNormalStageBrief.stageID);
        // recentProgress is treated as a percentage: 40 gives 0.4 and 100 gives 1.0.
        float areaProgress =  (float)GameData.Instance.recentNormalStageBrief.recentProgress / 100f ;
        // Values above 100 are logged and capped at 1, so neither the bar nor the boss check ever
        // sees more than full; smallStageConfig is used only in this log.
        if (areaProgress > 1.0f)
        {
            Debug.LogError("EpicFail areaProgress > 1.0f");
            Debug.LogError("GameData.Instance.recentNormalStageBrief.recentProgress = " + GameData.Instance.recentNormalStageBrief.recentProgress);
            Debug.LogError("smallStageConfig.progress = " + smallStageConfig.progress);
            areaProgress = 1.0f;
        }

        if (isInit)
        {
            this.areaProgressLabel.text = string.Empty;
			this.AreaProgressBarValue = areaProgress;
			this.recentAreaProgressBarValue = areaProgress;
            this.targetAreaProgressBarValueCache = areaProgress;
        }
        else
        {
            this.targetAreaProgressBarValueCache = areaProgress;
        }

        // The boss fight unlocks at full progress, which means recentProgress of 100 or more.
        bool isBossBattleAvailable = areaProgress >= 1.0f;
        if (isBossBattleAvailable)
        {
            this.fightBossBtn.SetState(UIButtonColor.State.Normal, true);
            this.challengeBossAvailableRoot.SetActive(true);
        }
        else
        {
            this.fightBossBtn.SetState(UIButtonColor.State.Disabled, true);
            this.challengeBossAvailableRoot.SetActive(false);
        }
        // Disabling the collider blocks clicks in addition to the visual Disabled state; the label
        // drops to half alpha to match.
        this.fightBossBtn.GetComponent<Collider>().enabled = isBossBattleAvailable;
        this.fightBossLabel.color = (!isBossBattleAvailable) ? new Color(1,1,1,0.5f) : new Color(1, 1, 1, 1f);
    }
    
    /// <summary>
    /// Pauses through BattleManager with the argument 4, waits two seconds in
    /// DelayedClickFightBossBtn, then resumes with the same 4 and fires the boss-fight click, so
    /// the boss fight starts without player input.
    /// </summary>
    public void PlayStageCompleteEffect()
    {
        BattleManager.Instance.Pause(4);

        StartCoroutine(DelayedClickFightBossBtn());
    }
    
    IEnumerator DelayedClickFightBossBtn()
    {
        yield return new WaitForSeconds(2);

        BattleManager.Instance.Resume(4);
        BattleManager.Instance.OnFightBossBtnClicked();
    }

    /// <summary>
    /// Sets only the displayed value and leaves both caches unchanged; 1 is clamped to 0.975.
    /// </summary>
    public void UpdateProgressBarForBossBattle()
    {
        this.areaProgressLabel.text = string.Empty;
        this.AreaProgressBarValue = 1f;
    }

    public void SetBattlePowerLabel()
    {
        this.battlePowerLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.playerBattleInfo.battlePower);
    }

    /// <summary>
    /// Acts only when the last ApplyPlayerInfo allowed reborn, rebornTimes is above 0 and the
    /// recent battle stage type is StageLevel1; it then loads the main scene onto the reborn panel.
    /// </summary>
    public void OnGoToRebornBtnClicked()
    {
        if (this.canGotoReborn)
        {
            if (GameData.Instance.playerInfo.rebornTimes > 0)
            {
                if (BattleManager.Instance.RecentBattleStageTypeCache == StageConfigManager.BigStageType.StageLevel1)
                {
                    LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.RebornPanel);
                }
            }
        }
    }

}
