// Stand-in for the NGUI interface kit: SpringPosition, which springs an object to a local position
// over frames and calls onFinished on arrival.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		Vector3 now = NGUIMath.SpringLerp(transform.localPosition, target, strength, Time.deltaTime);
		if ((now - target).sqrMagnitude < 0.0001f)
		{
			transform.localPosition = target;
			enabled = false;
			if (onFinished != null) onFinished();
			return;
		}
		transform.localPosition = now;
	}

	// Springs go to pos (local) with that strength; onFinished is cleared for the new move.
	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}
