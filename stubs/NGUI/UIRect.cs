// Stand-in for the NGUI interface kit: UIRect, the base of widgets and panels (alpha, anchors).
using System;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	// One side's anchor: a target and an offset in pixels from it.
	[Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
	}

	public AnchorPoint bottomAnchor = new AnchorPoint();

	public abstract float alpha { get; set; }

	// Anchors are applied when the screen is laid out; nothing is laid out on a screen here, so the
	// anchor values only stay as set.
	public void UpdateAnchors() { }
}
