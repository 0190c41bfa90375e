/*
 * Shows the outcome of a simulated battle and moves it through timed phases. SetScore fades the
 * panel in and picks a flow from the two totals. When both sides scored, each side's prop root
 * flies in its entries one by one. The prop roots call back here to raise the running scores and
 * to report when that side is done. Once both sides have reported, a delayed coroutine shows the
 * win or lose mark and fades in the reward panel. When only the left side scored, or the left
 * scored nothing, a great-win or epic-fail animation plays instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleSimulationResultPanel : MonoBehaviour {
	
	public GameObject countPointRoot;
	public UISprite leftPlayerPortrait;
	public UILabel leftPlayerNameLabel;
	public UILabel leftPointLabel;
	public UISprite rightPlayerPortrait;
	public UILabel rightPlayerNameLabel;
	public UILabel rightPointLabel;
	public BattleSimulationResultPanelCountPointPropRoot leftCountPointPropRoot;
	public BattleSimulationResultPanelCountPointPropRoot rightCountPointPropRoot;
	public GameObject greatWinOrEpicFailRoot;
	public GameObject greatWinRoot;
	public GameObject epicFailRoot;
	public Animation greateWinAnimation;
	public Animation epicFailAnimation;
	public GameObject getItemRoot;
	public GeneralItem theRewardItem1;
	public GeneralItem theRewardItem2;
	public GeneralItem theRewardItem3;
	public GameObject confirmBtnOnGetItemRoot;
	public GameObject replayBtnOnGetItemRoot;
	public GameObject vsMark;
	public GameObject winMarkRoot;
	public Animation winMarkAnimation;
	public GameObject loseMarkRoot;
	public Animation loseMarkAnimation;
	
	public Transform leftRewardPosition;
	public Transform middleLeftRewardPosition;
	public Transform middleRewardPosition;
	public Transform middleRightRewardPosition;
	public Transform rightRewardPosition;
	
	/// <summary>
	/// Cleared when the opening fade finishes, in any of the three flows.
	/// </summary>
	public bool inFadingAnimation = false;
	
	/// <summary>
	/// Running scores shown during the count-up; they are set through the properties below so the
	/// labels stay in step with them.
	/// </summary>
	private int recentLeftPoint = 0;
	private int recentRightPoint = 0;
	
	/// <summary>
	/// The outcome passed to SetScore, read only after the delay in DelayedShiftToGetItemPhase to
	/// choose between the win mark and the lose mark.
	/// </summary>
	private bool isWinCache = false;
	
	/// <summary>
	/// Each is set when that side's prop root reports its fly-in finished, and both must be true
	/// before the reward phase starts.
	/// </summary>
	private bool leftIsFinished = false;
	private bool rightIsFinished = false;
	
	/// <summary>
	/// Ensures the reward coroutine is started only once per run, even if finish reports repeat.
	/// </summary>
	private bool everShiftToGetItem = false;
	
	/// <summary>
	/// The setter also writes the label, so assigning 0 in SetScore visibly resets the score.
	/// </summary>
	public int RecentLeftPoint {
		get {
			return recentLeftPoint;
		}
		set {
			recentLeftPoint = value;
			leftPointLabel.text = recentLeftPoint.ToString();
		}
	}
	
	public int RecentRightPoint {
		get {
			return recentRightPoint;
		}
		set {
			recentRightPoint = value; 
			rightPointLabel.text = recentRightPoint.ToString();
		}
	}
	
	public void PopUp() {
		this.gameObject.SetActive(true);
	}
	
	public void Close() {
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Fills in names and portraits, picks a flow from the totals, lays out the rewards and caches
	/// the outcome. Each flow starts the panel at alpha 0.05 and tweens it to 1 over one second.
	/// The tween's callback then starts that flow's next phase.
	/// </summary>
	public void SetScore(BattleSimulationOneSideCountPointStruct inputLeftInfo, BattleSimulationOneSideCountPointStruct inputRightInfo, bool isWin, List<C_Item> rewardList) {
		this.PopUp();
		
		leftPlayerPortrait.spriteName = inputLeftInfo.playerPortraitName;
		leftPlayerNameLabel.text = inputLeftInfo.playerName;
		
		rightPlayerPortrait.spriteName = inputRightInfo.playerPortraitName;
		rightPlayerNameLabel.text = inputRightInfo.playerName;
		
		// Only the case where both sides scored runs the count-up. When both totals are 0, the
		// epic-fail branch runs, as the left side has nothing left.
		if (inputLeftInfo.totalPoint > 0 && inputRightInfo.totalPoint > 0) {
			this.GetComponent<UIPanel>().alpha = 0.05f;
			TweenAlpha theTween = TweenAlpha.Begin(this.gameObject, 1f, 1.0f);
			theTween.AddOnFinished(OnTweenAlphaFinishedForNormal);
			
			
			countPointRoot.SetActive(true);
				
			// Scores restart at 0 and then climb as entries land, through OnTriggerPointRefresh.
			RecentLeftPoint = 0;
			RecentRightPoint = 0;
			
			greatWinOrEpicFailRoot.SetActive(false);
			
			vsMark.SetActive(true);
			winMarkRoot.SetActive(false);
			loseMarkRoot.SetActive(false);
			
			// Each side's entries are queued now, but they only start flying after the fade
			// callback runs.
			leftCountPointPropRoot.ApplyInfo(inputLeftInfo);
			rightCountPointPropRoot.ApplyInfo(inputRightInfo);
		} else if (inputLeftInfo.totalPoint > 0 && inputRightInfo.totalPoint == 0) {
			this.GetComponent<UIPanel>().alpha = 0.05f;
			TweenAlpha theTween = TweenAlpha.Begin(this.gameObject, 1f, 1.0f);
			theTween.AddOnFinished(OnTweenAlphaFinishedForGreatSuccess);
			
			// The labels are blanked because no count-up runs in this flow. Both result roots stay
			// hidden until the fade callback enables one of them.
			leftPointLabel.text = string.Empty;
			rightPointLabel.text = string.Empty;
			
			greatWinOrEpicFailRoot.SetActive(true);
			greatWinRoot.SetActive(false);
			epicFailRoot.SetActive(false);
			
			vsMark.SetActive(true);
			winMarkRoot.SetActive(false);
			loseMarkRoot.SetActive(false);
		} else if (inputLeftInfo.totalPoint == 0) {
			this.GetComponent<UIPanel>().alpha = 0.05f;
			TweenAlpha theTween = TweenAlpha.Begin(this.gameObject, 1f, 1.0f);
			theTween.AddOnFinished(OnTweenAlphaFinishedForEpicFail);
			
			leftPointLabel.text = string.Empty;
			rightPointLabel.text = string.Empty;
			
			greatWinOrEpicFailRoot.SetActive(true);
			greatWinRoot.SetActive(false);
			epicFailRoot.SetActive(false);
			
			vsMark.SetActive(true);
			winMarkRoot.SetActive(false);
			loseMarkRoot.SetActive(false);
		}
		
		// The reward panel stays hidden until a later phase, but its items are laid out now so
		// they are ready when it fades in.
		getItemRoot.SetActive(false);
		ApplyRewardItem(rewardList);
		
		isWinCache = isWin;
	}
	
	/// <summary>
	/// The flags are reset before either side starts, because a side with no entries reports
	/// finished immediately, inside StartFlyingInAnimation.
	/// </summary>
	void OnTweenAlphaFinishedForNormal() {
		inFadingAnimation = false;
		
		leftIsFinished = false;
		rightIsFinished = false;
		
		everShiftToGetItem = false;
		
		leftCountPointPropRoot.StartFlyingInAnimation();
		rightCountPointPropRoot.StartFlyingInAnimation();
    }
	
	void OnTweenAlphaFinishedForGreatSuccess() {
		inFadingAnimation = false;
		
		greatWinRoot.SetActive(true);
		epicFailRoot.SetActive(false);
		greateWinAnimation.Play();
    }
	
	void OnTweenAlphaFinishedForEpicFail() {
		inFadingAnimation = false;
		
		greatWinRoot.SetActive(false);
		epicFailRoot.SetActive(true);
		epicFailAnimation.Play();
    }
	
	/// <summary>
	/// A second route into the reward panel. It hides the count-up and fades the reward root in
	/// over half a second, leaving the win and lose marks as they are.
	/// </summary>
	public void OnDuangDuangDuangDuangAnimationFinished() {
		countPointRoot.SetActive(false);
		
		getItemRoot.SetActive(true);
		confirmBtnOnGetItemRoot.SetActive(false);
		replayBtnOnGetItemRoot.SetActive(false);
		
		getItemRoot.GetComponent<UIPanel>().alpha = 0.05f;
		TweenAlpha theTween = TweenAlpha.Begin(getItemRoot, 0.5f, 1.0f);
		theTween.AddOnFinished(ShowConfirmBtnOnGetItemPanel);
		
		vsMark.SetActive(true);
	}
	
	/// <summary>
	/// Places one reward at the centre anchor, two at the middle-left and middle-right anchors, and
	/// three at the left, middle and right anchors. Any other count, including 0, hides all three.
	/// Each shown item is re-parented, and its local position and scale are reset, so it sits
	/// exactly on its anchor.
	/// </summary>
	public void ApplyRewardItem(List<C_Item> rewardList) {
		if (rewardList.Count == 1) {
			theRewardItem1.ApplyInfo(rewardList[0]);
			theRewardItem2.Hide();
			theRewardItem3.Hide();
			
			theRewardItem1.transform.parent = middleRewardPosition;
			theRewardItem1.transform.localPosition = Vector3.zero;
			theRewardItem1.transform.localScale = Vector3.one;
		} else if (rewardList.Count == 2) {
			theRewardItem1.ApplyInfo(rewardList[0]);
			theRewardItem2.ApplyInfo(rewardList[1]);
			theRewardItem3.Hide();
			
			theRewardItem1.transform.parent = middleLeftRewardPosition;
			theRewardItem1.transform.localPosition = Vector3.zero;
			theRewardItem1.transform.localScale = Vector3.one;
			theRewardItem2.transform.parent = middleRightRewardPosition;
			theRewardItem2.transform.localPosition = Vector3.zero;
			theRewardItem2.transform.localScale = Vector3.one;
		} else if (rewardList.Count == 3) {
			theRewardItem1.ApplyInfo(rewardList[0]);
			theRewardItem2.ApplyInfo(rewardList[1]); 
			theRewardItem3.ApplyInfo(rewardList[2]);
			
			theRewardItem1.transform.parent = leftRewardPosition;
			theRewardItem1.transform.localPosition = Vector3.zero;
			theRewardItem1.transform.localScale = Vector3.one;
			theRewardItem2.transform.parent = middleRewardPosition;
			theRewardItem2.transform.localPosition = Vector3.zero;
			theRewardItem2.transform.localScale = Vector3.one;
			theRewardItem3.transform.parent = rightRewardPosition;
			theRewardItem3.transform.localPosition = Vector3.zero;
			theRewardItem3.transform.localScale = Vector3.one;
		} else {
			theRewardItem1.Hide();
			theRewardItem2.Hide();
			theRewardItem3.Hide();
		}
	}
	
	/// <summary>
	/// A player entry is worth 3 points and any other entry 1, matching the values on the props'
	/// labels. For example, one player and two retinue refreshes on the left give 3 + 1 + 1 = 5.
	/// </summary>
	public void OnTriggerPointRefresh(BattleSimulationCountPointStruct inputInfo, bool isLeft) {
		if (isLeft) {
			RecentLeftPoint += inputInfo.isPlayer ? 3 : 1;
		} else {
			RecentRightPoint += inputInfo.isPlayer ? 3 : 1;
		}
	}
	
	/// <summary>
	/// Called by each side's prop root when its last card finishes. The reward phase starts 0.5
	/// seconds after the second side reports.
	/// </summary>
	public void OnCountPointPropFlyingInAnimationFinished(bool isLeft) {
		if (isLeft) {
			leftIsFinished = true;
		} else {
			rightIsFinished = true;
		}
		
		if (leftIsFinished && rightIsFinished && !everShiftToGetItem) {
			everShiftToGetItem = true;
			StartCoroutine(DelayedShiftToGetItemPhase(0.5f));
		}
	}
	
	/// <summary>
	/// Both flags are checked again after the wait. If a new run reaches
	/// OnTweenAlphaFinishedForNormal during the wait, the flags are cleared and this phase is
	/// skipped.
	/// </summary>
	IEnumerator DelayedShiftToGetItemPhase(float delayedTime) {
		yield return new WaitForSeconds(delayedTime);
		
		if (leftIsFinished && rightIsFinished) {
			vsMark.SetActive(true);
			
			if (isWinCache) {
				winMarkRoot.SetActive(true);
				winMarkAnimation.Play();
			} else {
				loseMarkRoot.SetActive(true);
				loseMarkAnimation.Play();
			}
			
			countPointRoot.SetActive(false);
			
			getItemRoot.SetActive(true);
			confirmBtnOnGetItemRoot.SetActive(false);
			replayBtnOnGetItemRoot.SetActive(false);
			
			getItemRoot.GetComponent<UIPanel>().alpha = 0.05f;
			TweenAlpha theTween = TweenAlpha.Begin(getItemRoot, 0.5f, 1.0f);
			theTween.AddOnFinished(ShowConfirmBtnOnGetItemPanel);
		}
	}
	
	/// <summary>
	/// Runs when the reward root's fade ends, so the confirm and replay buttons stay hidden until
	/// then. It also tells the tutorial manager that this step was reached.
	/// </summary>
	void ShowConfirmBtnOnGetItemPanel() {
		TutorialManager.Instance.OnTutorialStep();
		
		confirmBtnOnGetItemRoot.SetActive(true);
		replayBtnOnGetItemRoot.SetActive(true);
	}
}
