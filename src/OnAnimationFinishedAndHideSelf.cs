/*
 * Deactivates its own GameObject when an animation event calls OnAnimationFinished.
 */
using UnityEngine;

public class OnAnimationFinishedAndHideSelf : MonoBehaviour {
	
	public void OnAnimationFinished()
	{
		gameObject.SetActive(false);
	}
}
