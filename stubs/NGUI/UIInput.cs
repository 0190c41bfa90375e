// Stand-in for the NGUI interface kit: UIInput, a text field.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	// The field whose handlers are running.
	public static UIInput current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			value = value ?? "";
			if (mValue == value) return;
			mValue = value;
			Run(onChange);
		}
	}

	// The field that has the keyboard.
	public bool isSelected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (value) UICamera.selectedObject = gameObject;
			else if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
		}
	}

	// The user's Enter: runs the onSubmit handlers.
	public void Submit()
	{
		Run(onSubmit);
	}

	void Run(List<EventDelegate> handlers)
	{
		UIInput previous = current;
		current = this;
		try
		{
			EventDelegate.Execute(handlers);
		}
		finally
		{
			current = previous;
		}
	}
}
