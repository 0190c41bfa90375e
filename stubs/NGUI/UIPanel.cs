// Stand-in for the NGUI interface kit: UIPanel, the area that holds widgets (alpha, depth, clipping).
using UnityEngine;

public class UIPanel : UIRect
{
	float mAlpha = 1f;

	public int depth;
	// The clipped area: centre (x, y) and size (z, w) in the panel's space; a zero size clips nothing.
	public Vector4 baseClipRegion;
	// How far the clipped area has been moved, as a scroll view moves its content.
	public Vector2 clipOffset;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	// The size of what the panel shows: its clipped area, or the screen in interface units.
	public Vector2 GetViewSize()
	{
		if (baseClipRegion.z > 0f && baseClipRegion.w > 0f) return new Vector2(baseClipRegion.z, baseClipRegion.w);
		UIRoot root = null;
		for (Transform t = transform; t != null && root == null; t = t.parent)
		{
			UIRoot[] found = t.GetComponents<UIRoot>();
			if (found.Length > 0) root = found[0];
		}
		if (root == null || Screen.height <= 0) return new Vector2(Screen.width, Screen.height);
		float scale = (float)root.activeHeight / Screen.height;
		return new Vector2(Screen.width * scale, root.activeHeight);
	}
}
