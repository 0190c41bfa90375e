/*
 * Shows the end-of-battle result: stars and a rank graphic for the result, then a two-stage
 * animation that reveals the reward items. Animation events call PlayParticle and
 * OnAnimationFinished, and OnSecondAnimationFinished arrives through a receiver. Until that last
 * event, Hide does nothing, while HideWithoutAnimationCheck closes at once. Closing runs the
 * callback given to SetBattleResult once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleResultPanel : MonoBehaviour
{
	public GameObject[] shinningStars;

	public GameObject[] resultRankInfos;

	public GameObject[] resultRankInfoForDModes;

	private Action OnPanelClosedEvent;

	private bool inCountDown;

	private float targetWaitTime;

	private float accumulatedTime;

	/// <summary>
	/// True from SetBattleResult until the second animation ends.
	/// </summary>
	private bool inAnimation;

	private List<C_Item> rewardItemListCache = new List<C_Item>();

	public ParticleSystem theParticleSystemOnWinMark;

	public UIPanel getRewardPanel;

	public BattleResultPanelRewardItemRoot theRewardRoot;

	public Animation secondPartAnimation;

	private void Show()
	{
		base.gameObject.SetActive(true);
	}

	private void Update()
	{
		if (inCountDown)
		{
			accumulatedTime += Time.deltaTime;
			// The countdown flag is cleared before calling Hide, so the countdown makes one
			// attempt to close.
			if (accumulatedTime >= targetWaitTime)
			{
				inCountDown = false;
				Hide();
			}
		}
	}

	private void StartCountDown()
	{
		inCountDown = true;
		targetWaitTime = 10f;
		accumulatedTime = 0f;
	}

	public void SetBattleResult(int inputBattleResult, Action inputAction, bool needToCountDown)
	{
		SetBattleResult(inputBattleResult, inputAction, needToCountDown, new List<C_Item>());
	}

	public void SetBattleResult(int inputBattleResult, Action inputAction, bool needToCountDown, List<C_Item> inputRewardItemList)
	{
		OnPanelClosedEvent = inputAction;
		Show();
		if (needToCountDown)
		{
			StartCountDown();
		}
		else
		{
			inCountDown = false;
			Debug.LogError("Donnot needToCountDown");
		}
		for (int i = 0; i < shinningStars.Length; i++)
		{
			// The result counts the lit stars, e.g. 2 lights the first two.
			shinningStars[i].SetActive(i + 1 <= inputBattleResult);
		}
		// DModeBossStage uses its own rank graphics. In either case only the graphic at index
		// result - 1 is shown, and the other set is hidden.
		if (BattleManager.Instance.RecentBattleStageTypeCache != BattleStageType.DModeBossStage)
		{
			for (int j = 0; j < resultRankInfos.Length; j++)
			{
				resultRankInfos[j].SetActive(inputBattleResult == j + 1);
			}
			for (int k = 0; k < resultRankInfoForDModes.Length; k++)
			{
				resultRankInfoForDModes[k].SetActive(false);
			}
		}
		else
		{
			for (int l = 0; l < resultRankInfos.Length; l++)
			{
				resultRankInfos[l].SetActive(false);
			}
			for (int m = 0; m < resultRankInfoForDModes.Length; m++)
			{
				resultRankInfoForDModes[m].SetActive(inputBattleResult == m + 1);
			}
		}
		GetComponent<Animation>().Play();
		inAnimation = true;
		rewardItemListCache.Clear();
		// Rewards are cached until the first animation ends, when they are laid out.
		rewardItemListCache.AddRange(inputRewardItemList);
		getRewardPanel.alpha = 0f;
		base.transform.localPosition = Vector3.zero;
	}

	public void Hide()
	{
		if (!inAnimation)
		{
			HideImple();
		}
	}

	public void HideWithoutAnimationCheck()
	{
		if (inAnimation)
		{
			Debug.LogError("确实地防止了在动画中过掉的问题");
		}
		HideImple();
	}

	private void HideImple()
	{
		base.gameObject.SetActive(false);
		// Cleared after the call, so the callback runs once per SetBattleResult.
		if (OnPanelClosedEvent != null)
		{
			OnPanelClosedEvent();
			OnPanelClosedEvent = null;
		}
		// Resets the reward panel to hidden and stops its fade, so the next showing starts from
		// alpha 0.
		getRewardPanel.alpha = 0f;
		TweenAlpha tweenAlpha = getRewardPanel.GetComponent<TweenAlpha>();
		if (tweenAlpha != null)
		{
			tweenAlpha.enabled = false;
		}
	}

	public void OnMaskClicked()
	{
		Hide();
	}

	public void OnAnimationFinished()
	{
		theParticleSystemOnWinMark.gameObject.SetActive(false);
		theRewardRoot.ApplyInfo(rewardItemListCache);
		// Fades the reward panel to full opacity over 2 seconds while the second animation plays.
		TweenAlpha.Begin(getRewardPanel.gameObject, 2f, 1f);
		secondPartAnimation.Play();
	}

	public void OnSecondAnimationFinished()
	{
		inAnimation = false;
	}

	public void PlayParticle()
	{
		theParticleSystemOnWinMark.gameObject.SetActive(true);
		theParticleSystemOnWinMark.Play();
	}
}
