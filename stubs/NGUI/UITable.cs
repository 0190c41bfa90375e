// Stand-in for the NGUI interface kit: UITable, which places its active children one after another by
// their own sizes.
using UnityEngine;

public class UITable : MonoBehaviour
{
	// Children in a row before the next row starts; 0: one row.
	public int columns;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;

	void Start() { Reposition(); }

	// Places each child so its widgets' top left corner sits after the one before, rows going down.
	public void Reposition()
	{
		float x = 0f;
		float y = 0f;
		float rowHeight = 0f;
		int column = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (hideInactive && !t.gameObject.activeSelf) continue;
			Vector2 min, max;
			if (!NGUIMath.CalculateRelativeWidgetBounds(t, t, out min, out max))
			{
				min = Vector2.zero;
				max = Vector2.zero;
			}
			Vector2 size = max - min;
			t.localPosition = new Vector3(x + padding.x - min.x, -(y + padding.y) - max.y, t.localPosition.z);
			x += size.x + padding.x * 2f;
			rowHeight = Mathf.Max(rowHeight, size.y + padding.y * 2f);
			if (++column >= columns && columns > 0)
			{
				column = 0;
				x = 0f;
				y += rowHeight;
				rowHeight = 0f;
			}
		}
	}
}
