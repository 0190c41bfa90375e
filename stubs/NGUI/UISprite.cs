// Stand-in for the NGUI interface kit: UISprite, a widget that shows one sprite of an atlas.
using UnityEngine;

public class UISprite : UIWidget
{
	float mFillAmount = 1f;

	public UIAtlas atlas;
	public string spriteName;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
