// Stand-in for the NGUI interface kit: UIScrollBar, a slider whose thumb shows how much of a list is
// in view.
using UnityEngine;

public class UIScrollBar : UISlider
{
	float mSize = 1f;

	// The part of the whole that is in view, from 0 to 1.
	public float barSize
	{
		get { return mSize; }
		set { mSize = Mathf.Clamp01(value); }
	}
}
