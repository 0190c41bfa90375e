using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the tutorials (guides). CheckTutorial starts a tutorial the player has not finished
/// (GameData.playerInfo.GuideList) with its steps, the GuideConfig rows of that GuideID in Step
/// order; each step shows its guide button (the prefab "Guide_" + the row's ID under
/// GameDefine.UIGuidePath) under the scene's guide root with the row's GuideText, and the game
/// moves it on with OnTutorialStep when the player does what the step asks. A step without a guide
/// prefab is an empty step: it waits for the game (a loaded scene, a closed message box). After the last
/// step the server is told (SEND_GUIDE_DONE) and the caller's resume action runs. Lives on the
/// "Global" object, beside NetworkSys; LoadingManager gives it the widgets of each scene.
/// </summary>
public class TutorialManager : MonoBehaviour
{
	private static TutorialManager sInstance;

	public static TutorialManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = GameObject.Find("Global").GetComponent<TutorialManager>();
			}
			return sInstance;
		}
	}

	[NonSerialized]
	public GameObject theInvisibleMask;
	[NonSerialized]
	public UILabel theTutorialDialog;
	[NonSerialized]
	public GameObject theGuidePrefabRoot;
	[NonSerialized]
	public GameObject theFourMaskManager;

	private int recentTutorialID = -1;
	private bool recentTutorialIsForced;
	private List<m.GuideConfig> recentSteps;
	private bool recentStepIsEmpty;
	private int recentStepIndex;
	private Action onTutorialFinished;
	private GameObject recentGuideItem;

	public bool InTutorial
	{
		get { return recentTutorialID >= 0; }
	}

	void Awake()
	{
		sInstance = this;
	}

	public bool CheckTutorial(int tutorialID, bool isForced)
	{
		return CheckTutorial(tutorialID, isForced, null);
	}

	/// <summary>
	/// Starts the tutorial unless one is running, the player finished it before, or it has no
	/// steps. Gives whether it started; onFinished runs once it ends (a battle resumes from it).
	/// </summary>
	public bool CheckTutorial(int tutorialID, bool isForced, Action onFinished)
	{
		if (InTutorial)
		{
			return false;
		}
		if (GameData.Instance.playerInfo.GuideList.Contains(tutorialID))
		{
			return false;
		}

		List<m.GuideConfig> steps = GetSteps(tutorialID);
		if (steps.Count == 0)
		{
			return false;
		}

		recentTutorialID = tutorialID;
		recentTutorialIsForced = isForced;
		recentSteps = steps;
		recentStepIndex = 0;
		onTutorialFinished = onFinished;

		ShowRecentStep();
		return true;
	}

	/// <summary>
	/// The guide button the player pressed belongs to the step being shown; a press on a guide
	/// left over from an earlier step does nothing.
	/// </summary>
	public bool CheckRecentGuideItemAlreadyTriggered()
	{
		return InTutorial && recentGuideItem != null;
	}

	/// <summary>
	/// Moves to the next step, or ends the tutorial after its last one.
	/// </summary>
	public void OnTutorialStep()
	{
		if (!InTutorial)
		{
			return;
		}

		recentStepIndex++;
		if (recentStepIndex >= recentSteps.Count)
		{
			FinishTutorial();
		}
		else
		{
			ShowRecentStep();
		}
	}

	/// <summary>
	/// Moves on only when the running tutorial is tutorialID.
	/// </summary>
	public void OnTutorialStep(int tutorialID)
	{
		if (recentTutorialID == tutorialID)
		{
			OnTutorialStep();
		}
	}

	/// <summary>
	/// A step that shows no guide waits for the game: a loaded scene or a closed message box moves
	/// past it. Gives whether a tutorial is still running afterwards (a battle pauses for it).
	/// </summary>
	public bool OnTutorialStepForEmptyStep()
	{
		if (!InTutorial)
		{
			return false;
		}

		if (recentStepIsEmpty)
		{
			OnTutorialStep();
		}
		else if (recentGuideItem == null)
		{
			// The scene that held the guide is gone; the step is shown again in this one.
			ShowRecentStep();
		}
		return InTutorial;
	}

	/// <summary>
	/// Called by a guide once the screen it opened has settled.
	/// </summary>
	public void LateTutorialStep()
	{
		OnTutorialStep();
	}

	public void DelayedTutorialStep(float delay)
	{
		StartCoroutine(DelayedTutorialStepImpl(delay));
	}

	private IEnumerator DelayedTutorialStepImpl(float delay)
	{
		yield return new WaitForSeconds(delay);
		OnTutorialStep();
	}

	/// <summary>
	/// Drops the running tutorial without finishing it (back to the start scene, relogin); the
	/// server still counts it as not done, so it starts again later.
	/// </summary>
	public void Clear()
	{
		StopAllCoroutines();
		HideStep();
		recentTutorialID = -1;
		recentSteps = null;
		recentStepIndex = 0;
		onTutorialFinished = null;
	}

	private void FinishTutorial()
	{
		int finishedTutorialID = recentTutorialID;
		Action finishedAction = onTutorialFinished;

		HideStep();
		recentTutorialID = -1;
		recentSteps = null;
		recentStepIndex = 0;
		onTutorialFinished = null;

		if (!GameData.Instance.playerInfo.GuideList.Contains(finishedTutorialID))
		{
			GameData.Instance.playerInfo.GuideList.Add(finishedTutorialID);
		}
		NetSender.instance.SEND_GUIDE_DONE(finishedTutorialID);

		if (finishedAction != null)
		{
			finishedAction();
		}
	}

	private void ShowRecentStep()
	{
		HideStep();

		m.GuideConfig step = recentSteps[recentStepIndex];
		string guideName = "Guide_" + step.ID;
		GameObject guidePrefab = Resources.Load(GameDefine.UIGuidePath + guideName) as GameObject;
		bool isEmptyStep = guidePrefab == null;
		recentStepIsEmpty = isEmptyStep;

		if (theTutorialDialog != null)
		{
			theTutorialDialog.text = step.GuideText;
			theTutorialDialog.gameObject.SetActive(!string.IsNullOrEmpty(step.GuideText));
		}

		if (!isEmptyStep && theGuidePrefabRoot != null)
		{
			recentGuideItem = NGUITools.AddChild(theGuidePrefabRoot, guidePrefab);
			recentGuideItem.name = guideName;
		}

		if (recentTutorialIsForced)
		{
			// A forced guide darkens all but its button; an empty forced step takes no touches.
			if (theFourMaskManager != null)
			{
				theFourMaskManager.SetActive(!isEmptyStep);
			}
			if (theInvisibleMask != null)
			{
				theInvisibleMask.SetActive(isEmptyStep);
			}
		}
	}

	private static List<m.GuideConfig> GetSteps(int tutorialID)
	{
		List<m.GuideConfig> steps = new List<m.GuideConfig>();
		for (int i = 0; i < GuideConfigManager.guideConfigList.Count; i++)
		{
			if (GuideConfigManager.guideConfigList[i].GuideID == tutorialID)
			{
				steps.Add(GuideConfigManager.guideConfigList[i]);
			}
		}
		steps.Sort((a, b) => a.Step.CompareTo(b.Step));
		return steps;
	}

	private void HideStep()
	{
		if (recentGuideItem != null)
		{
			Destroy(recentGuideItem);
			recentGuideItem = null;
		}
		if (theTutorialDialog != null)
		{
			theTutorialDialog.gameObject.SetActive(false);
		}
		if (theFourMaskManager != null)
		{
			theFourMaskManager.SetActive(false);
		}
		if (theInvisibleMask != null)
		{
			theInvisibleMask.SetActive(false);
		}
	}
}
