/*
 * Shows one skill slot. Init loads the skill and retinue sprites for a PlayerSkillInfo, and
 * ApplySkillInfo refreshes the cooldown bar, the charge count and which icon shows. OnPress and
 * the drag events tell a tap from a hold: holding 0.5 seconds opens the detail panel. A shorter
 * release calls HomeMadeClick, which asks thePlayerHUD to fire the skill only when a charge is
 * left.
 */
using UnityEngine;

/// <summary>
/// 玩家显示在战斗场景中的技能ui
/// </summary>
public class PlayerSkillHUD : MonoBehaviour
{
	/// <summary>
	/// 技能所关联的playerhudcache
	/// </summary>
	public PlayerHUD thePlayerHUD;
	/// <summary>
	/// 关于哪个随从的显示
	/// </summary>
	public UISprite retinueIcon;
	/// <summary>
	/// 关于哪个技能的显示
	/// </summary>
	public UISprite skillIcon;
	/// <summary>
	/// 冷却slider
	/// </summary>
	public UISlider skillIconCooldownSlider;
	/// <summary>
	/// 充能次数label
	/// </summary>
	public UILabel chargeTimesLabel;

	/// <summary>
	/// 当前技能信息
	/// </summary>
	public PlayerSkillInfo playerSkillInfoCache;

	public int skillID;

	public SkillSmallDetailPanel relatedSkillSmallDetailPanel;


	bool isDown = false;
	float accumulatedIsDownTime = 0;
	/// <summary>
	/// Seconds a press must last to count as a hold instead of a tap.
	/// </summary>
	float isDownTimeThreshold = 0.5f;

	public bool isReady
	{
		get{
			return playerSkillInfoCache.chargeTimes > 0;
		}
	}

	bool _isLocked;

	public bool IsLocked
	{
		get
		{
			return _isLocked;
		}

		set
		{
			_isLocked = value;

			lockedMark.SetActive(value);
			normalBack.SetActive(value);
			emptySlotBack.SetActive(!value);
		}
	}

	public GameObject lockedMark;
	public GameObject normalBack;
	public GameObject emptySlotBack;

	void Start()
	{

	}

	/// <summary>
	/// Holding past the threshold shows the detail panel; once the slot is not pressed, the panel
	/// hides and the timer resets, so each press is timed from zero.
	/// </summary>
	void Update()
	{
		if (isDown)
		{
			accumulatedIsDownTime += Time.deltaTime;
			if (accumulatedIsDownTime >= isDownTimeThreshold)
			{
				relatedSkillSmallDetailPanel.gameObject.SetActive(true);
			}
		}
		else
		{
			relatedSkillSmallDetailPanel.gameObject.SetActive(false);
			accumulatedIsDownTime = 0;
		}
	}

	/// <summary>
	/// 用传入的技能信息初始化
	/// </summary>
	public void Init(PlayerSkillInfo inputSkillInfo)
	{
		playerSkillInfoCache = inputSkillInfo;

		relatedSkillSmallDetailPanel.gameObject.SetActive(false);

		// A skill ID of 0 or less means an empty slot; its collider is disabled so it takes no
		// presses.
		if (inputSkillInfo.skillID <= 0)
		{
			GetComponent<Collider>().enabled = false;
			skillIcon.gameObject.SetActive(false);
			skillIconCooldownSlider.gameObject.SetActive(false);
			retinueIcon.gameObject.SetActive(false);
			chargeTimesLabel.text = string.Empty;
		}
		else
		{
			GetComponent<Collider>().enabled = true;
			// Advanced skills load config level 2, others level 1.
			RetinueSkillConfigManager.RetinueActiveSkillConfig tempConfig = RetinueSkillConfigManager.GetRetinueActiveSkill(inputSkillInfo.skillID, inputSkillInfo.isAdvance ? 2 : 1);

			skillIcon.gameObject.SetActive(true);
			skillIcon.spriteName = tempConfig.icon;
			skillIconCooldownSlider.gameObject.SetActive(true);
			// The portrait is set but hidden; ApplySkillInfo chooses which icon shows from the
			// charge count.
			retinueIcon.gameObject.SetActive(false);
			var tempRetinueConfig = RetinueConfigManger.GetRetinueConfig(inputSkillInfo.retinueID);
			retinueIcon.spriteName = tempRetinueConfig.portrait;
			chargeTimesLabel.text = string.Empty;
			ApplySkillInfo(inputSkillInfo);
			relatedSkillSmallDetailPanel.ApplyInfo(tempConfig);
		}

	}

	bool isEnabled = true;

	private void DisableFunction()
	{
		isEnabled = false;
	}

	private void EnableFunction()
	{
		isEnabled = true;
	}

	public void ClearCoolDown()
	{
	}

	#region outerEvents

	public void OnPress(bool inputIsDown)
	{
		// A release counts as a tap only if the slot was pressed and held for less than the
		// threshold, and isDown is checked before it is overwritten. A release after 0.3 s fires
		// the skill; after 0.6 s the panel has already shown and nothing fires.
		if (isDown && !inputIsDown && accumulatedIsDownTime < isDownTimeThreshold)
		{
			HomeMadeClick();
		}

		isDown = inputIsDown;
	}

	public void OnDragOut(GameObject whatEver)
	{
		// Dragging off the slot cancels the press, so the later release fires nothing.
		isDown = false;
	}

	public void OnDragOver(GameObject whatEver)
	{
		isDown = true;
	}

	public void HomeMadeClick()
	{
		if (isEnabled)
		{
			if (skillID >= 0)
			{
				if (playerSkillInfoCache.chargeTimes > 0)
				{
					thePlayerHUD.OnSkillClicked(playerSkillInfoCache.retinueID, playerSkillInfoCache.skillID, playerSkillInfoCache.isAdvance);
				}
				else
				{
					Debug.LogWarning("NotCooldDownYet");
				}
			}
			else
			{
				Debug.LogWarning("SkillID < 0");
			}
		}
	}

	#endregion

	/// <summary>
	/// Does nothing for a retinue ID of 0 or less.
	/// </summary>
	public void ApplySkillInfo(PlayerSkillInfo inputSkillInfo)
	{
		//检验是否需要更新
		if (inputSkillInfo.retinueID > 0)
		{
			if (inputSkillInfo.chargeTimes < inputSkillInfo.maxChargeTimes)
			{
				// The bar shows the cooldown left for the next charge: cooldown 10 with 4
				// accumulated gives 0.6. With full charges it is 0.
				skillIconCooldownSlider.value = ((inputSkillInfo.coolDownInSecond - inputSkillInfo.accumulatedTime) / inputSkillInfo.coolDownInSecond);
			}
			else
			{
				skillIconCooldownSlider.value = 0;
			}
			chargeTimesLabel.text = inputSkillInfo.chargeTimes.ToString() + "/" + inputSkillInfo.maxChargeTimes.ToString();

			// The skill icon shows while a charge is available; otherwise the retinue portrait
			// shows.
			if (inputSkillInfo.chargeTimes > 0)
			{
				skillIcon.gameObject.SetActive(true);
				retinueIcon.gameObject.SetActive(false);
			}
			else
			{
				skillIcon.gameObject.SetActive(false);
				retinueIcon.gameObject.SetActive(true);
			}
		}
	}
}
