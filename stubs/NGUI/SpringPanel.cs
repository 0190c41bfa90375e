// Stand-in for the NGUI interface kit: SpringPanel, which springs a scrolled panel's content to a
// position over frames and calls onFinished on arrival.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 now = NGUIMath.SpringLerp(before, target, strength, Time.deltaTime);
		bool arrived = (now - target).sqrMagnitude < 0.0001f;
		if (arrived) now = target;
		// The content moves; the clipped area follows the other way, as a scroll view moves it.
		Vector3 moved = now - before;
		transform.localPosition = now;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) panel.clipOffset -= new Vector2(moved.x, moved.y);
		if (!arrived) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
