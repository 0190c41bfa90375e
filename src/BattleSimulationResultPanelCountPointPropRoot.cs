/*
 * Runs one side's fly-in. ApplyInfo builds a card per entry and queues their Animation components,
 * and StartFlyingInAnimation plays the first. Each card's play-next event then starts the
 * following card, so cards fly in list order. A finish counter makes the side report to the result
 * panel once all of its cards have finished. As cards appear, the root shifts upward 110 units for
 * each card beyond the fifth.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleSimulationResultPanelCountPointPropRoot : UICustomPropRoot {
	
	public BattleSimulationResultPanel theResultPanel;
	
	public bool isLeft = true;
	
	public Queue<Animation> animationQueue = new Queue<Animation>();
	
	private bool inAnimation = false;
	
	public Vector3 startPosition;
	public Vector3 targetPosition;
	
	private int alreadyAppearPropNum = 0;
	
	/// <summary>
	/// Counts cards whose finish event is still due. It is set to the full queue size before the
	/// first card plays.
	/// </summary>
	private int pendingFinishNum = 0;
	
	public void Start() {
		// Starts at rest, since Update only moves the root while its y differs from the target.
		targetPosition = startPosition;
	}
	
	/// <summary>
	/// Moves 20% of the remaining y gap each frame while keeping x and z, so the shift eases toward
	/// the target.
	/// </summary>
	public void Update() {
		if(this.transform.localPosition.y != targetPosition.y) {
			Vector3 tempVector3 = this.transform.localPosition;
			this.transform.localPosition = new Vector3(tempVector3.x, Mathf.Lerp(tempVector3.y,targetPosition.y, 0.2f), tempVector3.z);
		}
	}
	
	/// <summary>
	/// For example, after 7 cards the target y is startPosition.y + 110 * (7 - 5), which is
	/// startPosition.y + 220. Up to 5 cards, the target stays at the start.
	/// </summary>
	public void SetPosition(int inputNum) {
		if (inputNum <= 5) {
			targetPosition = startPosition;
		} else {
			targetPosition = new Vector3(targetPosition.x, startPosition.y + 110f * (inputNum - 5), targetPosition.z);
		}
	}
	
	/// <summary>
	/// Clears any queue left from an earlier run, then indexes customPropList up to Count - 1, so
	/// CreateProp must leave that many props. The root snaps back to its start so that a new run
	/// does not begin already shifted.
	/// </summary>
	public void ApplyInfo(BattleSimulationOneSideCountPointStruct inputInfo) {
		animationQueue.Clear();
		CreateProp(inputInfo.singleCountPointInfoList.Count);
		
		for (int i =0; i < inputInfo.singleCountPointInfoList.Count; i++) {
			customPropList[i].GetComponent<BattleSimulationResultPanelCountPointProp>().isLeft = isLeft;
			customPropList[i].GetComponent<BattleSimulationResultPanelCountPointProp>().ApplyInfo(inputInfo.singleCountPointInfoList[i]);
			animationQueue.Enqueue(customPropList[i].GetComponent<Animation>());
		}
		
		targetPosition = startPosition;
		this.transform.localPosition = startPosition;
	}
	
	public void StartFlyingInAnimation() {
		if (animationQueue.Count > 0) {
			inAnimation = true;
			alreadyAppearPropNum = 0;
			pendingFinishNum = animationQueue.Count;
			Animation tempAnimation = animationQueue.Dequeue();
			
			if (isLeft) {
				tempAnimation.Play("CountPointPropFlyingAnimation");
			} else {
				tempAnimation.Play("CountPointPropFlyingAnimationRightVersion");
			}
		} else {
			// A side with no entries reports at once, so the panel does not wait for it.
			inAnimation = false;
			theResultPanel.OnCountPointPropFlyingInAnimationFinished(isLeft);
		}
	}
	
	public void OnTriggerPointRefresh(BattleSimulationCountPointStruct inputInfo) {
		theResultPanel.OnTriggerPointRefresh(inputInfo, isLeft);
	}
	
	public void OnSinglePropAnimationPlayNext() {
		alreadyAppearPropNum ++;
		SetPosition(alreadyAppearPropNum);
		
		if (animationQueue.Count > 0) {
			inAnimation = true;
			Animation tempAnimation = animationQueue.Dequeue();
			
			if (isLeft) {
				tempAnimation.Play("CountPointPropFlyingAnimation");
			} else {
				tempAnimation.Play("CountPointPropFlyingAnimationRightVersion");
			}
		}
	}
	
	public void OnSinglePropAnimationFinished() {
		// Only the finish event of the last card still flying reports to the panel, so
		// each side reports once per run.
		pendingFinishNum --;
		if (animationQueue.Count == 0 && pendingFinishNum == 0) {
			inAnimation = false;
			
			theResultPanel.OnCountPointPropFlyingInAnimationFinished(isLeft);
		}
	}
}
