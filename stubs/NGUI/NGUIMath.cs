// Stand-in for the NGUI interface kit: NGUIMath, the layout arithmetic the other stand-ins share.
using UnityEngine;

public static class NGUIMath
{
	// The rectangle covered by the active widgets under content, in relativeTo's space (positions and
	// scales of the transforms between them; rotation is not used by the interface). False if none.
	internal static bool CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, out Vector2 min, out Vector2 max)
	{
		min = new Vector2(float.MaxValue, float.MaxValue);
		max = new Vector2(float.MinValue, float.MinValue);
		bool found = false;
		foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
		{
			Vector2 offset = w.pivotOffset;
			Vector3 a = new Vector3(-offset.x * w.width, -offset.y * w.height, 0f);
			Vector3 b = new Vector3((1f - offset.x) * w.width, (1f - offset.y) * w.height, 0f);
			for (Transform t = w.transform; t != null && t != relativeTo; t = t.parent)
			{
				a = Vector3.Scale(a, t.localScale) + t.localPosition;
				b = Vector3.Scale(b, t.localScale) + t.localPosition;
			}
			min = Vector2.Min(min, Vector2.Min(a, b));
			max = Vector2.Max(max, Vector2.Max(a, b));
			found = true;
		}
		return found;
	}

	// Moves current towards target, strength as in a spring: the larger, the faster.
	internal static Vector3 SpringLerp(Vector3 current, Vector3 target, float strength, float deltaTime)
	{
		float f = 1f - Mathf.Exp(-strength * deltaTime);
		return Vector3.Lerp(current, target, f);
	}
}
