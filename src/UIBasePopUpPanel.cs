using UnityEngine;

/// <summary>
/// Base of every pop-up: PlayPopUpAnimation scales the panel up from small when it opens, and
/// PlayCloseAnimation scales it down and calls OnCloseAnimationFinished when the tween ends.
/// Subclasses override OnCloseAnimationFinished to hide themselves and run what the pressed
/// button asked for, so a panel stays visible until its close animation is over.
/// </summary>
public class UIBasePopUpPanel : MonoBehaviour
{
	private const float popUpDuration = 0.2f;
	private const float closeDuration = 0.15f;
	private static readonly Vector3 smallScale = new Vector3(0.01f, 0.01f, 1f);

	public void PlayPopUpAnimation()
	{
		transform.localScale = smallScale;
		TweenScale tween = TweenScale.Begin(gameObject, popUpDuration, Vector3.one);
		tween.onFinished.Clear();
	}

	public void PlayCloseAnimation()
	{
		TweenScale tween = TweenScale.Begin(gameObject, closeDuration, smallScale);
		tween.onFinished.Clear();
		tween.onFinished.Add(new EventDelegate(OnCloseAnimationEnded));
	}

	private void OnCloseAnimationEnded()
	{
		// The next opening starts from full size whatever the subclass does with the panel.
		transform.localScale = Vector3.one;
		OnCloseAnimationFinished();
	}

	public virtual void OnCloseAnimationFinished()
	{
	}
}
