// Stand-in for the NGUI interface kit: UIScrollView, which moves a clipped panel's content.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
		Custom,
	}

	public Movement movement = Movement.Horizontal;

	UIPanel mPanel;
	Vector3 mStartPosition;
	Vector2 mStartOffset;
	bool mStartKnown;
	bool mPressed;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	void Awake() { RememberStart(); }

	void RememberStart()
	{
		if (mStartKnown) return;
		mStartKnown = true;
		mStartPosition = transform.localPosition;
		mStartOffset = panel != null ? panel.clipOffset : Vector2.zero;
	}

	// Back to the position the content had at the start.
	public void ResetPosition()
	{
		RememberStart();
		Vector3 back = mStartPosition - transform.localPosition;
		MoveRelative(back);
	}

	// Moves the content; the clipped area follows the other way, so the panel stays where it is.
	public void MoveRelative(Vector3 relative)
	{
		RememberStart();
		transform.localPosition += relative;
		if (panel != null) panel.clipOffset -= new Vector2(relative.x, relative.y);
	}

	// Brings the content back inside the clipped area along the axes it scrolls on (content smaller
	// than the area keeps to its top and left). True if it had to move.
	public bool RestrictWithinBounds(bool instant)
	{
		UIPanel p = panel;
		if (p == null || p.baseClipRegion.z <= 0f || p.baseClipRegion.w <= 0f) return false;
		Vector2 min, max;
		if (!NGUIMath.CalculateRelativeWidgetBounds(transform, transform, out min, out max)) return false;
		Vector2 half = new Vector2(p.baseClipRegion.z, p.baseClipRegion.w) * 0.5f;
		Vector2 centre = new Vector2(p.baseClipRegion.x, p.baseClipRegion.y) + p.clipOffset;
		Vector2 clipMin = centre - half;
		Vector2 clipMax = centre + half;
		// How far the clipped area has to shift to sit over the content.
		float dx = 0f, dy = 0f;
		if (movement != Movement.Vertical)
		{
			if (max.x - min.x <= clipMax.x - clipMin.x || clipMin.x < min.x) dx = min.x - clipMin.x;
			else if (clipMax.x > max.x) dx = max.x - clipMax.x;
		}
		if (movement != Movement.Horizontal)
		{
			if (max.y - min.y <= clipMax.y - clipMin.y || clipMax.y > max.y) dy = max.y - clipMax.y;
			else if (clipMin.y < min.y) dy = min.y - clipMin.y;
		}
		if (Mathf.Abs(dx) < 0.001f && Mathf.Abs(dy) < 0.001f) return false;
		MoveRelative(new Vector3(-dx, -dy, 0f));
		return true;
	}

	// A press on the content starts a drag, its release ends it.
	public void Press(bool pressed)
	{
		mPressed = pressed;
		if (!pressed) RestrictWithinBounds(false);
	}

	// Moves the content by the current touch's movement along the axes it scrolls on.
	public void Drag()
	{
		if (!mPressed || UICamera.currentTouch == null) return;
		Vector2 d = UICamera.currentTouch.delta;
		if (movement == Movement.Horizontal) d.y = 0f;
		else if (movement == Movement.Vertical) d.x = 0f;
		MoveRelative(new Vector3(d.x, d.y, 0f));
	}
}
