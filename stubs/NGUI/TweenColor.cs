// Stand-in for the NGUI interface kit: TweenColor, which moves a widget's colour.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	UIWidget mWidget;
	Color mColor = Color.white;

	// The colour of the widget on the object.
	public Color value
	{
		get
		{
			UIWidget w = Widget();
			return w != null ? w.color : mColor;
		}
		set
		{
			mColor = value;
			UIWidget w = Widget();
			if (w != null) w.color = value;
		}
	}

	UIWidget Widget()
	{
		if (mWidget == null)
		{
			UIWidget[] own = GetComponents<UIWidget>();
			if (own.Length > 0) mWidget = own[0];
		}
		return mWidget;
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Color.Lerp(from, to, factor);
	}
}
