/*
 * Runs one skill slot under BossHUD. Init checks MosASkillConfigManager's active-skill dictionary
 * to decide whether the ID is active or passive. An active slot counts seconds in Update while
 * neither it nor BattleManager is paused. When the count reaches maxCoolDown it resets to zero and
 * asks theBossHUD to fire the skill. A passive slot shows a full icon and its passive effect and
 * never counts.
 */
using UnityEngine;

public class BossSkillHUD : MonoBehaviour
{
	public BossHUD theBossHUD;
	
	public UILabel skillNameLabel;
	public UISprite skillIcon;
	public UISlider skillIconCooldownSlider;

	public GameObject passiveSkillEffect;
	
	public bool isActiveSkill;
	
	public int skillID;
	public float maxCoolDown;
	public float recentAccumulatedCoolDown;
	bool isPause;
	
	float recentAccumulatedCoolDownWhenInit;
	float recentCoolDownPercentageWhenInit;
	
	void Update()
	{
		if(isActiveSkill && !isPause && !BattleManager.Instance.IsPause())
		{
			recentAccumulatedCoolDown += Time.deltaTime;
			// The count is capped at maxCoolDown so the exact equality test below can fire.
			recentAccumulatedCoolDown = Mathf.Min(recentAccumulatedCoolDown, maxCoolDown);
			// A Stun can push the count below zero; Max shows that as no progress. For example,
			// with a 10 s cooldown and a count of -2, the slider stays empty and the next trigger
			// comes 12 s later.
			SetProgress(Mathf.Max(recentAccumulatedCoolDown, 0f) / maxCoolDown);
			
			if(recentAccumulatedCoolDown == maxCoolDown)
			{
				TriggerAction();
			}
		}
	}
	
	public void SetProgress(float restTimePercent)
	{
		// The slider holds the remaining share: progress 0.25 gives 0.75, and progress 1 gives an
		// empty slider.
		skillIconCooldownSlider.value = 1 - restTimePercent;
	}
	
	public void Init(int inputSkillID, EnemyBattleInfo enemyBattleInfo)
	{
		recentAccumulatedCoolDown = 0;
		SetProgress(0f);
		
		skillID = inputSkillID;
		
		if(MosASkillConfigManager.monsterActiveConfigDic.ContainsKey(inputSkillID))
		{
			isActiveSkill = true;
			
			MosASkillConfigManager.MonsterActiveSkillConfig bossSkillConfig = MosASkillConfigManager.GetMonsterActiveSkill(inputSkillID);
			skillIcon.spriteName = bossSkillConfig.skillIcon;
			skillNameLabel.text = bossSkillConfig.name;
			
			// A zero multiplier is replaced with 1 on the caller's EnemyBattleInfo object itself.
			if(enemyBattleInfo.coolDownMultiplier == 0)
			{
				enemyBattleInfo.coolDownMultiplier = 1;
			}
			
			// For example, 10000 ms with a first-round value of 4000 ms and multiplier 1 gives
			// maxCoolDown 10 s and a starting count of 6 s, so the first trigger comes 4 s in.
			maxCoolDown = (float)(bossSkillConfig.coolDownInMilliSecond / 1000f * enemyBattleInfo.coolDownMultiplier);
			float normalCoolDownPercentage = 1 - (bossSkillConfig.coolDownInMilliSecondForFirstRound / bossSkillConfig.coolDownInMilliSecond);
			recentAccumulatedCoolDown = (float)((bossSkillConfig.coolDownInMilliSecond - bossSkillConfig.coolDownInMilliSecondForFirstRound) / 1000f * enemyBattleInfo.coolDownMultiplier);
			SetProgress(normalCoolDownPercentage);
			
			// ResetCoolDown restores these starting values.
			recentAccumulatedCoolDownWhenInit = recentAccumulatedCoolDown;
			recentCoolDownPercentageWhenInit = normalCoolDownPercentage;
			
			// A negative config ID hides the slot after it has been set up.
			if(bossSkillConfig.ID < 0)
			{
				gameObject.SetActive(false);
			}
			
			passiveSkillEffect.SetActive(false);
		}
		else
		{
			isActiveSkill = false;
			
			MosASkillConfigManager.MonsterPassiveSkillConfig bossSkillConfig = MosASkillConfigManager.GetMonsterPassiveSkill(inputSkillID);
			skillIcon.spriteName = bossSkillConfig.icon;
			skillNameLabel.text = bossSkillConfig.name;
			
			if(bossSkillConfig.ID < 0)
			{
				gameObject.SetActive(false);
			}
			
			SetProgress(1f);
			
			passiveSkillEffect.SetActive(true);
		}
	}
	
	public void Pause()
	{
		isPause = true;
	}
	
	public void Resume()
	{
		isPause = false;
	}
	
	public void Stun(float inputTime)
	{
		recentAccumulatedCoolDown -= inputTime;
	}
	
	void OnClick()
	{
	}
	
	
	void TriggerAction()
	{
		if(isActiveSkill)
		{
			// The count is zeroed before the callback so the next cycle starts from empty.
			recentAccumulatedCoolDown = 0;
			theBossHUD.OnSkillClicked(skillID);
		}
	}
	
	public void ResetCoolDown()
	{
		if(isActiveSkill)
		{
			recentAccumulatedCoolDown = recentAccumulatedCoolDownWhenInit;
			SetProgress(recentCoolDownPercentageWhenInit);
		}
	}

}
