// Stand-in for the NGUI interface kit: UIGrid, which places its active children in cells.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public delegate void OnReposition();

	public Arrangement arrangement = Arrangement.Horizontal;
	// Cells in a line before the next line starts; 0: one line.
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	public OnReposition onReposition;

	bool mReposition;

	// Set to have the children placed on the next update.
	public bool repositionNow
	{
		get { return mReposition; }
		set { mReposition = value; }
	}

	void Start() { Reposition(); }

	void Update()
	{
		if (mReposition) Reposition();
	}

	// Places the children in their order, a cell each: a horizontal grid fills rows left to right, a
	// vertical one columns top to bottom.
	public void Reposition()
	{
		mReposition = false;
		int x = 0;
		int y = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (hideInactive && !t.gameObject.activeSelf) continue;
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				y++;
			}
		}
		if (onReposition != null) onReposition();
	}
}
