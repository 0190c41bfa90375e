// Stand-in for the NGUI interface kit: UICamera, which turns touches into messages to the touched
// object. Click(go) is the stand-in's way in: it delivers a click as NGUI does.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	// One touch (or the mouse): where it is and what it is on.
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public GameObject current;
	}

	public delegate void OnScreenResize();

	static readonly List<UICamera> list = new List<UICamera>();

	// Runs when the screen's size changes.
	public static OnScreenResize onScreenResize;
	// The touch being handled, while its messages are sent.
	public static MouseOrTouch currentTouch;
	// The object that was clicked last (and the text field that has the keyboard).
	public static GameObject selectedObject;

	int mWidth;
	int mHeight;

	// The camera that draws the interface.
	public static Camera mainCamera
	{
		get { return list.Count > 0 ? list[0].GetComponent<Camera>() : null; }
	}

	void OnEnable()
	{
		if (!list.Contains(this)) list.Add(this);
		mWidth = Screen.width;
		mHeight = Screen.height;
	}

	void OnDisable() { list.Remove(this); }

	void Update()
	{
		if (list.Count == 0 || list[0] != this) return;
		if (Screen.width == mWidth && Screen.height == mHeight) return;
		mWidth = Screen.width;
		mHeight = Screen.height;
		if (onScreenResize != null) onScreenResize();
	}

	// A click on go at screen point pos: NGUI sends "OnClick" to the scripts on the clicked object
	// (UIButton runs its onClick handlers, UIToggle toggles). currentTouch is the click while the
	// message is delivered, and selectedObject becomes the clicked object, as for a real touch.
	public static void Click(GameObject go, Vector2 pos = default(Vector2))
	{
		if (go == null || !go.activeInHierarchy) return;
		MouseOrTouch touch = new MouseOrTouch();
		touch.pos = pos;
		touch.current = go;
		MouseOrTouch previousTouch = currentTouch;
		currentTouch = touch;
		selectedObject = go;
		try
		{
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		finally
		{
			currentTouch = previousTouch;
		}
	}
}
