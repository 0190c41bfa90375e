// Stand-in for the NGUI interface kit: UIToggle, a check box or a tab (within a group, one is on).
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	// Every enabled toggle, to find the others of a group.
	static readonly List<UIToggle> list = new List<UIToggle>();

	// The toggle whose onChange handlers are running.
	public static UIToggle current;

	// Toggles sharing a non-zero group: turning one on turns the others off.
	public int group;
	// Within a group, whether a click may turn the chosen one off again.
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	// Turned on when it starts, its onChange handlers running as at any change.
	public bool startsActive;

	bool mValue;

	public bool value
	{
		get { return mValue; }
		set { Set(value, true); }
	}

	void OnEnable() { if (!list.Contains(this)) list.Add(this); }

	void OnDisable() { list.Remove(this); }

	void Start() { if (startsActive) Set(true, true); }

	public void Set(bool state) { Set(state, true); }

	// Sets the value; notify runs the onChange handlers if it changed.
	public void Set(bool state, bool notify)
	{
		if (mValue == state) return;
		if (state && group != 0)
		{
			foreach (UIToggle other in list.ToArray())
			{
				if (other != this && other.group == group && other.mValue) other.Set(false, notify);
			}
		}
		mValue = state;
		if (!notify) return;
		UIToggle previous = current;
		current = this;
		try
		{
			EventDelegate.Execute(onChange);
		}
		finally
		{
			current = previous;
		}
	}

	// NGUI sends "OnClick" to the clicked object.
	void OnClick()
	{
		if (!enabled) return;
		if (group != 0 && mValue && !optionCanBeNone) return;
		value = !mValue;
	}
}
