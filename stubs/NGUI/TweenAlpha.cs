// Stand-in for the NGUI interface kit: TweenAlpha, which fades a widget or panel.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	UIRect mRect;
	float mAlpha = 1f;

	// The alpha of the widget or panel on the object (or under it).
	public float value
	{
		get
		{
			UIRect rect = Rect();
			return rect != null ? rect.alpha : mAlpha;
		}
		set
		{
			mAlpha = value;
			UIRect rect = Rect();
			if (rect != null) rect.alpha = value;
		}
	}

	UIRect Rect()
	{
		if (mRect == null)
		{
			UIRect[] own = GetComponents<UIRect>();
			mRect = own.Length > 0 ? own[0] : GetComponentInChildren<UIRect>();
		}
		return mRect;
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.Lerp(from, to, factor);
	}

	// Fades the object from its present alpha to alpha over duration seconds.
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		return comp;
	}
}
