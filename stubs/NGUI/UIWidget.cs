// Stand-in for the NGUI interface kit: UIWidget, the base of labels, sprites and textures (colour,
// alpha, depth, size, pivot).
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot
	{
		TopLeft,
		Top,
		TopRight,
		Left,
		Center,
		Right,
		BottomLeft,
		Bottom,
		BottomRight,
	}

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;

	public override float alpha
	{
		get { return color.a; }
		set { color.a = Mathf.Clamp01(value); }
	}

	public Vector2 localSize { get { return new Vector2(width, height); } }

	// Where the pivot sits inside the widget: (0,0) bottom left to (1,1) top right.
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)pivot;
			float x = (p % 3) * 0.5f;
			float y = 1f - (p / 3) * 0.5f;
			return new Vector2(x, y);
		}
	}

	public bool hasBoxCollider { get { return GetComponent<BoxCollider>() != null; } }

	// Sizes a widget to its content's own pixel size; nothing here has a pixel size, so the size
	// stays as set.
	public virtual void MakePixelPerfect() { }

	// Asks for the widget to be drawn again; nothing is drawn here.
	public virtual void MarkAsChanged() { }
}
